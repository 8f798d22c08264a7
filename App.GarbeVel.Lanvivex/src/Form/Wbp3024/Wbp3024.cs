/*
 * Configures a bill form for Wbw3024Wbik1dt rows with two quantity editors, one on K1dt101 and one
 * on K1dt110, plus cart membership and cart clearing. Editing K1dt101 recomputes K1dt110 through
 * UnitHelper.TransformUnit, then sets K1dt202 to K1dt201 × K1dt110 rounded by Lpdt043Round.
 * Editing K1dt110 recomputes only K1dt202. Both edits end with RefreshCheckOut. IsAddToCart
 * decides whether a row stays in CheckoutItems. The four converters build unit labels from the
 * row's K1dt005/K1dt011 fields for bindings.
 */
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.ViewModels;
using System;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3024;
using Xamarin.Forms;
using static App.GarbeVel.Lanvivex.LanvivexTranslate;

namespace App.GarbeVel.Lanvivex.Form.Wbp3024
{
    public class Wbp3024 : BillForm<Wbp3024AppGetResourceOutputModel, Wbik1mf, Wbw3024Wbik1dt, Wbp3024InputModel, Wbw3024OutputModel, BillOnePageModel>
    {
        public Wbp3024(IPageHelper pageRef, MenuModel menuModel) : base(pageRef, menuModel, "Wbw3024", "App2/Wbp3024")
        {
        }

        public override BillFormPageSetting GetPageSetting()
        {
            var setting = base.GetPageSetting();
            setting.IsCheckoutListClickToScrollAndClose = true;
            return setting;
        }

        public override QualityViewOptions GetQualityOptions()
        {
            // Editor for K1dt101 with a minimum of 0 and no maximum. A row counts as addable only
            // when K1dt101.IsGreaterThanZero() holds.
            var options = new QualityViewOptions
            {
                Field = "K1dt101",

                IsAddToCart = (i) => !(i.K1dt101.IsEqualToZero() && i.K1dt110.IsEqualToZero() && i.K1dt102.IsEqualToZero())
                    && i.K1dt101.IsGreaterThanZero(),

                GetQuality = i => i.K1dt101,

                GetMaxValue = (i) => null,

                GetMinValue = (i) => (decimal?)0,
            };

            // K1dt110 must be recomputed before K1dt202, because K1dt202 reads the new K1dt110.
            // Nulls count as zero. For example, K1dt201 = 2.5 and K1dt110 = 4 give
            // Lpdt043Round(10).
            options.SetQuality += (s, e) =>
            {
                e.Item.K1dt101 = e.Quality;
                e.Item.K1dt110 = UnitHelper.TransformUnit(BillData.Units, e.Item.K1dt001, e.Item.K1dt005d, e.Item.K1dt011d, e.Quality, Resource.PrecisionSetting.Lpdt036);
                e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero().Value * e.Item.K1dt110.NullToZero().Value);
                RefreshCheckOut();
            };

            return options;
        }

        public QualityViewOptions GetPriceQualityOptions()
        {
            // When K1dt011d equals K1dt005d, the editor shows K1dt101 and is disabled. The maximum
            // is capped at K1dt101 when K1dt011d is blank or equal to K1dt005d; otherwise there is
            // no cap.
            var options = new QualityViewOptions
            {
                Field = "K1dt110",

                IsAddToCart = (i) => !(i.K1dt101.IsEqualToZero() && i.K1dt110.IsEqualToZero())
                    && i.K1dt110.NullToZero() > 0,

                GetQuality = (i) => i.K1dt011d == i.K1dt005d ? i.K1dt101 : i.K1dt110,

                GetMaxValue = (i) => i.K1dt011d.IsNullOrTrimEmpty() || i.K1dt011d == i.K1dt005d ? i.K1dt101 : null,

                GetMinValue = (i) => (decimal?)0,

                ToggleDisabled = i => i.K1dt011d == i.K1dt005d,
            };

            // K1dt101 is left untouched here; only K1dt110 and the K1dt202 derived from it change.
            options.SetQuality += (s, e) =>
            {
                e.Item.K1dt110 = e.Quality;
                e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero().Value * e.Quality.NullToZero().Value);
                RefreshCheckOut();
            };

            return options;
        }

        public override void CheckRemoveFromCheckoutList(Wbw3024Wbik1dt item)
        {
            // Only rows that no longer pass IsAddToCart are removed; other rows stay.
            if (!IsAddToCart(item))
            {
                CheckoutItems.Remove(item);
            }
        }

        /// <summary>
        /// A row qualifies when K1dt101 or K1dt110 is positive, with null read as zero. K1dt101 = 0
        /// and K1dt110 = 3 give true, while K1dt101 = -1 and K1dt110 = null give false.
        /// </summary>
        public override bool IsAddToCart(Wbw3024Wbik1dt item)
        {
            if (item.K1dt101.IsEqualToZero() && item.K1dt110.IsEqualToZero())
            {
                return false;
            }

            if (!(item.K1dt101.NullToZero() > 0) && !(item.K1dt110.NullToZero() > 0))
            {
                return false;
            }

            return true;
        }

        public override void ClearCart()
        {
            // The rows are zeroed from a snapshot, so the loop does not depend on CheckoutItems if
            // that collection changes while they are reset.
            var temp = new System.Collections.Generic.List<Wbw3024Wbik1dt>();

            foreach (var item in CheckoutItems)
            {
                temp.Add(item);
            }

            foreach (var item in temp)
            {
                item.K1dt101 = 0;
                item.K1dt110 = 0;
                item.K1dt202 = 0;
            }

            // Cleared only after every row that was in the cart has been zeroed, then the checkout
            // totals are refreshed.
            CheckoutItems.Clear();
            RefreshCheckOut();
        }
    }

    public class K1dt101Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value that is not an IBillWbik1dt, including null, yields an empty string.
            var item = value as IBillWbik1dt;
            return item != null ? string.Format(LanvivexTranslate.Wbp3024.計數 + "({0}):", item.K1dt005) : "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Every converter here is one-way; converting back throws.
            throw new NotImplementedException();
        }
    }

    public class K1dt110Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var item = value as IBillWbik1dt;
            // Falls back to K1dt005 when K1dt011 is null.
            return item != null ? string.Format(LanvivexTranslate.Wbp3024.計價 + "({0}):", item.K1dt011 ?? item.K1dt005) : "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class K1dt101WithValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var item = value as IBillWbik1dt;
            return item != null ? string.Format(LanvivexTranslate.Wbp3024.計數 + "({0}):{1}", item.K1dt005, item.K1dt101) : "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class K1dt110WithValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var item = value as IBillWbik1dt;
            // K1dt011 is used as is with no fallback, so when it is null the parentheses are left
            // empty.
            return item != null ? string.Format(LanvivexTranslate.Wbp3024.計價 + "({0}):{1}", item.K1dt011, item.K1dt110) : "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
