/*
 * A label for one segment of a choice that shows the Text of a TextValueModel and becomes checked
 * when tapped. Tapping raises Tapped first, then sets Checked, whose setter raises CheckedChanged
 * only when the value actually changes. A tap never unchecks an item.
 */
using Xamarin.Forms;
using System;

namespace Winton.Core.App
{
    public class SegmentItem : Label
    {
        
        public SegmentItem(TextValueModel model)
        {
            Model = model;
            BindingContext = model;
            // Text binds to the model's Text property through the binding context set just above.
            this.SetBinding(Label.TextProperty, "Text");
            this.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(OnTapped), NumberOfTapsRequired = 1 });
        }


        #region Properties

        public static readonly BindableProperty CheckedProperty = BindableProperty.Create("Checked", typeof(bool), typeof(SegmentItem), false, BindingMode.TwoWay);

        #endregion

        #region Events

        public event EventHandler<bool> CheckedChanged;

        public event EventHandler Tapped;

        #endregion

        #region Method
        protected void OnTapped()
        {
            this.Tapped?.Invoke(this, null);
            if(!Checked){
                Checked = !Checked;
            }
        }

        protected void OnCheckedChanged(bool value)
        {
           
        }


        #endregion

        #region Publicity

        public bool Checked { 
            get
            {
                return (bool)GetValue(CheckedProperty);
            } 
            // Only assignments through this property raise CheckedChanged; a binding or a direct
            // SetValue on CheckedProperty changes the value without running this setter.
            set
            {
                if(Checked == value){
                    return;
                }
                SetValue(CheckedProperty, value);
                OnCheckedChanged(Checked);
                if (CheckedChanged != null)
                {
                    CheckedChanged(this, value);
                }
            } 
        }


        public TextValueModel Model{ get; set ; }
        #endregion

    }



}
