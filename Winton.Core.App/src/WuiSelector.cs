/*
 * Framed, tappable label. On every tap it loads a list through onGetItems, shows it with the page
 * helper's ShowSelector under the given title, and writes the picked item into the label as "Value
 * - Text". When onSelected is given and its result passes IsNotNullAndTrimEmpty, that string
 * replaces the text.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class WuiSelector : WuiFrame
    {
        private Label label { get; set; }
        private IPageHelper page { get; set; }
        private string _title { get; set; }
        public WuiSelector(IPageHelper pageRef, string title, Func<Task<List<TextValueModel>>> onGetItems,Func<TextValueModel,string> onSelected = null)
        {
            _title = title;
            page = pageRef;
            Padding = new Thickness(10, 6);
            BackgroundColor = Color.FromHex("#ffffff");
            BorderColor = Color.Black;
            label = new Label()
            {
                Text = TranslateCore.請選擇,
                TextColor = Color.Black,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
            };
            TapGestureRecognizer click = new TapGestureRecognizer();
            click.Tapped += async (s, e) =>
             {
                 // Items are fetched anew on each tap, so the list can change between taps.
                 var list = await onGetItems();
                 var select = await page.ShowSelector(_title, list, null);
                 if (!select.IsNullOrDefaultValue())
                 {
                     label.Text = $"{select.Value} - {select.Text}";
                     if (onSelected!=null)
                     {
                         var reValue = onSelected(select);
                         if (reValue.IsNotNullAndTrimEmpty())
                         {
                             label.Text = reValue;
                         }
                     }
                 }
             };
            GestureRecognizers.Add(click);
            Content = label;
        }
        /// <summary>
        /// Sets the label text directly, without showing the selector or calling onSelected.
        /// </summary>
        public void SetSelected(TextValueModel model)
        {
            label.Text = $"{model.Value} - {model.Text}";
        }
    }
}
