/*
 * Defines the bill form model behind the Wbp3002 pages. It supplies the per-line value options
 * used by the cart cells and keeps CheckoutItems in step with which detail lines have a K1dt101
 * above zero. It also resets every line when the cart is cleared. A value set through the options
 * writes K1dt101, recomputes K1dt202 from K1dt201 and then calls RefreshCheckOut, so derived
 * totals follow each edit.
 */
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Xamarin.Forms;
using System.Collections.Generic;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3002;
using App.GarbeVel.Lanvivex.Function.Views;

namespace App.GarbeVel.Lanvivex.Form.Wbp3002
{
    public class Wbp3002 : global::App.GarbeVel.Lanvivex.ViewModels.BillForm<
          Wbp3002AppGetResourceOutputModel,
          Winton.Lanvivex.Service.Model.Wbik1mf,
          Winton.Lanvivex.Service.Model.Wbik1dt,
          Winton.Lanvivex.Service.Pcl.BillInputModel,
          Winton.Lanvivex.Service.Pcl.BillOutputModel,
          Winton.Lanvivex.Service.Pcl.BillOnePageModel>
        {
        public Wbp3002(IPageHelper pageRef, Winton.Lanvivex.Service.Pcl.MenuModel menuModel)
            : base(pageRef, menuModel, "Wbw3002", "App2/Wbp3002")
        {
        }

        /// <summary>
        /// Builds a new options object on every call. The cart pages call this once for each cell
        /// they create, so each cell gets its own SetQuality handler.
        /// </summary>
        public override QualityViewOptions GetQualityOptions()
        {

            var result = new QualityViewOptions()
            {
                Field = nameof(Wbik1dt.K1dt101),
                GetMaxValue = (item) =>
                {
                    return item.K1dt103;
                },
                GetMinValue = (item) =>
                {
                    return item.K1dt104;
                },

                GetQuality = (item) =>
                {
                    return item.K1dt101;
                },
                IsAddToCart = (item) =>
                {
                    return IsAddToCart(item as Wbik1dt);
                }
            };
            result.SetQuality += delegate (object s, QualityViewSetQualityEventArgs e)
            {
                e.Item.K1dt101 = e.Quality;
                // K1dt202 is K1dt201 times the new value, with nulls read as zero, passed through
                // Lpdt043Round; for example, 2.5 and 4 give 10 before rounding.
                e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero() * e.Quality.NullToZero());
                RefreshCheckOut();
            };

            return result;
        }

        public override void CheckRemoveFromCheckoutList(Wbik1dt item)
        {
            // A line leaves CheckoutItems only when its K1dt101 is no longer above zero.
            if (!IsAddToCart(item))
                CheckoutItems.Remove(item);
        }

        public override bool IsAddToCart(Wbik1dt item)
        {
            return item.K1dt101.IsGreaterThanZero();
        }

        public override void ClearCart()
        {
            var list = new List<Wbik1dt>();
            // Works on a copy, so the zeroing loop does not enumerate CheckoutItems, which is
            // cleared once every line is reset.
            foreach (Wbik1dt item in CheckoutItems)
            {
                list.Add(item);
            }
            foreach (Wbik1dt item in list)
            {
                decimal zero = default(decimal);
                item.K1dt101 = zero;
                item.K1dt202 = zero;
            }

            CheckoutItems.Clear();
            RefreshCheckOut();
        }
    }
}
