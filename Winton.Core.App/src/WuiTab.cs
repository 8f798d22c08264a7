/*
 * Tab item bound to a TextValueModel, showing its Text above a thin colored line. A tap raises
 * Tapped and then checks the tab. Changing Checked recolors the label and line and raises
 * CheckedChanged. Tapping never unchecks a tab, so unchecking has to be done by setting Checked
 * from outside.
 */
using System;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class WuiTab : ContentView
    {
		public WuiTab ( TextValueModel model, Color activeColor, Color unactiveColor )
		{
            Model = model;
			BindingContext = model;

			this._activeColor = activeColor;
			this._unactiveColor = unactiveColor;

			this._titleLabel = new Label();
			this._titleLabel.SetBinding( Label.TextProperty, "Text");
			this._titleLabel.FontSize = 15;
			this._titleLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
			this._titleLabel.VerticalOptions = LayoutOptions.CenterAndExpand;

			this.GestureRecognizers.Add( new TapGestureRecognizer { Command= new Command( OnTapped ), NumberOfTapsRequired = 1 } );

			// A Frame with padding 1 and no content draws the underline; OnCheckedChanged sets its
			// color.
			this._line = new Frame { HasShadow = false, Padding = new Thickness(1) };
			this._line.VerticalOptions = LayoutOptions.End;

			this.Content = new StackLayout { Spacing = 0, Children = { this._titleLabel, this._line } };
			// The setter only recolors on a change, so the initial unchecked colors are applied
			// here directly.
			this.OnCheckedChanged( this.Checked );
		}

		public static readonly BindableProperty CheckedProperty = BindableProperty.Create (
			"Checked",
			typeof(bool),
			typeof(WuiTab),
			false, BindingMode.TwoWay );

        public bool Checked
        {
            get
            {
                return (bool)GetValue(CheckedProperty);
            }
            set
            {
                // Assigning the same value returns early, so no recolor and no CheckedChanged
                // event happen.
                if( this.Checked == value )
				{
					return ;
				}
                SetValue(CheckedProperty, value);

				this.OnCheckedChanged( this.Checked );

				if( this.CheckedChanged != null )
				{
					this.CheckedChanged ( this, value );
				}
            }
        }

        public TextValueModel Model { set; get; }

		public event EventHandler<bool> CheckedChanged;
		public event EventHandler Tapped;

		Label _titleLabel;
		Frame _line;

		Color _activeColor;
		Color _unactiveColor;

		protected void OnTapped()
		{
			if( this.Tapped != null )
			{
				// Tapped is raised with null event args before the checked state changes, on every
				// tap.
				Tapped( this, null );
			}

			// Only a false-to-true change happens here, so tapping an already checked tab leaves
			// it checked.
			if( this.Checked == false )
			{
				this.Checked = ! this.Checked;
			}
		}
		/// <summary>
		/// Checked shows the active color on the text and the line; unchecked shows the inactive
		/// text color with a transparent line.
		/// </summary>
		protected void OnCheckedChanged( bool value )
		{
            this._titleLabel.TextColor = value ? this._activeColor : this._unactiveColor;
			this._line.BorderColor = value ? this._activeColor : Color.Transparent;
			this._line.BackgroundColor = value ? this._activeColor : Color.Transparent;
		}
    }
}
