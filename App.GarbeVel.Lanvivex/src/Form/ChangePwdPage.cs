/*
 * Builds a password-change screen: a header with back and save actions over three masked entry
 * rows, wrapped by the base page's layout helper. The entry properties are assigned while the
 * constructor renders the body, so OnSave relies on construction having finished. On save, the new
 * password and its repeat must match. The shared view model then performs the update, and the page
 * closes only when that call reports success.
 */
using Winton.Core.App;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.Threading.Tasks;

using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.ViewModels;

namespace App.GarbeVel.Lanvivex.Form
{
    public class ChangePwdPage : LanvivexBaseContentPage
    {


        MainViewModel model { get; set; }
        public ChangePwdPage(MainViewModel ViewModel)
        {
            model = ViewModel;
            NavigationPage.SetHasNavigationBar(this, false);

            // The back action pops this page from the main navigation stack. OnSave is wired as
            // the save callback next to the check icon.
            var header = ViewHelper.GetHeaderRow4(model.MainPageRef,
                                        LanvivexTranslate.Main.修改密碼,
                                        async (s, e) =>
                                        {
                                            await model.MainPageRef.PopAsync();
                                        },
                                        TranslateCore.保存, "icon_yes.png", OnSave);
            var body = RenderBody();

            var layout = new StackLayout()
            {
                Spacing = 0,
                Children = {
                    header,
                    body
                }
            };

            WrapperMainLayout(layout);
        }

        async Task<bool> OnSave()
        {
            // Plain string equality, so two empty entries count as matching and the update is
            // still attempted.
            if (NewPwd.Text != NewPwd2.Text)
            {
                await Alert(LanvivexTranslate.Main.新密碼與再一次不符, null);
                return false;
            }

            bool rt = await model.DoUpdatePassword(OldPwd.Text, NewPwd.Text);
            // On a failed update the page stays open so the user can retry.
            if (rt)
                await model.MainPageRef.PopAsync();

            // The returned flag only says whether the two new entries matched, not whether the
            // update succeeded.
            return true;
        }

        StackLayout RenderBody()
        {
            var container = new StackLayout()
            {
                BackgroundColor = Color.White,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            OldPwd = AddRow(container, LanvivexTranslate.Main.原密碼, LanvivexTranslate.Main.請輸入原密碼);
            NewPwd = AddRow(container, LanvivexTranslate.Main.新密碼, LanvivexTranslate.Main.請輸入新密碼);
            NewPwd2 = AddRow(container, LanvivexTranslate.Main.再一次, LanvivexTranslate.Main.請再次輸入新密碼);
    

            return container;
        }


        Entry OldPwd { get; set; }
        Entry NewPwd { get; set; }
        Entry NewPwd2 { get; set; }
        /// <summary>
        /// The value argument becomes the entry's placeholder, not its text. A divider line follows
        /// each row.
        /// </summary>
        Entry AddRow(StackLayout container, string title, string value)
        {
            var view = new StackLayout();
            view.StyleEditableRow1();

            var label = ViewHelper.GetFormNameLabel1(title);
            view.Children.Add(label);

            var value_label = ViewHelper.GetEntry("", null, TextColorType.TEXT);
            value_label.Placeholder = value;
            value_label.PlaceholderColor = ViewHelper.GetUnActiveColor();
            value_label.IsPassword = true;
            view.Children.Add(value_label);

            container.Children.Add(view);
            container.Children.Add(ViewHelper.GetRowFrameLine());
            return value_label;
        }
    }
}
