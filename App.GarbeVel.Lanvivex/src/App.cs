/*
 * Builds the app's page tree and links the pages to one shared view model. The constructor sets up
 * translation, then puts the account centre in the master pane of a MasterDetailPage and the main
 * page in its detail. It wraps that in a NavigationPage, which becomes the app's root. OnStart
 * then creates the view model and hands it to both pages, so handlers that fire earlier must allow
 * it to be null. Whenever a page is popped, the page revealed underneath is refreshed.
 */
using App.GarbeVel.Lanvivex.Form;
using App.GarbeVel.Lanvivex.ViewModels;
using App.GarbeVel.Lanvivex.Form.Wbp2001;
using Winton.Core.App;

using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex
{
    public class App : Application
    {
        public App()
        {
            var localize = LanvivexAppProperties.Localize;

            // Both translators get the same localize value, and both are set up before any page
            // object is created here.
            TranslateCore.Initialize(localize);
            LanvivexTranslate.Initialize(localize);

            MasterDetail = new MasterDetailPage();

            this.mainPage = new MainPage();
            this.mainPage.Title = "MainPage";

            this.accountPage = new AccountCenterPage();

            MasterDetail.Master = this.accountPage;
            MasterDetail.Detail = this.mainPage;

            // 會員中心關閉的時候把2起來的次數歸0
            MasterDetail.IsPresentedChanged += (s, e) =>
            {
                // This handler runs on every change of IsPresented, so the count is reset whenever
                // the pane opens as well as when it closes.
                this.accountPage.TestModeCount = 0;
            };

            MasterDetail.IsGestureEnabled = true;
            MasterDetail.IsPresentedChanged += (s, e) =>
            {
                // 只有在會員中心開啟的時候才檢查webapi版本 （才不會太常檢查）
                if (ViewModel == null) return;
                if (!MasterDetail.IsPresented) return;
                ViewModel.ApiWebVersion();
            };

            var appNav = new NavigationPage(MasterDetail);

            appNav.BarBackgroundColor = ViewHelper.GetMainColor();
            appNav.BarTextColor = Color.White;
            appNav.Popped += Np_Popped;

            // The navigation bar is hidden only while the master-detail page is showing; pages
            // pushed on top show the bar coloured above.
            NavigationPage.SetHasNavigationBar(MasterDetail, false);

            MainPage = appNav;
        }

        private async void Np_Popped(object sender, NavigationEventArgs e)
        {
            // After the pop, CurrentPage is the page that is now visible, so that page is the one
            // refreshed.
            var page = (sender as NavigationPage).CurrentPage;
            if (page is MasterDetailPage)
            {
                var mdp = (MasterDetailPage) page;
                if (mdp.Detail is MainPage)
                {
                    var mp = (MainPage)mdp.Detail;
                    // The main page's menu is refreshed only when the detail is a MainPage whose
                    // content is currently a MenuView.
                    if (mp.MainContent.Content is MenuView)
                    {
                        await mp.ViewModel.RefreshMenuView();
                    }
                }
            }
            else if (page is Wbp2001ToDoDetailPage)
            { 
                await ((Wbp2001ToDoDetailPage)page).OnRefresh();
            }
            else if (page is Wbp2001TodoPage)
            {
                await ((Wbp2001TodoPage)page).OnRefresh();
            }
        }

        MainPage mainPage { get; set; }

        AccountCenterPage accountPage { get; set; }

        public MainViewModel ViewModel { get; set; }

        protected override void OnStart()
        {
            // The view model is built here rather than in the constructor, and both pages get the
            // same instance through Init, so they share its state.
            this.ViewModel = new MainViewModel(this.mainPage, null);
            this.mainPage.Init(this.ViewModel);
            this.accountPage.Init(this.ViewModel);
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }

        public MasterDetailPage MasterDetail { get; set; }

        public void ResetPage()
        {
        }
    }
}
