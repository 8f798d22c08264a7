/*
 * Builds a read-only preview page for a bill. Render first reloads the bill through
 * BillForm.Browse and keeps the detail lines that belong to the header. It then stacks a header
 * bar, two command bars, the title and a scrolling area of step timeline, master fields,
 * attachments and lines. Subclasses shape the page through virtual hooks: GetDataTemplate,
 * IsDisplayByListView, GetMasterView and GetDetailSummerizeView. Command buttons route to
 * OnCommand, which maps the edit, submit and delete titles to BillForm calls. When the resource
 * has IsSerialNumber set, a SerialNumberPage is pushed with sticker and barcode values taken from
 * the lines.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.BillPage
{
    public class BillPreviewPage<TBillForm, TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem>
        : LanvivexBaseContentPage
        where TBillForm : ViewModels.BillForm<TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem>
        where TResource : AppResourceModel
        where TMaster : IBillWbik1mf, IBillDisplayCommand
        where TDetail : IBillWbik1dt
        where TInput : IBillInputModel<TMaster, TDetail>, new()
        where TOutput : IBillOutputModel<TMaster, TDetail>
        where TOnePageItem : IBillOnePageModel
    {
        public TBillForm BillForm { get; set; }
        /// <summary>
        /// Filled by Render. GetDetailView and the list view both read it, so they can only run
        /// after Render has set it.
        /// </summary>
        private ObservableCollection<TDetail> PreviewItems { get; set; }
        protected Function.BillListView.BillPreviewListView<TDetail> PreviewListView { get; set; }

        public BillPreviewPage(TBillForm billForm)
        {
            // The page hides the navigation bar because it draws its own header through
            // GetPageHeaderBar.
            NavigationPage.SetHasNavigationBar(this, false);
            this.BillForm = billForm;
        }

        /// <summary>
        /// With the default of false, lines are laid out inline and their summary is appended
        /// inside the detail block.
        /// </summary>
        protected virtual bool IsDisplayByListView()
        {
            return false;
        }

        /// <summary>
        /// Subclasses must override this to supply the detail row template; the base version throws
        /// when the list asks for it.
        /// </summary>
        protected virtual DataTemplate GetDataTemplate()
        {
            throw new System.NotImplementedException();
        }

        public override async Task<bool> Render()
        {
            // Browse must finish before GetPreviewItems reads BillData and Header.
            await this.BillForm.Browse(); //重新取得Model資料

            // Only lines whose K1dt700 equals the bill's K1mf800 are kept; lines of other documents in
            // the same result set are dropped.
            this.PreviewItems = new ObservableCollection<TDetail>(this.GetPreviewItems());
            // The list is built even in inline mode, and its constructor calls GetDataTemplate.
            // Render therefore fails unless a subclass overrides GetDataTemplate.
            this.PreviewListView = new Function.BillListView.BillPreviewListView<TDetail>(this.PreviewItems, this.GetDataTemplate);
            var stickers = new List<string>();
            var barcodes = new List<string>();
            // Every line is traced. A StickerCode line goes to stickers and a BarCode line goes to
            // barcodes, both trimmed. Lines of any other type go to neither list.
            foreach (var item in PreviewItems)
            {
                Trace.WriteLine($"{item.T1dt101Title} = {item.T1dt101Value}");
                if (item.T1dt101Type == (int)BillRule101Type.StickerCode)
                {
                    stickers.Add(item.T1dt101Value.Trim());
                }

                if (item.T1dt101Type == (int)BillRule101Type.BarCode)
                {
                    barcodes.Add(item.T1dt101Value.Trim());
                }
            }

            IsBusy = false;

            var container = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White
            };

            container.Children.Add(this.GetPageHeaderBar());

            // The PreviewItem1 bar sits above the scrolling area and the PreviewItem2 bar below
            // it. A blank command gives an empty placeholder instead of a bar.
            var main = new StackLayout
            {
                Children =
                {
                    this.GetPageCommandBar(BillForm.PreviewItem1),
                    this.BillForm.GetTitle()
                }
            };

            var sub = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // Blocks are stacked in this order inside the scroll view: steps, master fields,
            // attachments, then line items and, in list mode, their totals.
            this.AddStepBlock(sub);
            this.AddMasterBlock(sub);
            this.AddUploadBlock(sub);
            this.AddDetailBlock(sub);
            // In inline mode AddDetailBlock already appends the summary, so only list mode adds it
            // as its own block.
            if (this.IsDisplayByListView())
                this.AddDetailSummerizeBlock(sub);

            main.Children.Add(
                new ScrollView
                {
                    Content = sub,
                    VerticalOptions = LayoutOptions.FillAndExpand
                });

            main.Children.Add(this.GetPageCommandBar(BillForm.PreviewItem2));
            container.Children.Add(main);

            if (BillForm.Resource.IsSerialNumber)
            {
                // The push is awaited before BindingContext and Content are set, so this page's
                // content is assigned only after the serial number page has been pushed.
                await this.BillForm.CurrentNavigation.PushAsync(new SerialNumberPage(BillForm, stickers, barcodes));
            }
            // Child views that are given no context of their own inherit the header. Detail rows
            // in inline mode set their own.
            this.BindingContext = this.BillForm.Header;
            this.Content = container;
            return true;
        }

        protected virtual View GetPageHeaderBar()
        {
            // Uses an empty title, and the back action goes to BillForm.PageBack.
            return ViewHelper.GetHeaderRow3(this, "", this.BillForm.PageBack);
        }

        protected virtual View GetPageCommandBar(string command)
        {
            if (command.IsNotNullAndTrimEmpty())
            {
                // The handler ignores its parameter and passes the bar's own command text to
                // OnCommand.
                return ViewHelper.GetPageCommandBar2(this.BillForm.Resource, command, param => this.OnCommand(command));
            }
            else
            {
                return new ContentView();
            }
        }

        protected void AddStepBlock(StackLayout container)
        {
            var padding = new Thickness(15, 0);
            // The timeline block gets a fixed height of 200 with 15 units of horizontal padding.
            var itemContainer = new StackLayout { Padding = padding, HeightRequest = 200 };
            StyleBlock(itemContainer);

            container.Children.Add(GetStepView(itemContainer));
        }

        private View GetStepView(StackLayout container)
        {
            var timeline = new global::App.GarbeVel.Lanvivex.Function.Views.TimelineView(BillForm.GetPreviewTimelines());

            timeline.VerticalOptions = LayoutOptions.FillAndExpand;
            timeline.BackgroundColor = Color.White;

            container.Children.Add(timeline);

            return container;
        }

        protected void AddMasterBlock(StackLayout container)
        {
            var itemContainer = new StackLayout();
            StyleBlock(itemContainer);

            container.Children.Add(this.GetMasterView(itemContainer));
        }

        /// <summary>
        /// By default the master block is just the styled empty container. Subclasses add field
        /// rows, for example with the AddK1mf… helpers below.
        /// </summary>
        protected virtual View GetMasterView(StackLayout container)
        {
            return container;
        }

        protected void AddUploadBlock(StackLayout container)
        {
            // The attachment block is added only when the resource's IsAttachable passes IsTrue.
            // Otherwise nothing at all is added.
            if (this.BillForm.Resource.IsAttachable.IsTrue())
            {
                var itemContainer = new StackLayout();
                this.StyleBlock(itemContainer);

                container.Children.Add(this.GetUploadView(itemContainer));
            }
        }

        /// <summary>
        /// 預覽的明細：單據的明細
        /// </summary>
        protected virtual IEnumerable<TDetail> GetPreviewItems()
        {
            return BillForm.BillData.Detail.Where(c => c.K1dt700 == BillForm.Header.K1mf800);
        }

        protected void AddDetailBlock(StackLayout container)
        {
            var itemContainer = new StackLayout();
            this.StyleBlock(itemContainer);
            itemContainer.VerticalOptions = LayoutOptions.FillAndExpand;

            // In list mode the lines are shown in PreviewListView, which Render builds.
            if (this.IsDisplayByListView())
            {
                // Render creates PreviewListView before it calls AddDetailBlock, so it is set by
                // the time it is added here.
                itemContainer.Children.Add(this.PreviewListView);
            }
            else
            {
                // In inline mode the line rows and then the summary view are written into the same
                // container.
                itemContainer = this.GetDetailView(itemContainer);
                itemContainer = this.GetDetailSummerizeView(itemContainer);
            }

            container.Children.Add(itemContainer);
        }

        /// <summary>
        /// Each line is shown through the detail template, followed by a separator line.
        /// </summary>
        protected virtual StackLayout GetDetailView(StackLayout container)
        {
            foreach (var item in this.PreviewItems)
            {
                // Each line gets fresh content from the template, which must produce a ViewCell
                // for this cast to work. A separator follows every row, the last one included.
                var cell = (ViewCell)this.GetDataTemplate().CreateContent();
                cell.View.BindingContext = item;
                container.Children.Add(cell.View);
                container.Children.Add(ViewHelper.GetRowFrameLine());
            }

            return container;
        }

        /// <summary>
        /// The bill's attachments; while the bill can be edited, pictures can be taken or picked
        /// and uploaded to it.
        /// </summary>
        protected virtual View GetUploadView(StackLayout container)
        {
            if (this.BillForm.Header.Upload1s == null)
            {
                // A missing list is replaced with an empty one on the header itself, so the
                // handlers below change Header.Upload1s directly.
                this.BillForm.Header.Upload1s = new List<Winton.Apos.Service.Pcl.Function.BillUploadImageModel>();
            }

            var uploads = this.BillForm.Header.Upload1s;
            container.Children.Add(new Views.UploadImagesView(new Views.UploadImagesOption
            {
                IPage = this,
                IsEditable = this.BillForm.Header.IsDisplayEditButton,
                IsMultiUpload = true,
                Title = LanvivexTranslate.Common.憑證,
                Images = uploads.ToList(),
                OnUploadSuccess = async image =>
                {
                    uploads.Add(image);
                    return await Task.FromResult(true);
                },
                OnRemoveSuccess = async image => await Task.FromResult(uploads.Remove(image)),
                OnUploadFailed = async msg => await this.Alert(msg),
            }, this));

            return container;
        }

        protected void AddDetailSummerizeBlock(StackLayout container)
        {
            var itemContainer = new StackLayout();
            this.StyleBlock(itemContainer);
            itemContainer.VerticalOptions = LayoutOptions.FillAndExpand;
            itemContainer = this.GetDetailSummerizeView(itemContainer);

            container.Children.Add(itemContainer);
        }

        protected virtual StackLayout GetDetailSummerizeView(StackLayout container)
        {
            return container;
        }

        /// <summary>
        /// Compares the title with the translated edit, submit and delete strings. Each match acts
        /// on PreviewOnePageItem.K1mf100. Any other title does nothing, and the method always
        /// returns true.
        /// </summary>
        protected virtual async Task<bool> OnCommand(string title)
        {
            if (title == LanvivexTranslate.Common.編輯)
            {
                await this.BillForm.ToBrowse(false, BillForm.PreviewOnePageItem.K1mf100, false, null);
            }

            if (title == LanvivexTranslate.Common.提交)
            {
                await this.BillForm.Confirm(BillForm.PreviewOnePageItem.K1mf100);
            }

            if (title == LanvivexTranslate.Common.刪除)
            {
                await this.BillForm.Destroy(BillForm.PreviewOnePageItem.K1mf100);
            }

            return true;
        }

        protected void AddK1mf003Row(StackLayout container)
        {
            // K1mf003 and K1mf004 are shown as YMD date rows in TEXT color, and K1mf010 as a plain
            // text row.
            container.AddPreviewLabelRow(BillForm.Resource, "K1mf003", ViewFieldType.YMD, true, TextColorType.TEXT);
        }

        protected void AddK1mf004Row(StackLayout container)
        {
            container.AddPreviewLabelRow(BillForm.Resource, "K1mf004", ViewFieldType.YMD, true, TextColorType.TEXT);
        }

        protected void AddK1mf010Row(StackLayout container)
        {
            container.AddPreviewLabelRow(BillForm.Resource, "K1mf010", ViewFieldType.TEXT, true);
        }

        protected override bool OnBackButtonPressed()
        {
            // Back goes through BillForm.PageBack. Returning true stops the platform's default
            // back handling.
            this.BillForm.PageBack(this, null);
            return true;
        }
    }
}
