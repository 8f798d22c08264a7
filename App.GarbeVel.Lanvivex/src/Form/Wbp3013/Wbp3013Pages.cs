/*
 * Builds the Wbp3013 bill's index, preview, cart and confirm pages on the generic bill framework,
 * with the shared AppGetResourceOutputModel and BillOnePageModel types. Each page supplies its
 * header, master rows, summary row and a DataTemplate, and every cell is built from the form's
 * Resource. Cart cells get fresh quality options from the form on each creation. The preview and
 * confirm pages both list lines with Wbp3013PreviewListViewCell, so the two views show lines
 * identically.
 */
using App.GarbeVel.Lanvivex;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using System.Net.Http;
using Xamarin.Forms;
using AppGetResourceOutputModel = Winton.Lanvivex.Service.Pcl.ViewModel.AppGetResourceOutputModel;
using Winton.Apos.Service.Pcl;
using App.GarbeVel.Lanvivex.ViewModels;
using App.GarbeVel.Lanvivex;
using App.GarbeVel.Lanvivex.ViewModels;
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;

namespace App.GarbeVel.Lanvivex.Form.Wbp3013
{
    public class Wbp3013IndexPage : BillIndexPage<Wbp3013, AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public Wbp3013IndexPage(Wbp3013 billForm) : base(billForm)
        {
        }
        protected override DataTemplate GetDataTemplate()
        {
            // The index cells receive only the page and Resource, not the form itself.
            return new DataTemplate(() => new Wbp3013IndexListViewCell(this, BillForm.Resource));
        }

    }

    public class Wbp3013IndexListViewCell : ViewCell
    {
        public Wbp3013IndexListViewCell(Wbp3013IndexPage page, AppGetResourceOutputModel resource)
        {
            // The cell's layout is built once in the constructor rather than in a Render override.
            // Rows run top to bottom: the K1mf003 date with state, K1mf100, a frame line, the 已領用
            // summary, then commands.
            var container = new StackLayout();
            container.StyleIndexViewCell1();
            ViewHelper.AddLabelStateRow(container, resource, "K1mf003", ViewFieldType.YMD, TextColorType.MAIN);
            ViewHelper.AddIndexLabelRow(container, resource, "K1mf100", ViewFieldType.TEXT, false, TextColorType.TEXT);
            container.Children.Add(ViewHelper.GetRowEndFrameLine());
            container.Children.Add(ViewHelper.GetSummerizeRow1(resource, LanvivexTranslate.Wbp3013.已領用, TextColorType.UNACTIVE));
            AddCommnadRow(container, page);
            View = container;
        }

        private void AddCommnadRow(StackLayout wrapper, Wbp3013IndexPage page)
        {
            // The default index commands come from the form and its Resource with the flag set to
            // true. They are appended as the cell's last row.
            var commands = IndexCommandRowButtonOption.GetDefaultCommands<BillOnePageModel>(page.BillForm, page.BillForm.Resource, true);
            wrapper.AddCommandRow(commands);
        }
    }

    public class Wbp3013PreviewPage : BillPreviewPage<Wbp3013, AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public Wbp3013PreviewPage(Wbp3013 billForm) : base(billForm)
        {
        }

        protected override View GetPageHeaderBar()
        {
            // The preview and confirm pages use the same header title, and both header helpers
            // receive the form's PageBack.
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3013.領用詳情, BillForm.PageBack);
        }
        protected override View GetMasterView(Xamarin.Forms.StackLayout container)
        {
            // The master rows are K1mf003 then K1mf010, in the same order the confirm page uses.
            AddK1mf003Row(container);
            AddK1mf010Row(container);
            return container;
        }

        protected override Xamarin.Forms.StackLayout GetDetailSummerizeView(Xamarin.Forms.StackLayout container)
        {
            // The single summary row uses the 已領用 label, as the index cell does.
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3013.已領用));

            return container;
        }

        protected override bool IsDisplayByListView()
        {
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() => new Wbp3013PreviewListViewCell(this, BillForm, BillForm.Resource));
        }
    }

    public class Wbp3013PreviewListViewCell : BillPreviewListViewCell<Wbp3013, AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public Wbp3013PreviewListViewCell(IPageHelper page, Wbp3013 billForm, AppGetResourceOutputModel res) : base(page, billForm, res)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            var container = ViewHelper.GetItemRowContainer1();
            // Each line shows its K1dt002 name and the smaller K1dt003 text first. Unit price,
            // K1dt005 and K1dt101 follow on one row.
            ViewHelper.AddItemRow1(container
                , BillForm.Resource
                , "K1dt002"
                , TextColorType.TEXT
                , ViewFieldType.TEXT
            );

            ViewHelper.AddItemRow1Small(container
                , BillForm.Resource
                , "K1dt003"
                , TextColorType.UNACTIVE
                , ViewFieldType.TEXT
                , 1
            );
            ViewHelper.AddItemRowUnitPriceAndQuality(container
                , BillForm.Resource
                , "K1dt201"
                , "K1dt005"
                , "K1dt101");
            var underItemTotalRow = new StackLayout();
            underItemTotalRow.StyleDetailRowView1();
            underItemTotalRow.HorizontalOptions = LayoutOptions.End;

            container.Children.Add(underItemTotalRow);


            // The image rows are added last and wrap the container built above into the outer
            // wrapper.
            ViewHelper.AddItemImageRows1(wrapper, container, CurrentPage);

        }
    }

    public class Wbp3013CartPage : BillCartPage<Wbp3013, AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public Wbp3013CartPage(Wbp3013 billForm) : base(billForm)
        {
        }
        public Wbp3013CartPage(Wbp3013 billForm, string taskName, object taskData) : base(billForm, taskName, taskData)
        {
        }
        protected override DataTemplate GetDataTemplate()
        {
            // The factory runs per cell, so each detail cell calls GetQualityOptions and gets its
            // own options instance.
            return new DataTemplate(() => new Wbp3013CartDetailViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions()));
        }

        protected override DataTemplate GetCheckoutDataTemplate()
        {
            // Checkout cells follow the same pattern as detail cells, with their own options per
            // cell.
            return new DataTemplate(() => new Wbp3013CartCheckoutViewCell(this, BillForm, BillForm.Resource, BillForm.GetQualityOptions()));
        }
    }

    public class Wbp3013ConfirmPage : BillConfirmPage<Wbp3013, AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        /// <summary>
        /// The confirm page mirrors the preview page: same header, master rows, summary and list
        /// display.
        /// </summary>
        public Wbp3013ConfirmPage(Wbp3013 billForm) : base(billForm)
        {
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3013.領用詳情, BillForm.PageBack);
        }

        protected override View GetMasterView(Xamarin.Forms.StackLayout container)
        {
            AddK1mf003Row(container);
            AddK1mf010Row(container);
            return container;
        }

        protected override Xamarin.Forms.StackLayout GetDetailSummerizeView(Xamarin.Forms.StackLayout container)
        {
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3013.已領用));

            return container;
        }

        protected override bool IsDisplayByListView()
        {
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            // The confirm page reuses the preview cell, so confirmed lines look exactly like
            // previewed ones.
            return new DataTemplate(() => new Wbp3013PreviewListViewCell(this, BillForm, BillForm.Resource));
        }
    }


}
