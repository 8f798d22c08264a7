/*
 * Shows account, password and sender fields for a SendReportInputModel, built with
 * SendReportPage's shared field and header helpers and separated by row lines. The model becomes
 * the page's BindingContext before the layouts are created, so it is already in place when they
 * are attached. The finished stack, with the header above the inputs, is passed to the base page's
 * WrapperMainLayout.
 */
using Xamarin.Forms;

using Winton.Lanvivex.Service.Pcl.ViewModel;

namespace App.GarbeVel.Lanvivex.Form
{
	public class MailAccountPage : Function.LanvivexBaseContentPage
	{
		SendReportInputModel ViewModel { get; set; }
		public MailAccountPage(SendReportInputModel model)
		{
			ViewModel = model;
			this.BindingContext = ViewModel;

			var accountLayout = SendReportPage.GetFieldLayout("Account", LanvivexTranslate.Main.帳號);
			// Password is the only field created with isPassword: true.
			var pwdLayout = SendReportPage.GetFieldLayout("Password", LanvivexTranslate.Main.密碼, isPassword: true);
			var senderLayout = SendReportPage.GetFieldLayout("Sender", LanvivexTranslate.Common.寄件人);

			StackLayout mainLayout = new StackLayout() { Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.FillAndExpand, BackgroundColor = Color.White };

			StackLayout inputLayout = new StackLayout { Margin = new Thickness(10,10,10,10), Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.FillAndExpand };
            inputLayout.Children.Add(accountLayout);
			inputLayout.Children.Add(ViewHelper.GetRowFrameLine());
            inputLayout.Children.Add(pwdLayout);
			inputLayout.Children.Add(ViewHelper.GetRowFrameLine());
			inputLayout.Children.Add(senderLayout);
			inputLayout.Children.Add(ViewHelper.GetRowFrameLine());

			// The header is added before the inputs so it sits above them; it receives this page
			// and the sender caption.
			mainLayout.Children.Add(SendReportPage.GetHeader(this, LanvivexTranslate.Common.寄件人));
			mainLayout.Children.Add(inputLayout);

			WrapperMainLayout(mainLayout);
		}
	}
}
