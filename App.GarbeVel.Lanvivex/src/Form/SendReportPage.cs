/*
 * Builds a mail-sending page over a SendReportInputModel, with sender, subject, receiver and body
 * rows and a send bar. The constructor makes the model the page's binding context, so the row
 * entries and the read-only body editor show model properties by binding path. Tapping the sender
 * row opens MailAccountPage, and tapping the content row opens EditorPage; both receive the same
 * model, so their edits land where this page reads them. Sending does no work here: it only raises
 * OnSend, and the subscriber has to read the model itself. The static helpers build the header and
 * the label-plus-entry rows used by the constructor.
 */
using System;
using System.Windows.Input;
using App.GarbeVel.Lanvivex.Function;
using Winton.Apos.Service.Pcl;
using Winton.Core;
using Winton.Core.App;
using Xamarin.Forms;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Core.App.Views;

namespace App.GarbeVel.Lanvivex.Form
{
    public class SendReportPage : LanvivexBaseContentPage
    {
        /// <summary>
        /// Shared with every page pushed from here, so changes made on those pages reach this
        /// page's bindings and the OnSend subscriber.
        /// </summary>
        private SendReportInputModel ViewModel{ set; get; }
        /// <summary>
        /// Raised with no arguments when the send bar is tapped.
        /// </summary>
        public event Action OnSend;

        public static bool IsValidEmail(string email)
        {
            try {
                var addr = new System.Net.Mail.MailAddress(email);
                return addr.Address == email;
            } catch {
                return false;
            }
        }

        public static View CreateFieldName(string name) {
            var  s = new StackLayout {
                Orientation = StackOrientation.Horizontal
            };
            var lb = ViewHelper.GetLabel(name);
            // The fixed width of 55 keeps field titles the same size across rows, so the colons
            // and entries line up.
            lb.WidthRequest = 55;
            s.Children.Add(lb);

            var lb1 = new Label {
                Text = "：",
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            LabelExtension.StyleBaseLabel(lb1);
            s.Children.Add(lb1);
            return s;
        }

        public View CreateReceiverRow() {
            var entry = ViewHelper.GetEntry("",LayoutOptions.FillAndExpand);
            entry.Keyboard = Keyboard.Email;
            var image = ViewHelper.GetImageButton("icon_jia_gree.png", (s, e) => {
                // Only the entry's current text is checked, and valid text is appended as is. The
                // entry is not cleared afterwards, and an address already in Receivers is added
                // again.
                if (IsValidEmail(entry.Text))
                    ViewModel.Receivers.Add(entry.Text);
                else
                    Alert(LanvivexTranslate.Common.不正確的郵件位址);
            });
            image.HorizontalOptions = LayoutOptions.End;
            var sl = new StackLayout {

            };
            var title = CreateFieldName(LanvivexTranslate.Common.收件人);

            sl.Children.Add(title);
            sl.Children.Add(entry);
            sl.Children.Add(image);
            sl.Orientation = StackOrientation.Horizontal;
            return sl;
        }

        public View CreateReceiverList() {
            var cv = new ContentView();
            // The list uses ViewModel.Receivers directly as its items source, so it shows the same
            // collection the add button appends to.
            var list = new ListView {
                ItemsSource = ViewModel.Receivers
            };
            cv.Content = list;
            // The height is fixed at 60, so the list cannot grow and push the body editor down.
            cv.HeightRequest = 60;
            return cv;
        }

        public SendReportPage(SendReportInputModel model) 
          
        {
            ViewModel = model;
            // Entries created below bind by path, and those paths are resolved against this model.
            this.BindingContext = ViewModel;


            // The sender entry is disabled, so its value can only change through MailAccountPage,
            // which edits the same model.
            var _Sender = GetFieldLayout("Sender", LanvivexTranslate.Common.寄件人, false, null, false, async (sender, e) => {
                await PushAsync(new MailAccountPage(ViewModel));
            });

            var _Subject = GetFieldLayout("Subject", LanvivexTranslate.Common.主旨);

            // The empty binding path leaves this row's entry unbound, so the row serves only as a
            // tap target. The content text itself is shown by the disabled editor added below.
            var _Contect = GetFieldLayout("", LanvivexTranslate.Common.內容, false, null, false,async (sender, e) => {
                await PushAsync(new EditorPage(LanvivexTranslate.Common.內容, ViewModel.Header, value =>
                {
                    // Returning true reports the edit as accepted.
                    ViewModel.Header = value;
                    // Header is written to the model before returning, so the bound body editor
                    // shows the new text.
                    return true;
                }));
            });

          
            var fieldLayout = new StackLayout {
                Orientation=StackOrientation.Vertical,
                VerticalOptions=LayoutOptions.FillAndExpand,
                BackgroundColor=Color.White
            };

            var sub = new StackLayout {
                Margin=new Thickness(10,10,10,10),
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand

            };
            sub.Children.Add(_Sender);
            sub.Children.Add(ViewHelper.GetRowFrameLine());
            sub.Children.Add(_Subject);
            sub.Children.Add(ViewHelper.GetRowFrameLine());
            sub.Children.Add(CreateReceiverRow());
            sub.Children.Add(CreateReceiverList());
            sub.Children.Add(ViewHelper.GetRowFrameLine());
            sub.Children.Add(_Contect);
            var body = new Editor {
                IsEnabled = false,
                HeightRequest = 180,
            };
            // The editor is disabled, so Header can change only through the EditorPage callback
            // above.
            body.SetBinding(Editor.TextProperty, new Binding("Header"));
            sub.Children.Add(body);
            var link = ViewHelper.GetLabel(LanvivexTranslate.Common.發郵件);
            link.FontSize = ViewHelper.GetFontSize(18);
            link.TextColor = Color.White;
            link.HorizontalOptions = LayoutOptions.Center;
            link.Margin = new Thickness {
                Top = 13
            };
            var commandBar = new StackLayout();
            commandBar.StyleCommandBar1();
            commandBar.Orientation = StackOrientation.Vertical;
            commandBar.Margin = new Thickness(20, 0);
            commandBar.BackgroundColor = ViewHelper.GetMainColor();
            commandBar.Children.Add(link);
            // The whole bar, not just the label, handles the tap.
            commandBar.OnTapped(SendButton_Clicked);
            sub.Children.Add(commandBar);
            fieldLayout.Children.Add(GetHeader(this, LanvivexTranslate.Common.發送郵件));
            fieldLayout.Children.Add(sub);

            WrapperMainLayout(fieldLayout);
        }


        void SendButton_Clicked(object sender, EventArgs e)
        {
            // With no subscriber, the null-conditional call makes a tap do nothing.
            OnSend?.Invoke();
        }

        public static Label GetTitleLabel(string text)
        {
            return new Label
            {
                Text = text,
                TextColor = Color.FromHex("#fff"),
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
        }

        public static View GetHeader(LanvivexBaseContentPage page, string title)
        {
            // The back button calls the given page's OnPageBack.
            var backImage = ViewHelper.GetHeaderBackButton(page,page.OnPageBack);
            backImage.Margin = new Thickness(0, 10);
            backImage.HorizontalOptions = LayoutOptions.Start;
            var headerLayout = new StackLayout();
            headerLayout.Children.Add(backImage);
            headerLayout.Children.Add(ViewHelper.GetHeaderTitle(title));
            // An image button with an empty image name and no handler fills the right slot of the
            // header row.
            headerLayout.Children.Add(ViewHelper.GetHeaderImageButton("", null));
            headerLayout.StyleHeaderRow1();
            return headerLayout;
        }

        /// <summary>
        /// Builds a horizontal row of a title with a colon and an entry. A converter takes effect
        /// only when a binding path is given, and a tap handler also adds a push arrow.
        /// </summary>
        public static StackLayout GetFieldLayout(string bindingPath, string fieldName, bool isPassword = false, IValueConverter converter = null, bool isEnabled = true, EventHandler onTapped = null)
        {
            var sl = new StackLayout {
                Orientation = StackOrientation.Horizontal
            };
            var title = CreateFieldName(fieldName);

            var field = ViewHelper.GetEntry("", LayoutOptions.FillAndExpand);
            field.IsPassword = isPassword;
            field.IsEnabled = isEnabled;
            // A binding is set only when bindingPath passes IsNotNullAndTrimEmpty; otherwise the
            // entry stays unbound.
            if (bindingPath.IsNotNullAndTrimEmpty())
            {
                var binding = new Binding
                {
                    Path = bindingPath,
                    Mode = BindingMode.TwoWay
                };
                if (converter != null)
                {
                    binding.Converter = converter;
                }
                field.SetBinding(Entry.TextProperty, binding);
            }
            sl.Children.Add(title);
            sl.Children.Add(field);

            // When a handler is given, the whole row, not just the arrow, receives the tap.
            if (onTapped != null)
            {
                sl.Children.Add(ViewHelper.GetPushArrowImageButton());
                sl.OnTapped(onTapped);
            }
            return sl;
        }
    }
}
