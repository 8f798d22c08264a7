/*
 * Draws a horizontal timeline: a grey line across the vertical middle of an AbsoluteLayout and,
 * for each event, a status icon on the line plus a block of text labels that alternates between
 * sitting above and below it. All positions are proportional. Each event index becomes a fraction
 * of the width by dividing by Count - 1. Rescale squeezes that fraction into a centred band, and
 * GetX converts it into the X value that AbsoluteLayout expects for a child of a given width.
 */
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Xamarin.Forms;
using System.Collections.Generic;
using Winton.Core.App.Service;

namespace App.GarbeVel.Lanvivex.Function.Views
{
    /// <summary>時間軸</summary>
    public class TimelineView : ContentView
    {
        /// <summary>事件集合</summary>
        public List<TimelineEvent> Events { get; set; }

        /// <summary>圖片區塊佔比</summary>
        private double ImgWidth = 0.1;
        /// <summary>資訊區塊佔比</summary>
        private double InfoWidth = 0.5;

        /// <summary>
        /// Draw runs only here, so assigning Events afterwards does not rebuild the view.
        /// </summary>
        public TimelineView(List<TimelineEvent> events)
        {
            Events = events;

            Draw();
        }

        private bool IsOdd(int value)
        {
            return value % 2 != 0;
        }

        /// <summary>將輸入值，區域化為 min -> max</summary>
        private double Rescale(double min, double max, double input)
        {
            // Linear interpolation: input 0 gives min, 1 gives max and 0.5 gives their midpoint;
            // inputs outside 0..1 land outside the range.
            return min + input * (max - min);
        }

        /// <summary>將輸入值，區域化為 (1 - scale) / 2 -> 1 - ((1 - scale) / 2)</summary>
        private double Rescale(double scale, double input)
        {
            // With scale 0.95 the band runs from 0.025 to 0.975, leaving an equal margin of 0.025
            // at each end.
            var min = (1 - scale) / 2;
            var max = 1 - min;
            return Rescale(min, max, input);
        }

        /// <summary>取得圖片的 X (圖片 X 應為置中)</summary>
        private double GetImgX(int idx, double w)
        {
            // Spreads the icons evenly by index: with 3 events the fractions are 0, 0.5 and 1,
            // which the 0.95 band turns into 0.025, 0.5 and 0.975. A single event takes the 0
            // branch, which also avoids dividing by zero.
            var x = Events.Count > 1 ? idx / (double)(Events.Count - 1) : 0;
            x = Rescale(0.95, x);
            return GetX(x, w);
        }

        /// <summary>取得具體的位置 (因為資訊將靠靠背景左右對齊)</summary>
        private double GetX(double x, double w)
        {
            // With proportional flags AbsoluteLayout puts a child's left edge at X * (1 - width),
            // so centring a child of width w at x needs X = (x - w/2) / (1 - w). For x = 0.5 and w
            // = 0.1 this gives 0.45 / 0.9 = 0.5. For x = 0.025 the result is slightly negative, so
            // the first icon box starts a little left of the layout.
            return (x - (w / 2)) / (1 - w);
        }

        /// <summary>取得資訊的 X</summary>
        private double GetInfoX(int idx, double w)
        {
            // The first and last info blocks are pinned to the left and right edges instead of
            // centred; this pairs with the Start and End alignment chosen in DrawEventInfo.
            if (idx == 0)
            {
                return 0;
            }
            else if (idx == Events.Count - 1)
            {
                return 1;
            }

            // Middle blocks use the same spread as the icons; with w = 0.5 and x = 0.5 the result
            // is 0.25 / 0.5 = 0.5, centring the block under its icon.
            var x = idx / (double)(Events.Count - 1);
            x = Rescale(0.95, x);
            return GetX(x, w);
        }

        /// <summary>畫事件資訊</summary>
        private View DrawEventInfo(AbsoluteLayout abs, TimelineEvent model, int idx)
        {
            var imgX = GetImgX(idx, ImgWidth);

            var img = new Image()
            {
                Source = new FileImageSource()
                {
                    // 表示這點是否已過
                    File = model.IsDone ? "icon_gree_quan.png" : "icon_gray_quan.png"
                },
            };
            // Y 0.5 puts the icon on the vertical middle, the same Y at which Draw places the
            // line.
            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(imgX, 0.5, ImgWidth, 16));
            AbsoluteLayout.SetLayoutFlags(img, AbsoluteLayoutFlags.All);
            abs.Children.Add(img);

            // -----

            var infoX = GetInfoX(idx, InfoWidth);
            var sl = new StackLayout();

            // Alignment follows GetInfoX: the first event's text aligns to the start and the last
            // event's to the end, matching their edge positions, and all others are centred.
            var align = TextAlignment.Center;
            var opt = LayoutOptions.Center;
            if (idx == 0)
            {
                align = TextAlignment.Start;
                opt = LayoutOptions.Start;
            }
            else if (idx == Events.Count - 1)
            {
                align = TextAlignment.End;
                opt = LayoutOptions.End;
            }

            // idx + 1 is even exactly when idx is odd, so events 1, 3, ... put their text above
            // the line and events 0, 2, ... below it.
            if (!IsOdd(idx + 1))
            {
                // 文字位於內容上方
                var lineCount = 1;
                // The date appears only for done events that have a timestamp, and the time only
                // when IsDisplayTime is also set; each extra label adds one to lineCount.
                if (model.Timestamp.HasValue && model.IsDone)
                {
                    sl.Children.Add(GetBaseLabel(model.Timestamp.Value.ToString("yyyy-MM-dd"), align, opt, LayoutOptions.Start));
                    lineCount++;
                    if (model.IsDisplayTime)
                    {
                        sl.Children.Add(GetBaseLabel(model.Timestamp.Value.ToString("HH:mm"), align, opt, LayoutOptions.Start));
                        lineCount++;
                    }
                }
                sl.Children.Add(GetBaseLabel(model.Text, align, opt, LayoutOptions.Start));
                AbsoluteLayout.SetLayoutBounds(sl, new Rectangle(infoX, 0.5, InfoWidth, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutFlags(sl, AbsoluteLayoutFlags.All);
                // lineCount counts the label lines, and the bottom margin lifts the block above the
                // line. With 3 lines the margin is 3/2*48+24=96.
                sl.Margin = new Thickness(0, 0, 0, ((lineCount / (double)2) * 48) + 24);
            }
            else
            {
                // Below the line the order is reversed: the text comes first, nearest the line,
                // followed by the date and time.
                sl.Children.Add(GetBaseLabel(model.Text, align, opt, LayoutOptions.End));

                var lineCount = 1;
                if (model.Timestamp.HasValue && model.IsDone)
                {
                    sl.Children.Add(GetBaseLabel(model.Timestamp.Value.ToString("yyyy-MM-dd"), align, opt, LayoutOptions.End));
                    lineCount++;
                    if (model.IsDisplayTime)
                    {
                        sl.Children.Add(GetBaseLabel(model.Timestamp.Value.ToString("HH:mm"), align, opt, LayoutOptions.End));
                        lineCount++;
                    }
                }
                AbsoluteLayout.SetLayoutBounds(sl, new Rectangle(infoX, 0.5, InfoWidth, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutFlags(sl, AbsoluteLayoutFlags.All);
                // A top margin of the same size pushes the block below the line; a single text
                // line gives 1/2*48+24 = 48.
                sl.Margin = new Thickness(0, ((lineCount / (double)2) * 48) + 24, 0, 0);
            }

            if (sl != null)
            {
                abs.Children.Add(sl);
            }

            return sl;
        }

        private void Draw()
        {
            // 沒資料就別畫了
            if (!Events.HasItem())
            {
                return;
            }

            var absLayout = new AbsoluteLayout();

            // 畫一條底色
            var line = ViewHelper.GetFrameLine();
            line.BackgroundColor = ViewHelper.GetUnActiveColor();
            line.Margin = new Thickness(10, 0, 10, 0);
            // The line spans the full width at Y 0.5 with 10 units of side margin. It is added
            // before the events, so they are drawn over it.
            AbsoluteLayout.SetLayoutBounds(line, new Rectangle(0, 0.5, 1, 2));
            AbsoluteLayout.SetLayoutFlags(line, AbsoluteLayoutFlags.All);

            absLayout.Children.Add(line);

            for (var i = 0; i < Events.Count; i++)
            {
                var e = Events[i];
                DrawEventInfo(absLayout, e, i);
            }

            // Content is set only after all children are added; with no events it is never set.
            Content = absLayout;
        }

        private Label GetBaseLabel(string text, TextAlignment textAlign, LayoutOptions hOption, LayoutOptions vOption)
        {
            // Every timeline label shares font size 13 and the inactive colour; only the text, the
            // horizontal text alignment and the two layout options vary.
            return new Label()
            {
                Text = text,
                FontSize = 13,
                TextColor = ViewHelper.GetUnActiveColor(),
                HorizontalTextAlignment = textAlign,
                HorizontalOptions = hOption,
                VerticalOptions = vOption,
            };
        }
    }
}
