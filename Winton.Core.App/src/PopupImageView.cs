/*
 * Shows a popup that displays one image at a time from a list, with a title header, a close icon,
 * a rotate button and a slot for a view built by the caller. The constructor copies the option's
 * image entries into ImgUrls, builds the bottom toolbar before the main content, and wires left
 * and right swipes to step through the list. Each time the current image changes, SetImageSource
 * loads it and asks the options to rebuild the custom view for the new index. Closing through the
 * icon, through a tap on the surrounding container, or by removing the last image runs the
 * optional OnCancel callback and then completes with false. The same click command is handed to
 * the options.
 */
using System.Collections.ObjectModel;
using Winton.Core.App.Service;
using Xamarin.Forms;
using System.Collections.Specialized;

namespace Winton.Core.App
{
    public class PopupImageView : WaitResultView<bool>
    {
        /// <summary>
        /// Shows the current image; the rotate button changes its Rotation and scale, and each
        /// swipe resets them.
        /// </summary>
        Image ImgProduct;
        /// <summary>
        /// Position in ImgUrls of the image on screen; swipes and removals keep it between 0 and
        /// Count - 1.
        /// </summary>
        int ImgIndex;
        /// <summary>
        /// Local copy of the option's images; it is passed to DoCreateCustomView, and removals from
        /// it move to another image or close the popup.
        /// </summary>
        ObservableCollection<ImageData> ImgUrls;

        /// <summary>
        /// Holder in the bottom toolbar whose single child AddCustomView replaces each time the
        /// image changes.
        /// </summary>
        StackLayout CustomLayout;

       /// <summary>
       /// Target of ClickCommand; it passes the boolean to SetResult, which ends the wait with that
       /// value.
       /// </summary>
       void OnButtonClick(bool param)
        {
            SetResult(param);
        }

        PopupImageViewOption Options { get; set; }

        public PopupImageView(PopupImageViewOption model)
        {
            Options = model;
            ClickCommand = new Command<bool>(OnButtonClick);
            // The options get the same command, so code holding them can end the popup with its
            // own result.
            Options.ClickCommand = ClickCommand;

            ImgUrls = new ObservableCollection<ImageData>();

            // This is built before GetMainContent runs because GetMainContent may call
            // SetImageSource, which fills CustomLayout; if it were built later, the null check in
            // AddCustomView would drop the first custom view.
            var toolbar = GetBottomButton();
            var container = new Frame { HasShadow = false, VerticalOptions = LayoutOptions.FillAndExpand , HorizontalOptions = LayoutOptions.FillAndExpand , Padding = 15d, Margin = new Thickness(20, 20) };
            container.Content = new StackLayout
            {
                Spacing = 5,
                Children = { GetHeader(), GetMainContent(),toolbar}
            };
            View = container;

            View.OnTapped((s, e) => { });  // Do Nothing , Prevent Tap

            // Both swipe directions share OnSwiped, which reads the direction from the event.
            var swipLeft = new SwipeGestureRecognizer { Direction = SwipeDirection.Left };
            swipLeft.Swiped += OnSwiped;
            View.GestureRecognizers.Add(swipLeft);

            var swipRight = new SwipeGestureRecognizer { Direction = SwipeDirection.Right };
            swipRight.Swiped += OnSwiped;
            View.GestureRecognizers.Add(swipRight);
        }

        View GetMainContent()
        {
            this.ImgProduct = new Image { Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Margin = 0d };

            // With no images, ImgProduct gets no source and the change handler is never attached;
            // swipes then change nothing.
            if (Options.ImageUrls.Count > 0)
            {
                foreach (var data in Options.ImageUrls)
                {
                    // Each entry's Key becomes the file name and its Value the URL, in enumeration
                    // order.
                    this.ImgUrls.Add(new ImageData { FileName = data.Key, Url = data.Value });
                }
                // The handler is attached after the copy loop, so the initial adds don't run it.
                this.ImgUrls.CollectionChanged += HandleImgUrlsChange;
                // SetImageSource indexes ImgUrls with this value, so a supplied ImageIndex must be
                // below the number of images; without one, the first image is shown.
                this.ImgIndex = Options.ImageIndex != null ? Options.ImageIndex.Value : 0;
                this.SetImageSource();
            }

            var loading = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };
            // Spins while the image reports IsLoading; the Grid below puts both views in the same
            // cell, so the indicator sits over the image.
            loading.SetBinding(ActivityIndicator.IsRunningProperty, new Binding { Source = this.ImgProduct, Path = "IsLoading" });

            return new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = {
                    this.ImgProduct,
                    loading
                }
            };
        }

        /// <summary>
        /// Right moves back and Left moves forward, each stopping at the ends: with three images at
        /// index 2, a left swipe stays at 2. Rotation and scale reset even when the index did not
        /// move, and the image reloads only when the list has entries.
        /// </summary>
        void OnSwiped(object s, SwipedEventArgs e)
        {
            if (e.Direction == SwipeDirection.Right)
            {
                if (ImgIndex != 0 && ImgIndex> 0)
                {
                    ImgIndex--;
                }
            }
            else if (e.Direction == SwipeDirection.Left && this.ImgIndex < this.ImgUrls.Count - 1)
            {
                this.ImgIndex++;
            }
            this.ImgProduct.Rotation = 0;
            this.ImgProduct.ScaleTo(1);
            if (this.ImgUrls.Count > 0)
            {
                SetImageSource();
            }
        }

        // Header
        StackLayout GetHeader()
        {
            var component = new StackLayout { Orientation = StackOrientation.Horizontal };
            // Without a title, an empty expanding view takes the label's place, so the close icon
            // still sits at the right end.
            if (Options.Title.IsNotNullAndTrimEmpty())
            {
                var label = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Text = Options.Title,
                    FontSize = 15d,
                    TextColor = Color.FromHex("#1ec55b"),
                    LineBreakMode = LineBreakMode.TailTruncation,
                };
                component.Children.Add(label);
            }
            else
            {
                component.Children.Add(new ContentView { HorizontalOptions = LayoutOptions.StartAndExpand });
            }

            // Tapping the close icon cancels the popup with a false result.
            var image = new Image { Aspect = Aspect.AspectFit, HeightRequest = 18d, WidthRequest = 18d, Source = new FileImageSource { File = "icon_cancel.png" } };
            image.OnTapped(async (s, e) =>
            {
                await DoCancelClose();
            });
            image.HorizontalOptions = LayoutOptions.End;
            component.Children.Add(image);

            return component;
        }

        StackLayout GetBottomButton()
        {
            var component = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.EndAndExpand };
            this.CustomLayout = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.EndAndExpand };
            component.Children.Add(CustomLayout);

            var button = new Button
            {
                Text = TranslateCore.旋轉,
                FontSize = 15d,
                TextColor = Color.White,
                BorderWidth = 1d,
                BorderColor = Color.FromHex("#1ec55b"),
                BackgroundColor = Color.FromHex("#1ec55b"),
                CornerRadius = 4,
                HeightRequest = 40d,
                WidthRequest = 65d,
                HorizontalOptions = LayoutOptions.End
            };

            // Each click turns the image 90 degrees, wrapping 270 back to 0. At 90 or 270, an
            // image taller than wide is shrunk by width over height so its long side fits the
            // width: with width 300 and height 500 it scales to 0.6. At 0 and 180 the scale
            // returns to 1.
            button.Clicked += (s, e) =>
            {
                if (this.ImgProduct != null)
                {
                    if(this.ImgProduct.Rotation == 270d)
                    {
                        this.ImgProduct.Rotation = 0d;
                    }
                    else
                    {
                        this.ImgProduct.Rotation += 90d;
                    }
                    if (this.ImgProduct.Rotation == 90d || this.ImgProduct.Rotation == 270d)
                    {
                        if (this.ImgProduct.Height > this.ImgProduct.Width && this.ImgProduct.Height > this.ImgProduct.Width)
                        {
                            var scale = this.ImgProduct.Width / this.ImgProduct.Height;
                            // A zero width would give a scale of 0 and hide the image, so that
                            // case leaves the scale alone.
                            if (scale != 0d)
                            {
                                this.ImgProduct.ScaleTo(scale);
                            }
                        }
                    }
                    else
                    {
                        this.ImgProduct.ScaleTo(1);
                    }
                }
            };
            component.Children.Add(button);

            return component;
        }

        /// <summary>
        /// A tap on the surrounding container closes the popup the same way as the close icon.
        /// </summary>
        public override void SetContainer(ContentView Container)
        {
            Container.OnTapped(async (s, e) =>
            {
                await DoCancelClose();
            });
        }

        /// <summary>
        /// Awaits the optional OnCancel before completing, so the callback finishes before the
        /// result false is set.
        /// </summary>
        async System.Threading.Tasks.Task<bool> DoCancelClose()
        {
            if (this.Options != null && this.Options.OnCancel != null)
            {
                await this.Options.OnCancel();
            }
            ClickCommand.Execute(false);
            return true;
        }

        void SetImageSource()
        {
            // Loads the entry at ImgIndex, then rebuilds the custom view for that index.
            this.ImgProduct.Source = WebImageSource.Url(this.ImgUrls[this.ImgIndex].FileName, this.ImgUrls[this.ImgIndex].Url);
            CreateCustomView(this.ImgIndex, this.ImgUrls);
        }

        /// <summary>
        /// Whatever DoCreateCustomView returns for this index replaces the custom area; null leaves
        /// it empty.
        /// </summary>
        void CreateCustomView(int? imgIndex, ObservableCollection<ImageData> images)
        {
            var view = Options.DoCreateCustomView(imgIndex, images);
            AddCustomView(view);
        }

        void AddCustomView(View view)
        {
            if (this.CustomLayout == null)
            {
                return;
            }
            this.CustomLayout.Children.Clear();
            if (view!= null)
            {
                this.CustomLayout.Children.Add(view);
            }
        }

        /// <summary>
        /// Only removals are handled. Removing the last image closes the popup with false.
        /// Otherwise an index past the end is pulled back: with three images shown at index 2,
        /// removing one leaves index 1. The image and custom view are then refreshed.
        /// </summary>
        async void HandleImgUrlsChange(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                if (this.ImgUrls.Count == 0)
                {
                    await DoCancelClose();
                }
                else
                {
                    if (this.ImgIndex >= this.ImgUrls.Count)
                    {
                        this.ImgIndex = this.ImgUrls.Count - 1;
                    }
                    SetImageSource();
                }
            }
        }
    }
}
