/*
 * Shows a read-only list of login details. A header row at the top pops the page when its back
 * action is used. Below it, each row pairs a translated title with a value read from
 * LanvivexAppProperties: account, customer id, department with its name, and server. The values
 * are read once during construction, so later changes only appear when the page is built again.
 */
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.ViewModels;
using System;
using Winton.Apos.Model;
using Winton.Core.App;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form
{
	public class AccountDetailPage : LanvivexBaseContentPage
    {
        public AccountDetailPage(MainViewModel ViewModel)
        {
            // The system navigation bar is hidden because the custom header row supplies the title
            // and the back action.
            NavigationPage.SetHasNavigationBar(this, false);
            var header = ViewHelper.GetHeaderRow3(
                ViewModel.MainPageRef, LanvivexTranslate.Main.帳戶詳情,
                async (s, e) => { await ViewModel.MainPageRef.PopAsync(); });
            var body = RenderBody();
            var container = new StackLayout { Spacing = 0 };
            container.Children.Add(header);
            container.Children.Add(body);
            //設定View
            WrapperMainLayout(container);
        }

        private StackLayout RenderBody()
        {
            var rowsWrapper = new StackLayout();
            rowsWrapper.BackgroundColor = Color.White;
            rowsWrapper.Spacing = 0;
            // FillAndExpand stretches the white row group to the bottom of the page.
            rowsWrapper.VerticalOptions = LayoutOptions.FillAndExpand;
            AddAccount(rowsWrapper);
            AddCust(rowsWrapper);
            AddDept(rowsWrapper);
            AddServer(rowsWrapper);
            return rowsWrapper;
        }

        /// <summary>
        /// Each call appends a row with its value label in the inactive colour, followed by a
        /// separator line, so every row ends with a line.
        /// </summary>
        private void AddRow(StackLayout container, string title, string value)
        {
            var row = ViewHelper.GetFormRow(title);
            var st = ViewHelper.GetLabel(value);
            st.TextColor = ViewHelper.GetUnActiveColor();
            row.Item1.Children.Add(st);
            container.Children.Add(row.Item1);
            container.Children.Add(ViewHelper.GetRowFrameLine());
        }

        private void AddAccount(StackLayout container)
        {
            AddRow(container, LanvivexTranslate.Main.登入帳號, LanvivexAppProperties.Account);
        }

        private void AddCust(StackLayout container)
        {
            AddRow(container, LanvivexTranslate.Main.客戶代號, LanvivexAppProperties.CustId);
        }

        private void AddDept(StackLayout container)
        {
            // The department code and name are joined with two spaces; for example, "A01" and
            // "Main" become "A01  Main". A null property becomes an empty part.
            AddRow(container, LanvivexTranslate.Main.登入門市, $"{LanvivexAppProperties.Dept}  {LanvivexAppProperties.DeptName}");
        }

        private void AddServer(StackLayout container)
        {
            AddRow(container, LanvivexTranslate.Main.IP地址, LanvivexAppProperties.Server);
        }
    }
}
