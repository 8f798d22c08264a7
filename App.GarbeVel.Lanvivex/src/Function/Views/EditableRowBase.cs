/*
 * Base for editable form rows: each instance gets StyleEditableRow1 styling before subclasses add
 * children.
 */
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.Views
{
    public class EditableRowBase : StackLayout
    {
        public EditableRowBase()
        {
            StackLayoutExtension.StyleEditableRow1(this);
        }
    }
}
