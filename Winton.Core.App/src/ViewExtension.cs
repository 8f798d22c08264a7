/*
 * Extension methods that attach and remove tap handlers on Xamarin.Forms views. Each OnTapped
 * overload ignores a null handler and otherwise adds a new TapGestureRecognizer. The two async
 * overloads wrap the handler with ViewCoreHelper.SingleTapped, together with the view, before
 * subscribing. RemoveAllTappeds strips every TapGestureRecognizer and leaves other gesture kinds
 * in place.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public static class ViewExtension
    {
        /// <summary>
        /// Each call adds another recognizer, so calling it twice makes one tap fire both handlers.
        /// </summary>
        public static void OnTapped(this View view, EventHandler e)
        {
            if (e == null)
            {
                return;
            }

            var ges = new TapGestureRecognizer();
            ges.Tapped += e;

            view.GestureRecognizers.Add(ges);
        }

        public static void OnTapped(this View view, Func<System.Threading.Tasks.Task<bool>> e)
        {
            if (e == null)
            {
                return;
            }

            var ges = new TapGestureRecognizer();
            ges.Tapped += ViewCoreHelper.SingleTapped(view, async (o, s) =>
            {
                // The handler's bool result is discarded.
                _ = await e();
            });

            view.GestureRecognizers.Add(ges);
        }

        public static void OnTapped(this View view, Func<object, EventArgs, System.Threading.Tasks.Task> even)
        {
            if (even == null)
            {
                return;
            }

            var ges = new TapGestureRecognizer();
            ges.Tapped += ViewCoreHelper.SingleTapped(view, even);

            view.GestureRecognizers.Add(ges);
        }

        public static void RemoveAllTappeds(this View view)
        {
            if (view.GestureRecognizers.Count > 0)
            {
                // Matches are gathered first and removed after the loop, since removing from the
                // collection while enumerating it would invalidate the enumerator.
                List<Xamarin.Forms.IGestureRecognizer> removes = new List<IGestureRecognizer>();
                foreach (var item in view.GestureRecognizers)
                {
                    if (item is Xamarin.Forms.TapGestureRecognizer trTapped)
                    {
                        removes.Add(item);
                    }
                }
                if (removes.HasItem())
                {
                    foreach (var r in removes)
                    {
                        view.GestureRecognizers.Remove(r);
                    }
                }
            }
        }
    }
}
