/*
 * Configures the Wbp3019 bill form's cart behaviour around one editable quantity per detail line.
 * GetQualityOptions builds the quantity view settings: the quantity is read from K1dt101, the base
 * from K1dt301, and the minimum is 0. Setting a quantity writes K1dt101, recomputes K1dt202 and
 * refreshes checkout. An item counts as in the cart only while K1dt101 is above zero, which
 * CheckRemoveFromCheckoutList and ClearCart both rely on to keep CheckoutItems consistent with the
 * item values.
 */
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.ViewModels;
using System.Collections.Generic;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3019;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Core;

namespace App.GarbeVel.Lanvivex.Form.Wbp3019
{
    public class Wbp3019 : BillForm
        <
            Wbp3019AppGetResourceOutputModel
            , Wbik1mf
            , Wbik1dt            
            , BillInputModel
            , BillOutputModel
            , BillOnePageModel
        >
    {
        public Wbp3019(IPageHelper pageRef, MenuModel menuModel) 
            : base(pageRef, menuModel, "Wbp3019", "App2/Wbp3019")
        {
        }

        public override QualityViewOptions GetQualityOptions()
        {
            QualityViewOptions options = new QualityViewOptions() { Field = "K1dt101" };
            // Returns null for every item, so no maximum quantity is supplied to the quantity
            // view.
            options.GetMaxValue = (IBillWbik1dt i) =>
            {
                return null;
            };
            options.GetMinValue = (IBillWbik1dt i) =>
            {
                return 0;
            };
            options.GetQualityBase = (item) =>
            {
                return item.K1dt301;
            };
            options.GetQuality = (item) =>
            {
                return item.K1dt101;
            };
            options.IsAddToCart = (item) =>
            {
                return IsAddToCart(item as Wbik1dt);
            };
            // Order matters: the quantity is stored first, then the line amount is derived from
            // it, and only then is checkout refreshed so totals see both values.
            options.SetQuality += (s, e) =>
            {
                e.Item.K1dt101 = e.Quality;
                // The line amount is unit value times quantity, each passed through NullToZero,
                // then rounded by Lpdt043Round; for example K1dt201 = 12.5 and quantity 3 gives
                // 37.5 before rounding.
                e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero() * e.Quality.NullToZero());
                RefreshCheckOut();
            };

            return options;
        }

        /// <summary>
        /// Called after a quantity change, so a line edited down to zero or null leaves
        /// CheckoutItems, while a positive line stays.
        /// </summary>
        public override void CheckRemoveFromCheckoutList(Wbik1dt item)
        {
            if (!IsAddToCart(item))
            {
                CheckoutItems.Remove(item);
            }
        }

        public override bool IsAddToCart(Wbik1dt item)
        {
            // A null or zero K1dt101 does not count, so only lines with a positive quantity are in
            // the cart.
            return item.K1dt101.IsGreaterThanZero();
        }

        public override void ClearCart()
        {
            // Works on a copy of CheckoutItems, so the reset loop below does not enumerate the
            // collection while item values change.
            List<Wbik1dt> items = new List<Wbik1dt>();
            foreach (Wbik1dt item in CheckoutItems)
            {
                items.Add(item);
            }
            foreach (Wbik1dt item in items)
            {
                item.K1dt101 = 0;
                item.K1dt202 = 0;
            }
            // The items are zeroed before the list is cleared, so no cleared item keeps a stale
            // quantity or amount.
            CheckoutItems.Clear();
            RefreshCheckOut();
        }
    }
}
