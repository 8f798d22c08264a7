/*
 * Confirm page for the Wbp3001 bill form, showing its details as a list view of preview cells
 * under a header row with a back action. The master section has rows for K1mf003 and K1mf004, then
 * three selector rows that write a chosen contact window, phone and address into the master
 * record, then K1mf010. The detail list is the base checkout items followed by the form's checkout
 * promo items and then its free items. The command bar saves through OnSave and shows the form's
 * total amount.
 */
using App.GarbeVel.Lanvivex.Function.BillPage;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Winton.Apos.Service.Pcl;
using Winton.Core;
using Winton.Core.App;
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.Components;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;

using Winton.Lanvivex2.Service.Form.Bill3001;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001
{
    public class Wbp3001ConfirmPage : BillConfirmPage<Wbp3001, Wbp3001AppGetResourceOutputModel, Wbw3001Wbik1mf, Wbw3001Wbik1dt, Wbw3001InputModel, Wbw3001OutputModel, Wbp3001AppOnePageOutputModel>
    {
        public Wbp3001ConfirmPage(Wbp3001 billForm) : base(billForm)
        { }

        protected override bool IsDisplayByListView()
        {
            return true;
        }

        protected override DataTemplate GetDataTemplate()
        {
            return new DataTemplate(() =>
            {
                return new Wbp3001PreviewListViewCell(this, this.BillForm, this.BillForm.Resource);
            });
        }

        protected override View GetPageHeaderBar()
        {
            return ViewHelper.GetHeaderRow3(this, LanvivexTranslate.Wbp3001.叫貨詳情, BillForm.PageBack);
        }

        protected override View GetMasterView(StackLayout container)
        {
            AddK1mf003Row(container);
            // A K1mf004 change is forwarded to the form's OnK1mf004Changed and is always accepted
            // by returning true.
            AddK1mf004Row(container, () =>
            {
                BillForm.OnK1mf004Changed();
                return true;
            });
            // Each selector lists the form's recent values for its field. The chosen value is
            // passed through NullToStringEmpty and written to the matching master field.
            ViewHelper.AddEditableRowSelector1(container, this, this.BillForm.Resource
                , new EditableRowEntrySelector1Options
                {
                    Field = "K1mf113",
                    IsDisplayTitle = true,
                    SelectorOptions3 = BillForm.BillData.RecentContactWindows,
                    OnSelect3 = (s) =>
                    {
                        this.BillForm.BillData.Master.K1mf113 = s.NullToStringEmpty();
                        return true;
                    }
                }, ViewFieldType.STRING);
            ViewHelper.AddEditableRowSelector1(container, this, this.BillForm.Resource
                , new EditableRowEntrySelector1Options
                {
                    Field = "K1mf112",
                    IsDisplayTitle = true,
                    SelectorOptions3 = BillForm.BillData.RecentContactPhones,
                    OnSelect3 = (s) =>
                    {
                        this.BillForm.BillData.Master.K1mf112 = s.NullToStringEmpty();
                        return true;
                    }
                }, ViewFieldType.STRING);
            // The address row shows a placeholder instead of a title, unlike the two contact rows
            // above it.
            ViewHelper.AddEditableRowSelector1(container, this, this.BillForm.Resource
                , new EditableRowEntrySelector1Options
                {
                    Field = "K1mf104",
                    IsDisplayTitle = false,
                    IsDisplayPlaceholder = true,
                    SelectorOptions3 = BillForm.BillData.RecentAddresses,
                    OnSelect3 = (s) =>
                    {
                        this.BillForm.BillData.Master.K1mf104 = s.NullToStringEmpty();
                        return true;
                    }
                }, ViewFieldType.STRING);
            AddK1mf010Row(container);
            return container;
        }

        protected override ObservableCollection<Wbw3001Wbik1dt> GetCheckoutItems()
        {
            // The result is ordered as base items, then promo items, then free items. An empty or
            // missing promo or free list adds nothing.
            var ret = base.GetCheckoutItems();
            if (this.BillForm.CheckoutPromoItems.HasItem())
            {
                foreach (var item in this.BillForm.CheckoutPromoItems)
                {
                    ret.Add(item);
                }
            }
            if (this.BillForm.CheckoutFreeItems.HasItem())
            {
                foreach (var item in this.BillForm.CheckoutFreeItems)
                {
                    ret.Add(item);
                }
            }
            return ret;
        }

        protected override StackLayout GetDetailSummerizeView(StackLayout container)
        {
            // The summary row is built by the form with its first argument set to true, inside the
            // given container.
            return this.BillForm.CreateSummerizeRow(true, container);
        }


        protected override View GetPageCommandBar()
        {
            // The total amount view is created once, when the command bar is built.
            return ViewHelper.GetPageCommandBar1(
                this.BillForm.Resource,
                OnSave,
                this.BillForm.CreateTotalAmount());
        }

    }
}
