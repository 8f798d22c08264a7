/*
 * Specialises the generic bill framework for the Wbp3011 bill over Wbik1mf header and Wbik1dt line
 * models. The form's quality options let cart cells edit K1dt101, and each edit recomputes K1dt202
 * and refreshes checkout. The cart rule is K1dt101 above zero, and the cart cells use it to show
 * or hide their K1dt502 and K1dt503 rows. Preview handles the LanvivexTranslate.Wbp3011.核定 command
 * itself by posting to the Approve endpoint and keeping the returned bill; every other command
 * goes to the base form. The confirm page lists each line read-only through
 * Wbp3011ConfirmListViewCell.
 */
using App.GarbeVel.Lanvivex;
using Winton.Apos.Model;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using Winton.Apos.Service.Pcl;
using App.GarbeVel.Lanvivex.ViewModels;
using App.GarbeVel.Lanvivex;
using App.GarbeVel.Lanvivex.ViewModels;
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.Function.BillPage;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3011;

namespace App.GarbeVel.Lanvivex.Form.Wbp3011
{
    public class Wbp3011 : BillForm<
            Wbp3011AppGetResourceOutputModel,
            Wbik1mf,
            Wbik1dt,
            BillInputModel,
            BillOutputModel,
            Wbp3011AppOnePageOutputModel
    >
    {
        /// <summary>
        /// The form code and API path are fixed strings passed to BillForm, so every Wbp3011
        /// instance shares them.
        /// </summary>
        public Wbp3011(IPageHelper pageRef, MenuModel menuModel) : base(pageRef, menuModel, "Wbw3011", "App2/Wbp3011")
        {
        }
        public override QualityViewOptions GetQualityOptions()
        {
            // Field is the column the quality view binds to; the delegates take K1dt103 as the
            // maximum, K1dt104 as the minimum and K1dt101 as the current value, all from the same
            // line.
            var ret = new QualityViewOptions { Field = "K1dt101" };
            ret.GetMaxValue = item => item.K1dt103;
            ret.GetMinValue = item => item.K1dt104;
            ret.GetQuality = item => item.K1dt101;
            // This reuses the form's own cart rule, so the quality view and CheckoutItems agree on
            // which lines count.
            ret.IsAddToCart = item => IsAddToCart(item as Wbik1dt);
            ret.SetQuality += (s, e) =>
            {
                e.Item.K1dt101 = e.Quality;
                // The line amount is recomputed from the new quality. For example, K1dt201 of 12.5
                // and quality 3 give 37.5, which then passes through the Lpdt043Round precision
                // setting. A null in either factor goes through NullToZero first.
                e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero() * e.Quality.NullToZero());
                // The refresh runs after both fields are written, so checkout totals see the new
                // amount.
                RefreshCheckOut();
            };
            return ret;

        }
        public override void CheckRemoveFromCheckoutList(Wbik1dt item)
        {
            // A line leaves CheckoutItems once its K1dt101 is no longer above zero, for example
            // after its quality is set to 0. Lines still above zero stay in the list.
            if (!IsAddToCart(item))
            {
                CheckoutItems.Remove(item);
            }
        }
        /// <summary>
        /// This is the single rule for cart membership. A K1dt101 of 0 means the line is out of the
        /// cart.
        /// </summary>
        public override bool IsAddToCart(Wbik1dt item) => item.K1dt101.IsGreaterThanZero();

        public override void ClearCart()
        {
            // The lines are snapshotted before the reset. Zeroing K1dt101 and K1dt202 makes each
            // line fail IsAddToCart, so the line models agree with the emptied CheckoutItems.
            var removeList = new List<Wbik1dt>();
            foreach (var item in this.CheckoutItems)
            {
                removeList.Add(item);
            }

            foreach (var item in removeList)
            {
                item.K1dt101 = 0;
                item.K1dt202 = 0;
            }

            // The list is cleared after the lines are reset, and totals are refreshed last so they
            // reflect both changes.
            CheckoutItems.Clear();
            RefreshCheckOut();
        }




        protected override async Task<System.ValueTuple<PostAsyncResult, BillOutputModel>> Preview(string k1mf100, string previewFromCommand="")
        {
            // Only the 核定 command takes this path. It posts the bill key K1mf100 to ApiRoot plus
            // "/Approve".
            if (previewFromCommand == LanvivexTranslate.Wbp3011.核定)
            {
                var url = $"{ApiRoot}/Approve";
                var post = new BillInputModel
                {
                    K1mf100 = k1mf100
                };
                var data = await Post<BillOutputModel>(url, post);
                // If the post does not allow continuing, the result goes back unchanged and
                // BillData keeps its previous bill.
                if (!data.Item1.IsContinue)
                {
                    return data;
                }
                // The approved bill replaces BillData only after a result that allows continuing.
                BillData = data.Item2;
                return data;
            }
            // Any other command uses the base preview behaviour.
            return await base.Preview(k1mf100, previewFromCommand);

        }
        public override List<TimelineEvent> GetPreviewTimelines()
        {
            // The four timeline entries are built from PreviewOnePageItem in this order. The last
            // one passes the 退回核定 status label, the item's OtherBillState and 40 to
            // GetOtherBillStatus.
            return
                new List<TimelineEvent>(){
                    TimelineService.GetNewOne(this.PreviewOnePageItem),
                    TimelineService.GetConfirmed(this.PreviewOnePageItem),
                    TimelineService.GetSendToErp(this.PreviewOnePageItem),
                    TimelineService.GetOtherBillStatus(
                        LanvivexTranslate.BillStatus.退回核定,
                        this.PreviewOnePageItem.OtherBillState,
                        40
                    )
                };
        }
    }


    public class Wbp3011CartPage : BillCartPage< Wbp3011
           , Wbp3011AppGetResourceOutputModel,
           Wbik1mf, Wbik1dt,
           BillInputModel, BillOutputModel,
           Wbp3011AppOnePageOutputModel>
    {
        public Wbp3011CartPage(Wbp3011 billForm) : base(billForm)
        {
        }
        public Wbp3011CartPage(Wbp3011 billForm,string taskName, object taskData) : base(billForm, taskName, taskData)
        {

        }
        protected override DataTemplate GetDataTemplate()
        {
            // The template factory runs once per cell, so each cell calls GetQualityOptions and
            // gets its own options object and SetQuality handler.
            return new DataTemplate(() => new Wbp3011CartDetailViewCell(
                this,
                this.BillForm,
                this.BillForm.Resource,
                this.BillForm.GetQualityOptions()
            ));
        }

        protected override DataTemplate GetCheckoutDataTemplate()
        {
            // Checkout cells are built the same way as detail cells, each with its own quality
            // options.
            return new DataTemplate(() => new Wbp3011CartCheckoutViewCell(
                          this,
                          this.BillForm,
                          this.BillForm.Resource,
                          this.BillForm.GetQualityOptions()
                      ));
        }


    }

    public class Wbp3011CartCheckoutViewCell : BillCartCheckoutViewCell<
        Wbp3011
          , Wbp3011AppGetResourceOutputModel,
        Wbik1mf, Wbik1dt,
        BillInputModel, BillOutputModel,
        Wbp3011AppOnePageOutputModel>
    {


        public Wbp3011CartCheckoutViewCell(IPageHelper page, Wbp3011 billForm,
            Wbp3011AppGetResourceOutputModel res, QualityViewOptions options)
            : base(page, billForm, res, options)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            // Each checkout row shows name, money and quality through the shared helper, using
            // this cell's quality options.
            ViewHelper.AddCheckoutRowNameMoneyQualityView(wrapper, this, this.CurrentPage, this.Resource, this.Options);

        }

    }

    public class Wbp3011CartDetailViewCell : BillCartDetailViewCell<
        Wbp3011
        , Wbp3011AppGetResourceOutputModel,
        Wbik1mf, Wbik1dt,
        BillInputModel, BillOutputModel,
        Wbp3011AppOnePageOutputModel>
    {
        /// <summary>
        /// These properties keep the reason and note rows after Render, so SetExtendVisible can
        /// toggle them later. Either one stays null if its helper returned no row.
        /// </summary>
        public  View k1dt502Row { get; set; }
        public View k1dt503Row { get; set; }

        public Wbp3011CartDetailViewCell(IPageHelper page, Wbp3011 billForm,
                    Wbp3011AppGetResourceOutputModel res, QualityViewOptions options)
                    : base(page, billForm, res, options)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            // K1dt002 and the smaller K1dt003 text are stacked in one container before the image
            // rows wrap it.
            var container = ViewHelper.GetItemRowContainer1();
            ViewHelper.AddItemRow1(container
                , this.Resource
                , "K1dt002"
                , TextColorType.TEXT
                , ViewFieldType.TEXT
            );

            ViewHelper.AddItemRow1Small(container
                , this.Resource
                , "K1dt003"
                , TextColorType.UNACTIVE
                , ViewFieldType.TEXT
                , 1
            );


            ViewHelper.AddItemImageRows1(wrapper, container, this.CurrentPage);

            // The unit price and quality editor uses the options from the form, so edits here run
            // the form's SetQuality handler.
            ViewHelper.AddItemRowUnitPriceQualityView(wrapper, this, this.CurrentPage, this.Resource, this.Options);
            // The selector offers Resource.Reasons. A choice writes its text to K1dt502 and its
            // value to K1dt501 on the bound line. It returns false when the binding context is not
            // a Wbik1dt, and nothing is written in that case.
            this.k1dt502Row = ViewHelper.GetItemTapSelectorRow(
                    this.CurrentPage,
                    this.Resource,
                    "K1dt502",
                    "K1dt501",
                    this.Resource.Reasons,
                    (selected) => {
                        var item = this.BindingContext as Wbik1dt;
                        if (item == null) return false;
                        item.K1dt502 = selected.Text;
                        item.K1dt501 = selected.Value;
                        return true;
                    }
            );
            // A row is added to the layout only when the helper produced one.
            if (this.k1dt502Row != null)
            {
                wrapper.Children.Add(this.k1dt502Row);
            }
            // The editor reads K1dt503 from the bound line, showing an empty string when there is
            // none, and writes the edited text back. The setter returns false when no Wbik1dt is
            // bound.
            this.k1dt503Row = ViewHelper.GetItemTapEditorRow(
                this.CurrentPage,
                this.Resource,
                "K1dt503",
                () => {
                    var item = this.BindingContext as Wbik1dt;
                    if (item == null) return "";
                    return item.K1dt503;
                },
                k1dt503 =>
                {
                    var item = this.BindingContext as Wbik1dt;
                    if (item == null) return false;
                    item.K1dt503 = k1dt503;
                    return true;
                }
           );
            if (this.k1dt503Row != null)
            {
                wrapper.Children.Add(this.k1dt503Row);
            }

        }

        protected override bool SetExtendVisible(BillCartChangeBy changeBy, Wbik1dt item)
        {
            var changed = false;
            // Both extra rows are shown only for a bound line whose K1dt101 is above zero, so
            // lines outside the cart hide them.
            var visible = item != null && item.K1dt101.IsGreaterThanZero();
            // Visibility is set only when it differs from the target, and changed records whether
            // any row actually flipped, so the caller can tell a no-op apart.
            if (this.k1dt502Row != null
                && this.k1dt502Row.IsVisible != visible)
            {
                this.k1dt502Row.IsVisible = visible;
                changed = true;
            }
            if (this.k1dt503Row != null
                 && this.k1dt503Row.IsVisible != visible)
            {
                this.k1dt503Row.IsVisible = item != null && item.K1dt101.IsGreaterThanZero();
                changed = true;
            }
            return changed;
        }
    }

    /// <summary>
    /// This is the read-only confirmation view of a Wbp3011 bill, displayed as a list.
    /// </summary>
    public class Wbp3011ConfirmPage : BillConfirmPage<Wbp3011, Wbp3011AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, Wbp3011AppOnePageOutputModel>
    {
        public Wbp3011ConfirmPage(Wbp3011 billForm) : base(billForm)
        {

        }

        protected override bool IsDisplayByListView()
        {
            return true;
        }
        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() => new Wbp3011ConfirmListViewCell(this, BillForm, BillForm.Resource));
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3011.退回詳情, BillForm.PageBack);
        }

        protected override View GetMasterView(Xamarin.Forms.StackLayout container)
        {
            // The master section shows the K1mf003 and K1mf010 header rows in that order.
            AddK1mf003Row(container);
            AddK1mf010Row(container);

            return container;
        }

        protected override Xamarin.Forms.StackLayout GetDetailSummerizeView(Xamarin.Forms.StackLayout container)
        {
            // One summary row labelled 已退 is added under the detail lines.
            container.Children.Add(ViewHelper.GetSummerizeRow2(BillForm.Resource, LanvivexTranslate.Wbp3011.已退));

            return container;
        }

        protected override string GetAttachmentLabel()
        {
            return LanvivexTranslate.Wbp3011.退貨憑證;
        }
    }

    public class Wbp3011ConfirmListViewCell : BillPreviewListViewCell<
        Wbp3011
         , Wbp3011AppGetResourceOutputModel
        , Wbik1mf
        , Wbik1dt
        , BillInputModel
        , BillOutputModel
        , Wbp3011AppOnePageOutputModel
    >
    {
        public Wbp3011ConfirmListViewCell(IPageHelper page, Wbp3011 billForm, Wbp3011AppGetResourceOutputModel res) : base(page, billForm, res)
        {
        }

        protected override void Render(StackLayout wrapper)
        {
            var container = ViewHelper.GetItemRowContainer1();
            // Each line is read-only here: name, K1dt003, then unit price, K1dt005 and K1dt101
            // together on one row.
            ViewHelper.AddItemRow1(container
                , BillForm.Resource
                , "K1dt002"
                , TextColorType.TEXT
                , ViewFieldType.TEXT
            );

            ViewHelper.AddItemRow1(container
                , BillForm.Resource
                , "K1dt003"
                , TextColorType.UNACTIVE
                , ViewFieldType.TEXT);

            ViewHelper.AddItemRowUnitPriceAndQuality(container
                , BillForm.Resource
                , "K1dt201"
                , "K1dt005"
                , "K1dt101");


            // The K1dt502 and K1dt503 rows are added without the resource argument that the other
            // rows pass.
            ViewHelper.AddItemRow1(container, "K1dt502", TextColorType.UNACTIVE, ViewFieldType.TEXT);
            ViewHelper.AddItemRow1(container, "K1dt503", TextColorType.UNACTIVE, ViewFieldType.TEXT);

            ViewHelper.AddItemImageRows1(wrapper, container, CurrentPage);

        }
    }
}
