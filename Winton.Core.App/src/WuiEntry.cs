/*
 * Entry that adds a bindable boolean IsSelectAllOnFocus, true by default, which bindings, styles
 * or code can set.
 */
using Xamarin.Forms;
namespace Winton.Core.App
{
    public class WuiEntry : Xamarin.Forms.Entry
    {
        public WuiEntry()
        {
        }
        public static readonly BindableProperty IsSelectAllOnFocusProperty = BindableProperty.Create (nameof(IsSelectAllOnFocus), typeof (bool), typeof (WuiEntry), true);
        public bool IsSelectAllOnFocus {
          get { return (bool) GetValue (IsSelectAllOnFocusProperty); }
          set { SetValue (IsSelectAllOnFocusProperty, value); }
        }
        
    }
}
