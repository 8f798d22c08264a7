/*
 * Shows a caller-built view docked at the bottom of the screen with an empty area above it, and
 * reports a bool through the inherited SetResult. Tapping the empty area, or swiping it up, down
 * or right, runs ClickCommand with false. The factory's view receives Close, which reports true
 * instead. ClickCommand is assigned before any gesture is wired, because every handler here
 * executes it.
 */
using System;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class HalfPageView : WaitResultView<bool>
    {
        void OnButtonClick(bool param)
        {
            SetResult(param);
        }

        /// <summary>
        /// Handed to the factory as a Func&lt;bool&gt;, so the bottom view can end the wait with
        /// true; it returns true every time.
        /// </summary>
        public bool Close()
        {
            SetResult(true);
            return true;
        }

        public HalfPageView(Func<Func<bool>, View> createView)
        {
            ClickCommand = new Command<bool>(OnButtonClick);
            var stack = new StackLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            
            stack.OnTapped((s, e) =>
            {
                ClickCommand.Execute(false);
            });

            AddSwipeDirection(stack, SwipeDirection.Up);
            AddSwipeDirection(stack, SwipeDirection.Down);
            AddSwipeDirection(stack, SwipeDirection.Right);

            // The frame copies the child's HeightRequest so it keeps that height at the bottom,
            // while the tap area above it expands into the rest.
            var halfView = createView(Close);
            var content = new Frame
            {
                Padding=0,
                Margin=0,
                HasShadow = false,
                HeightRequest=halfView.HeightRequest,
                VerticalOptions=LayoutOptions.End,
                HorizontalOptions=LayoutOptions.FillAndExpand,
                Content = halfView,
            };
            View = new StackLayout
            {
                Spacing=0,
                VerticalOptions=LayoutOptions.FillAndExpand,
                Children =
                {
                    stack,content
                }
            };

        }

        void AddSwipeDirection(View view, SwipeDirection direction)
        {
            var left = new SwipeGestureRecognizer { Direction = direction };
            left.Swiped += (s, e) =>
            {
                // Returning false stops the timer after its first tick, so each swipe reports
                // false once, 0.1 seconds later.
                Device.StartTimer(TimeSpan.FromSeconds(0.1), () =>
                {
                    ClickCommand.Execute(false);
                    return false;
                });

            };
            view.GestureRecognizers.Add(left);
        }

        public override void SetContainer(ContentView Container)
        {
            
        }
    }
}
