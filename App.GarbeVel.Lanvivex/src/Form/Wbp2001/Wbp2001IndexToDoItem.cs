/*
 * Summarises the to-dos of a Wbp2001 view model, which builds this block in RenderToDoItem. The
 * constructor reads the call, purchase and other lists only once, so the counts reflect those
 * lists at that moment. A later GetTodoList replaces the lists without changing a block that was
 * already built. The tap handler pushes Wbp2001TodoPage through the same view model.
 */
using System.Collections.Generic;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2001;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp2001
{
    /// <summary>
    /// The to-do block of the home page: a title row, then MsgBlock with one count line per
    /// non-empty group. Tapping it opens the to-do page.
    /// </summary>
    public class Wbp2001IndexToDoItem : StackLayout
    {
        public StackLayout MsgBlock { get; set; }

        public Wbp2001IndexToDoItem(Wbp2001 viewModel)
        {
            Padding = new Thickness(14, 7);
            BackgroundColor = Color.White;

            var title = new Label { Text = LanvivexTranslate.Wbp2001.待辦事項 };
            title.StyleBaseLabel();
            var more = new Label
            {
                FontSize = ViewHelper.GetFontSize(13),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                TextColor = ViewHelper.GetMainColor(),
                Text = LanvivexTranslate.Wbp2001.查看更多
            };
            Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { title, more } });

            // MsgBlock must exist before AddMsg runs, because each count line is added to it; the
            // groups always appear in the fixed order call, purchase, other.
            MsgBlock = new StackLayout { Spacing = 2 };
            AddMsg(LanvivexTranslate.Wbp2001.叫貨事項, viewModel.TodoCallItems);
            AddMsg(LanvivexTranslate.Wbp2001.採購事項, viewModel.TodoPurchaseItems);
            AddMsg(LanvivexTranslate.Wbp2001.其他事項, viewModel.TodoOtherItems);
            Children.Add(MsgBlock);

            this.OnTapped(async (s, e) =>
            {
                await viewModel.PushAsync(new Wbp2001TodoPage(viewModel));
            });
        }

        void AddMsg(string title, List<Wbp2001Todo> items)
        {
            // An empty group adds no line; when all three groups are empty, MsgBlock stays empty
            // under the title row.
            if (!items.HasItem())
                return;
            MsgBlock.Children.Add(new Label
            {
                FontSize = ViewHelper.GetFontSize(13),
                TextColor = ViewHelper.GetUnActiveColor(),
                Text = title + "：" + items.Count + LanvivexTranslate.Wbp2001.筆
            });
        }
    }
}
