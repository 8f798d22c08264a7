/*
 * Manages the Wbik1dt detail rows of a bill form and keeps its checkout list in step with each
 * row's K1dt101 quantity. GetQualityOptions builds the options that the cart cells receive. It
 * reads the quantity from K1dt101 and the base value from K1dt301. Its SetQuality handler writes
 * the new quantity, recomputes the K1dt202 amount and refreshes checkout. A row counts as in the
 * cart only while K1dt101 is above zero, and CheckRemoveFromCheckoutList and ClearCart both rely
 * on that test.
 */
using System.Collections.Generic;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;

namespace App.GarbeVel.Lanvivex.Form.Wbp3013
{
    public class Wbp3013 : Lanvivex.ViewModels.BillForm<
        AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt,
        Winton.Lanvivex.Service.Pcl.BillInputModel,
        Winton.Lanvivex.Service.Pcl.BillOutputModel,
        Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3013(IPageHelper pageRef, MenuModel menuModel)
            : base(pageRef, menuModel, "Wbp3013", "App2/Wbp3013")
        {
        }

        public override Function.Views.QualityViewOptions GetQualityOptions()
        {
            var opt = new Function.Views.QualityViewOptions
            {
                Field = nameof(Wbik1dt.K1dt101),
                GetMaxValue = (i) =>
                {
                    return null;
                },
                GetMinValue = (i) =>
                {
                    return 0;
                },
                GetQualityBase = (item) => item.K1dt301,
                GetQuality = (item) => item.K1dt101,
                IsAddToCart = (item) => this.IsAddToCart(item as Wbik1dt),
            };
            opt.SetQuality += (s, e) =>
            {
                e.Item.K1dt101 = e.Quality;
                // K1dt202 is the unit price K1dt201 times the quantity, with null read as zero,
                // rounded by the precision setting. For example, 12.5 × 3 gives 37.5 before
                // rounding.
                e.Item.K1dt202 = this.Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero() * e.Quality.NullToZero());
                this.RefreshCheckOut();

            };

            return opt;
        }


        public override void CheckRemoveFromCheckoutList(Wbik1dt item)
        {
            if (!this.IsAddToCart(item))
            {
                this.CheckoutItems.Remove(item);
            }
        }

        public override bool IsAddToCart(Wbik1dt item)
        {
            return item.K1dt101.IsGreaterThanZero();
        }

        public override void ClearCart()
        {
            var itemTemp = new List<Wbik1dt>();
            foreach (var item in this.CheckoutItems)
            {
                itemTemp.Add(item);
            }

            // The quantity and amount are zeroed first, so every cleared row fails IsAddToCart
            // before CheckoutItems is emptied and checkout is refreshed.
            foreach (var item in itemTemp)
            {
                item.K1dt101 = 0;
                item.K1dt202 = 0;
            }
            this.CheckoutItems.Clear();
            this.RefreshCheckOut();
        }
    }
}
