/*
 * Extension methods that style a StackLayout for one layout role each, by setting orientation,
 * padding, spacing, margin, colour or size in place. Most values are fixed numbers, colours come
 * from ViewHelper, and StyleHeaderRow1 also asks a platform service for its top padding and
 * height. Each method sets only some properties, so when two styles are applied to one layout, the
 * later call wins for shared properties and the earlier values stay for the rest. AddInputRow adds
 * a child rather than styling and returns the layout so calls can be chained.
 */
using Winton.Core.App;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Components;
using Winton.Core;

namespace App.GarbeVel.Lanvivex
{
    public static class StackLayoutExtension
    {
        /// <summary>
        /// Top padding and height come from a platform service, so the header sits under the status
        /// bar on each device.
        /// </summary>
        public static void StyleHeaderRow1(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            // Throws on null if no platform registers ICommonLib.
            var support = DependencyService.Get<ICommonLib>();
            // The four-argument Thickness is left, top, right, bottom: 15 on each side, the
            // service's value on top and 0 at the bottom.
            layout.Padding = new Thickness(15, support.NavigationPaddingTop(), 15, 0);
            layout.Spacing = 15;
            layout.BackgroundColor = ViewHelper.GetMainColor();
            // HeightRequest is only a request, so the parent layout may still give the header a
            // different height.
            layout.HeightRequest = support.NavigationHeight();
        }

        public static void StyleIndexViewCell1(this StackLayout layout)
        {
            layout.Spacing = 0;
            // 14 side padding plus a 7 margin above and below, giving a 14 gap between stacked
            // cells.
            layout.Padding = new Thickness(14, 0);
            // The two-argument Thickness means horizontal then vertical, so 14 goes on the left
            // and right here, and 7 goes above and below in the margin.
            layout.Margin = new Thickness(0, 7);
            layout.BackgroundColor = Color.White;
        }

        public static void StyleIndexFormRow1(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            // The two-argument form gives 0 on the left and right and 12 above and below.
            layout.Padding = new Thickness(0, 12);
        }

        public static void StylePreviewFormRow1(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            layout.Padding = new Thickness(0, 12);
        }

        public static void StyleDetailSummerizeRow2(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            // 15 on the left and right and 12 above and below, unlike the index and preview rows,
            // which have no side padding.
            layout.Padding = new Thickness(15, 12);
        }

        /// <summary>
        /// A fixed 55-high white bar pinned to the bottom of its parent.
        /// </summary>
        public static void StyleCommandBar1(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            layout.VerticalOptions = LayoutOptions.End;
            layout.Spacing = 0;
            // A plain number converts to a Thickness with that value on all four sides, so this
            // clears the padding on every side.
            layout.Padding = 0;
            layout.HeightRequest = 55;
            layout.BackgroundColor = Color.White;
        }

        public static void StyleDetailRowView1(this StackLayout layout)
        {
            layout.Padding = new Thickness(15, 8);
        }

        public static void StyleItemRowContainer1(this StackLayout layout)
        {
            // FillAndExpand lets the container take all the spare width its parent offers.
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;
            layout.Spacing = 0;
        }

        public static void StyleItemTapRowContainer1(this StackLayout layout)
        {
            // A 4 top margin separates tappable rows.
            layout.Margin = new Thickness(0, 4, 0, 0);
            layout.Spacing = 0;
        }

        public static void StyleItemRow1(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
        }

        /// <summary>
        /// Grows toward the start; the second variant sits at the end without growing.
        /// </summary>
        public static void StyleUnitPriceView1(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            // StartAndExpand claims the spare width but keeps the content at the start edge.
            layout.HorizontalOptions = LayoutOptions.StartAndExpand;
            layout.Spacing = 0;
        }

        public static void StyleUnitPriceView2(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            layout.HorizontalOptions = LayoutOptions.End;
            layout.Spacing = 0;
        }

        public static void StyleItemQualityView1(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            layout.HorizontalOptions = LayoutOptions.End;
            layout.Spacing = 0;
        }

        public static void StyleItemQualityView2(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            layout.Padding = new Thickness(0, 5);
        }

        public static void StyleEditableRow1(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            // Uses the same 15 and 16 padding as StyleFormRow1, while the entry variant drops the
            // vertical padding to 8.
            layout.Padding = new Thickness(15, 16);
        }

        public static void StyleFormRow1(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            layout.Padding = new Thickness(15, 16);
        }

        public static void StyleEditableRowWithEntry(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            layout.Padding = new Thickness(15, 8);
        }

        public static void StyleItemTapRow1(this StackLayout layout)
        {
            layout.Orientation = StackOrientation.Horizontal;
            // Padding is uneven: 11 on top and 6 on the bottom.
            layout.Padding = new Thickness(0, 11, 0, 6);
        }

        public static StackLayout AddInputRow(this StackLayout layout, WInputRowOption option)
        {
            // Each call appends a new WInputRow built from option to the end of Children, so rows
            // appear in the order of the calls.
            layout.Children.Add(new WInputRow(option));
            return layout;
        }
    }
}
