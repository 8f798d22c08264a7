/*
 * Builds the account menu page entirely in code. At the top are a title and department labels.
 * White row groups follow for account details, password change, version, the to-do switch, a
 * test-mode block and a language row. An expanding spacer pushes the logout button and an optional
 * bottom spacer to the end of the page. Translated labels bind to LanvivexTranslate.Main, while
 * the department and web-version labels keep the page's BindingContext, which Init sets to the
 * MainViewModel. The constructor builds every row before Init runs, and the handlers read
 * ViewModel only when tapped, so Init must be called before any row is used.
 */
using App.GarbeVel.Lanvivex.ViewModels;
using System;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.App;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form
{
	public class AccountCenterPage : ContentPage
    {
        public AccountCenterPage()
        {
            // The platform implementation resolved here supplies both the extra top padding and
            // the bottom safety height used later.
            _common = DependencyService.Get<ICommonLib>();
            var wrapper = new StackLayout { Spacing = 12 };

            // The top padding is 40 plus the platform navigation padding; for example, a value of
            // 20 gives 60. The bottom padding of 80 separates the header from the row groups.
            var criteriaWrapper = new StackLayout
            {
                Padding = new Thickness(15, 40 + _common.NavigationPaddingTop(), 15, 80)
            };
            var title = ViewHelper.GetLabel("");
            // The binding path comes from nameof, and the next line sets the source explicitly, so
            // the title reads from the translation object rather than from the view model the page
            // passes down.
            title.SetBinding(Label.TextProperty, nameof(LanvivexTranslate.Main.帳戶中心));
            title.BindingContext = LanvivexTranslate.Main;
            title.FontSize = 30;
            criteriaWrapper.Children.Add(title);
            AddDept(criteriaWrapper);
            wrapper.Children.Add(criteriaWrapper);

            AddInfo(wrapper);
            AddToDo(wrapper);
            AddTestMode(wrapper);
            AddCulture(wrapper);

            // FillAndExpand lets this empty layout take all the leftover height, which keeps the
            // logout button and safety spacer at the bottom.
            var empty = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            wrapper.Children.Add(empty);
            AddLogout(wrapper);
            AddSafetyBottom(wrapper);
            //設定View
            Content = wrapper;
            BackgroundColor = ViewHelper.GetBackGroudColor();
            Title = "AccountCenterPage";
        }

        /// <summary>
        /// No BindingContext is set on these two labels, so they use whatever the page passes down;
        /// they only resolve once Init assigns the view model.
        /// </summary>
        private void AddDept(StackLayout container)
        {
            var deptContainer = new StackLayout { Orientation = StackOrientation.Horizontal };
            var deptLab = ViewHelper
                .GetLabelBind("Dept", ViewFieldType.STRING);
            deptLab.TextColor = ViewHelper.GetUnActiveColor();
            deptContainer.Children.Add(deptLab);
            var deptNameLab = ViewHelper
                .GetLabelBind("DeptName", ViewFieldType.STRING);
            deptNameLab.TextColor = ViewHelper.GetUnActiveColor();
            deptContainer.Children.Add(deptNameLab);
            container.Children.Add(deptContainer);
        }

        private void AddInfo(StackLayout container)
        {
            var rowsWrapper = new StackLayout();
            rowsWrapper.BackgroundColor = Color.White;
            rowsWrapper.Spacing = 0;
            // Each handler first closes the master-detail flyout so that the pushed page is
            // visible, and only then navigates.
            var accInfo = ViewHelper.AddFormRow(rowsWrapper, "", async (s, e) =>
            {
                ((App)Application.Current).MasterDetail.IsPresented = false;
                await ViewModel.PushAsync(new AccountDetailPage(ViewModel));
            });
            accInfo.SetBinding(Label.TextProperty, nameof(LanvivexTranslate.Main.帳戶訊息));
            accInfo.BindingContext = LanvivexTranslate.Main;

            var pwdInfo = ViewHelper.AddFormRow(rowsWrapper, "", async (s, e) =>
            {
                ((App)Application.Current).MasterDetail.IsPresented = false;
                // When the password cannot be changed, an alert is shown and nothing is pushed.
                if (ViewModel.IsPasswordChangable.IsFalsy())
                {
                    await ViewModel.MainPageRef.Alert(LanvivexTranslate.Main.此帳號不能變更密碼);
                    return;
                }
                await ViewModel.PushAsync(new ChangePwdPage(ViewModel));
            });
            pwdInfo.SetBinding(Label.TextProperty, nameof(LanvivexTranslate.Main.修改密碼));
            pwdInfo.BindingContext = LanvivexTranslate.Main;
            AddVersion(rowsWrapper);
            container.Children.Add(rowsWrapper);
        }

        private void AddVersion(StackLayout container)
        {
            // Item1 is the row layout that receives extra children, and Item2 is its title label.
            var row = ViewHelper.GetFormRow("");
            row.Item2.SetBinding(Label.TextProperty, nameof(LanvivexTranslate.Main.版本信息));
            row.Item2.BindingContext = LanvivexTranslate.Main;
            row.Item1.Padding = new Thickness(15, 8);

            var labWebVersion = ViewHelper
                .GetLabelBind("WebVersion", ViewFieldType.STRING);
            labWebVersion.TextColor = ViewHelper.GetUnActiveColor();
            // The display text is the app display version prefixed with "@".
            var display = ($"@{AppVersion.AppGetDisplayVersion()}");
            var labAppVersion = ViewHelper.GetLabel(display);
            labAppVersion.TextColor = ViewHelper.GetUnActiveColor();
            var versionWrapper = new StackLayout { Spacing = 0 };
            versionWrapper.Children.Add(labWebVersion);
            versionWrapper.Children.Add(labAppVersion);
            row.Item1.Children.Add(versionWrapper);

            // Every tap does two independent things: it counts toward enabling test mode, and it
            // toggles the version label between the app display version and the fixed literal.
            row.Item1.OnTapped((s, e) =>
            {
                if (!LanvivexAppProperties.UseTestMode)
                {
                    // The pre-increment means the seventh tap since the last reset triggers the
                    // branch. While test mode is already on, the count does not move.
                    if (++TestModeCount == 7)
                    {
                        // The chained assignment stores true and shows the block in one step.
                        TestModeBlock.IsVisible = LanvivexAppProperties.UseTestMode = true;
                        // The block is cleared before the switcher row is rebuilt, so it never
                        // holds two switchers. The rebuilt switch starts on, matching the stored
                        // setting.
                        TestModeBlock.Children.Clear();
                        AddTestModeLabel();
                        // The reset means that after test mode is switched off again, seven more
                        // taps are needed.
                        TestModeCount = 0;
                    }
                }
                // The label starts with the display version, so the first tap shows the literal
                // and hides the web-version label, and the second tap restores both.
                if (labAppVersion.Text == "18.30SP3.181130.7")
                {
                    labAppVersion.Text = display;
                    labWebVersion.IsVisible = true;
                }
                else
                {
                    labAppVersion.Text = "18.30SP3.181130.7";
                    labWebVersion.IsVisible = false;
                }
            });
            container.Children.Add(row.Item1);
            container.Children.Add(ViewHelper.GetRowFrameLine());
        }

        private void AddToDo(StackLayout container)
        {
            var rowsWrapper = new StackLayout();
            rowsWrapper.BackgroundColor = Color.White;
            rowsWrapper.Spacing = 0;
            // The switch starts from the stored UseTodo value. Each toggle stores the new value
            // and then asks the menu view to rebuild its to-do entry.
            var useTodoLab = ViewHelper.AddFormSwitcherRow(rowsWrapper, "", LanvivexAppProperties.UseTodo, (e) =>
            {
                LanvivexAppProperties.UseTodo = e;
                ViewModel.MainPageRef.menuView.AddTodoList();
            });
            useTodoLab.SetBinding(Label.TextProperty, nameof(LanvivexTranslate.Main.待辦事項));
            useTodoLab.BindingContext = LanvivexTranslate.Main;
            container.Children.Add(rowsWrapper);
        }

        private void AddTestMode(StackLayout container)
        {
            // This block is held in a property because the version tap handler and the switch
            // callback both reach it. It is assigned here during construction, before any tap can
            // happen.
            TestModeBlock = new StackLayout();
            TestModeBlock.BackgroundColor = Color.White;
            TestModeBlock.Spacing = 0;
            TestModeBlock.IsVisible = LanvivexAppProperties.UseTestMode;
            AddTestModeLabel();
            // A tap anywhere on the visible block opens the test page.
            TestModeBlock.OnTapped(async (s, e) => await ViewModel.PushAsync(new TestPage()));
            container.Children.Add(TestModeBlock);
        }

        private void AddTestModeLabel()
        {
            // The switch always starts on, because the block is only visible while test mode is
            // on. Switching it off stores false and hides the whole block along with the switch.
            var useTestModeLab = ViewHelper.AddFormSwitcherRow(TestModeBlock, "", true, (e) =>
            {
                TestModeBlock.IsVisible = LanvivexAppProperties.UseTestMode = e;
            });
            useTestModeLab.SetBinding(Label.TextProperty, nameof(LanvivexTranslate.Main.測試模式));
            useTestModeLab.BindingContext = LanvivexTranslate.Main;
        }

        private StackLayout TestModeBlock { get; set; }

        private void AddCulture(StackLayout container)
        {
            var rowsWrapper = new StackLayout();
            rowsWrapper.BackgroundColor = Color.White;
            rowsWrapper.Spacing = 0;
            // This row gets a title only; no tap handler is attached here.
            var row = ViewHelper.GetFormRow("");
            row.Item2.SetBinding(Label.TextProperty, nameof(LanvivexTranslate.Main.語系文字));
            row.Item2.BindingContext = LanvivexTranslate.Main;
            rowsWrapper.Children.Add(row.Item1);
            rowsWrapper.Children.Add(ViewHelper.GetRowFrameLine());
            container.Children.Add(rowsWrapper);
        }

        private void AddLogout(StackLayout container)
        {
            var logout = new Button();
            logout.SetBinding(Button.TextProperty, nameof(LanvivexTranslate.Main.退出登入));
            logout.BindingContext = LanvivexTranslate.Main;
            logout.TextColor = Color.White;
            logout.BackgroundColor = ViewHelper.GetMainColor();
            logout.VerticalOptions = LayoutOptions.End;
            logout.HorizontalOptions = LayoutOptions.FillAndExpand;
            // The flyout is closed before the view model logs out.
            logout.Clicked += (s, e) =>
            {
                ((App)Application.Current).MasterDetail.IsPresented = false;
                ViewModel.Logout();
            };
            container.Children.Add(logout);
        }

        private void AddSafetyBottom(StackLayout container)
        {
            // A spacer is added only for a positive height; for example, 34 adds a 34-high layout
            // at the end, while zero adds nothing.
            var dif = _common.BottomSafetyHeight();
            if (dif > 0)
            {
                var BtmSt = new StackLayout
                {
                    HeightRequest = dif,
                    VerticalOptions = LayoutOptions.End
                };
                container.Children.Add(BtmSt);
            }
        }

        private ICommonLib _common { get; set; }

        /// <summary>
        /// Counts version-row taps since the last reset, only while test mode is off.
        /// </summary>
        public int TestModeCount { get; set; }

        private MainViewModel ViewModel;

        /// <summary>
        /// Assigning the view model enables the tap handlers, and setting BindingContext resolves
        /// the Dept, DeptName and WebVersion bindings.
        /// </summary>
        public async void Init(MainViewModel model)
        {
            ViewModel = model;
            BindingContext = ViewModel;
        }
    }
}
