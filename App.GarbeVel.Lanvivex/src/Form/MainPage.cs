/*
 * Hosts either the login view or the menu view inside one ContentView and switches between them by
 * replacing MainContent.Content. Init chooses the starting flow: the login view always shows
 * first, and DoLogin is also scheduled on a 0.2 second one-shot timer when CanAutoLogin is true.
 * Both views are created on first use and cached, but showing login drops the menu, so the next
 * menu is built fresh.
 */
using System;

using Xamarin.Forms;
using Winton.Core;

namespace App.GarbeVel.Lanvivex.Form
{
    public class MainPage : Function.LanvivexBaseContentPage
	{
		public MainPage()
		{
			// MainContent exists from construction, but ViewModel stays null until Init, so the
			// SetContentTo* methods need Init to have run first.
			MainContent = new ContentView();
			WrapperMainLayout(MainContent);
		}
		public async void Init(ViewModels.MainViewModel model)
        {
			ViewModel = model;

			if (ViewModel.CanAutoLogin())
            {
				ViewModel.GotoLogin("");

				try
				{
					// The callback returns false, so the timer fires once.
					Device.StartTimer(TimeSpan.FromSeconds(0.2), delegate
					{
						ViewModel.DoLogin();
						return false;
					});
				}
				catch (Exception)
				{
					ViewModel.GotoLogin("");
				}
			}
			else
			{
				ViewModel.GotoLogin("");
			}
		}

		public void SetContentToMenu()
        {
			if (menuView == null)
            {
				menuView = new MenuView(ViewModel);
			}
			MainContent.Content = menuView;
        }
		public void SetContentToLogin()
        {
			if (loginView == null)
			{
				loginView = new LoginView(ViewModel);

			}
			MainContent.Content = loginView;

			// Recomputed each time login is shown, so a changed IsDisplayCustId applies even to
			// the cached view.
			loginView.CustIdContent.IsVisible = !LanvivexAppProperties.IsDisplayCustId.HasValue || LanvivexAppProperties.IsDisplayCustId.IsTrue();

			menuView = null;
		}

        /// <summary>
        /// Returning true consumes the back press while login is shown; on the menu, false lets the
        /// platform's default back behavior run.
        /// </summary>
        protected override bool OnBackButtonPressed()
		{
            if (MainContent.Content is MenuView)
            {
                return false;
            }
            return true;
		}

		public ContentView MainContent { get; set; }

		public ViewModels.MainViewModel ViewModel { get; set; }
        public MenuView menuView { get; set; }
		LoginView loginView { get; set; }

	}
}
