/*
 * Sets up a bill form whose detail rows carry an editable quality value in K1dt101. It builds the
 * quality-editor options that the cart cells use. When a value is set, it recomputes the row
 * amount and cart flag. It also decides which rows stay in CheckoutItems. Both the SetQuality
 * handler and ClearCart end with RefreshCheckOut, so the checkout view follows each change.
 */
using App.GarbeVel.Lanvivex.ViewModels;
using System.Collections.Generic;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;

namespace App.GarbeVel.Lanvivex.Form.Wbp3007
{
    public class Wbp3007 : BillForm<
        AppGetResourceOutputModel ,Wbik1mf, Wbik1dt, 
        BillInputModel, BillOutputModel, BillOnePageModel>
    {
        public Wbp3007(IPageHelper pageRef, MenuModel menuModel) : base(pageRef, menuModel, "Wbw3007", "App2/Wbp3007") { }

        public override QualityViewOptions GetQualityOptions()
        {

            // The editor allows no maximum and a minimum of 0. It shows K1dt301 as the base value
            // and edits K1dt101.
            var options = new QualityViewOptions
            {
                Field = "K1dt101",
                GetMaxValue = (item) => null,
                GetMinValue = (item) => 0,
                GetQualityBase = (item) => item.K1dt301,
                GetQuality = (item) => item.K1dt101,
                IsAddToCart = (item) => IsAddToCart(item as Wbik1dt)

            };
            
            // Writes the new value to K1dt101. K1dt202 becomes K1dt201 times the value, with null
            // read as zero, rounded by Lpdt043Round; for example, 2.5 × 4 gives 10. K1dt401
            // follows whether the value is above zero, and then the checkout is refreshed.
            options.SetQuality += (object s, QualityViewSetQualityEventArgs e) =>
            {
                e.Item.K1dt101 = e.Quality;
                e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round((e.Item.K1dt201).NullToZero() * (e.Quality).NullToZero());
                e.Item.K1dt401 = e.Quality.IsGreaterThanZero();
                RefreshCheckOut();
            };

            return options;
        }

        /// <summary>
        /// A row above zero in K1dt101 always counts as in the cart. At zero or null it counts only
        /// if K1dt401 is true. Because SetQuality sets K1dt401 from the same test, a row edited
        /// down to zero stops counting.
        /// </summary>
        public override bool IsAddToCart(Wbik1dt item)
        {
            if (!item.K1dt101.IsGreaterThanZero())
            {
                return (item.K1dt401 == true);
            }
            return true;

        }

        public override void ClearCart()
        {
            var tmpItems = new List<Wbik1dt>();
            foreach (var item in CheckoutItems)
            {
                tmpItems.Add(item);
            }

            // Each checkout row is reset to zero value, zero amount and not-in-cart before the
            // list is emptied, so IsAddToCart is false for it afterwards.
            foreach (Wbik1dt item in tmpItems)
            {
                item.K1dt101 = 0;
                item.K1dt202 = 0;
                item.K1dt401 = false;
            }



            CheckoutItems.Clear();
            RefreshCheckOut();
        }

        /// <summary>
        /// Removes the row from CheckoutItems only when IsAddToCart is false for it.
        /// </summary>
        public override void CheckRemoveFromCheckoutList(Wbik1dt item)
        {
            if (!IsAddToCart(item))
            {
                CheckoutItems.Remove(item);

            }
        }

    }
}
