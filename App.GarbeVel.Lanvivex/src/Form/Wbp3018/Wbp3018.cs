/*
 * Keeps a Wbp3018 bill's Wbik1dt rows and checkout list consistent. The rules match Wbp3013, but
 * the resource type is Wbp3018AppGetResourceOutputModel and different codes go to the base form.
 * GetQualityOptions wires quantity editing: K1dt101 holds the quantity, K1dt301 the base value,
 * and each change recomputes K1dt202 and refreshes checkout. IsAddToCart, which requires a
 * positive K1dt101, decides which rows CheckRemoveFromCheckoutList drops. ClearCart zeroes every
 * listed row before emptying the list.
 */
using System.Collections.Generic;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3018;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Form.Wbp3018
{
    public class Wbp3018 : Lanvivex.ViewModels.BillForm<
        Wbp3018AppGetResourceOutputModel,
        Winton.Lanvivex.Service.Model.Wbik1mf, Winton.Lanvivex.Service.Model.Wbik1dt,
        Winton.Lanvivex.Service.Pcl.BillInputModel,
        Winton.Lanvivex.Service.Pcl.BillOutputModel,
        Winton.Lanvivex.Service.Pcl.BillOnePageModel>
    {
        public Wbp3018(IPageHelper pageRef, MenuModel menuModel)
            : base(pageRef, menuModel, "Wbw3018", "App2/Wbp3018")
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
                // Null price or quantity counts as zero, so a row with no K1dt201 gets an amount
                // of 0. A price of 8 with quantity 4 gives 32 before Lpdt043Round.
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
            // The reset works over a separate snapshot of CheckoutItems. Zeroing K1dt101 makes
            // each row fail IsAddToCart before the list is cleared.
            var itemTemp = new List<Wbik1dt>();
            foreach (var item in this.CheckoutItems)
            {
                itemTemp.Add(item);
            }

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
