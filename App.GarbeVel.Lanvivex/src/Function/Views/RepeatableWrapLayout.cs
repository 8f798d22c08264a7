using System;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.Views
{
    /// <summary>
    /// Lays its children out left to right and wraps to a new line when the width runs out; its
    /// children may be cleared and added again.
    /// </summary>
    public class RepeatableWrapLayout : Layout<View>
    {
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(
            nameof(Spacing), typeof(double), typeof(RepeatableWrapLayout), 0d,
            propertyChanged: (bindable, oldValue, newValue) => ((RepeatableWrapLayout)bindable).InvalidateLayout());

        /// <summary>
        /// Gap between children, across and down.
        /// </summary>
        public double Spacing
        {
            get { return (double)GetValue(SpacingProperty); }
            set { SetValue(SpacingProperty, value); }
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var size = Arrange(0, 0, widthConstraint, false);
            return new SizeRequest(size);
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            Arrange(x, y, width, true);
        }

        /// <summary>
        /// Walks the visible children in order, placing each on the current line while it fits,
        /// and returns the size taken.
        /// </summary>
        private Size Arrange(double x, double y, double width, bool layout)
        {
            double left = 0, top = 0, lineHeight = 0, usedWidth = 0;
            foreach (var child in Children)
            {
                if (!child.IsVisible)
                    continue;

                var request = child.Measure(width, double.PositiveInfinity).Request;
                if (left > 0 && left + request.Width > width)
                {
                    left = 0;
                    top += lineHeight + Spacing;
                    lineHeight = 0;
                }

                if (layout)
                    LayoutChildIntoBoundingRegion(child, new Rectangle(x + left, y + top, request.Width, request.Height));

                usedWidth = Math.Max(usedWidth, left + request.Width);
                left += request.Width + Spacing;
                lineHeight = Math.Max(lineHeight, request.Height);
            }

            return new Size(usedWidth, top + lineHeight);
        }
    }
}
