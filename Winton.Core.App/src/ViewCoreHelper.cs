/*
 * Factory helpers for styled Buttons and separator lines, plus extensions that wrap async handlers
 * so a view cannot re-enter them while they run. GetNavButton, GetPrimaryButton and
 * GetDangerButton each start from GetButton's grey base and then override its colours. The primary
 * and danger helpers first pad short text.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public static class ViewCoreHelper
    {
        public static Button GetButton(string text, string icon = "")
        {
            // On iOS, non-blank text gets two spaces on each side, added after any padding from
            // the caller; e.g. "OK" from GetPrimaryButton becomes four spaces, OK, four spaces,
            // then gains two more spaces on each side.
            if (text.IsNotNullAndTrimEmpty() && Device.RuntimePlatform == Device.iOS)
                text = "  " + text + "  ";

            var button = new Button
            {
                Text = text,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button)),
                TextColor = Color.Black,
                BackgroundColor = Color.FromHex("#dddddd"),
                BorderColor = Color.FromHex("#adadad"),
                CornerRadius = 4,
                HeightRequest = 40
            };
            // A blank icon leaves Image unset.
            if (icon.IsNotNullAndTrimEmpty())
                button.Image = new FileImageSource { File = icon };
            return button;
        }

        public static Button GetNavButton(string text, string icon = "")
        {
            var button = GetButton(text, icon);
            button.TextColor = Color.FromHex("#fff");
            button.BackgroundColor = Color.Transparent;
            button.BorderWidth = 0;
            return button;
        }

        public static Button GetPrimaryButton(string text, string icon = "")
        {
            // Text shorter than 4 characters gets four spaces on each side; text must not be null,
            // because Length is read before GetButton runs.
            if (text.Length < 4)
                text = "    " + text + "    ";
            var button = GetButton(text, icon);
            button.TextColor = Color.FromHex("#fff");
            button.BackgroundColor = Color.FromHex("#428bca");
            button.BorderColor = Color.FromHex("#357ebd");
            return button;
        }

        public static Button GetDangerButton(string text, string icon = "")
        {
            if (text.Length < 4)
                text = "    " + text + "    ";
            var button = GetButton(text, icon);
            button.TextColor = Color.FromHex("#fff");
            button.BackgroundColor = Color.FromHex("#d9534f");
            button.BorderColor = Color.FromHex("#d43f3a");
            return button;
        }

        public static View Line()
        {
            // A Frame with only 1 unit of top padding and no content draws as a thin grey band.
            var line = new Frame { HasShadow = false, Padding = new Thickness(0, 1, 0, 0), BackgroundColor = Color.FromHex("#EEEEEE") };
            return line;
        }

        /// <summary>
        /// The returned handler disables trigger while even runs and re-enables it in finally, even
        /// if even throws, so events that arrive while it is disabled are dropped. The caller still
        /// has to subscribe the handler.
        /// </summary>
        public static EventHandler<T> SingleTapped<T>(this View trigger, Func<Object, T, Task> even)
        {
            return new EventHandler<T>(async (s, e) =>
            {
                if (trigger.IsEnabled)
                {
                    trigger.IsEnabled = false;
                    try
                    {
                        await even.Invoke(s, e);
                    }
                    finally
                    {
                        trigger.IsEnabled = true;
                    }
                }

            });
        }
        /// <summary>
        /// Non-generic version for plain EventHandler events, with the same disable-and-restore
        /// rule.
        /// </summary>
        public static EventHandler SingleTapped(this View trigger, Func<Object, EventArgs, Task> even)
        {
            return new EventHandler(async (s, e) =>
            {
                if (trigger.IsEnabled)
                {
                    trigger.IsEnabled = false;
                    try
                    {
                        await even.Invoke(s, e);
                    }
                    finally
                    {
                        trigger.IsEnabled = true;
                    }
                }

            });
        }
    }
}
