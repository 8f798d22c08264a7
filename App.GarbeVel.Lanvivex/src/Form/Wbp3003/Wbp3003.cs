/*
 * Runs a bill form whose detail lines are Wbik1dt items. A line is in the cart when its K1dt401
 * flag is true. Its total K1dt101 is either entered directly or rebuilt from three per-unit
 * counts: K1dt011n, K1dt012n and K1dt013n. Every quality editor's SetQuality handler writes the
 * entered value, sets K1dt401, recomputes K1dt101 and K1dt202, then calls RefreshCheckOut so the
 * checkout follows the edit. The visibility methods decide for each line whether the total editor
 * or the unit editors are shown, and Wbp3003CartCheckoutViewCell reads them. ClearCart and
 * CheckRemoveFromCheckoutList keep CheckoutItems in step with K1dt401.
 */
using System.Collections.Generic;
using Winton.Core.App;
using Winton.Core;
using Xamarin.Forms;
using App.GarbeVel.Lanvivex.Function.Views;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3003;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Model;
using Winton.Apos.Service.Pcl.Function;
using App.GarbeVel.Lanvivex.ViewModels;
using App.GarbeVel.Lanvivex.Function.BillListViewCell;

namespace App.GarbeVel.Lanvivex.Form.Wbp3003
{
    public class Wbp3003 : BillForm<Wbp3003AppGetResourceOutputModel, Wbik1mf, Wbik1dt, BillInputModel, BillOutputModel, BillOnePageModel>
    {
        #region 初始化

        /// <summary>
        /// The two strings are handed unchanged to the BillForm base constructor; the class
        /// declares no fields of its own.
        /// </summary>
        public Wbp3003(IPageHelper pageRef, MenuModel menuModel)
            : base(pageRef, menuModel, "Wbw3003", "App2/Wbp3003")
        {
        }

        /// <summary>
        /// Returns a new settings object on every call, with the checkout list on, the
        /// amount-on-checkout-bar flag off and the click-to-scroll-and-close flag on.
        /// </summary>
        public override BillFormPageSetting GetPageSetting()
        {
            var settings = new BillFormPageSetting();
            settings.IsDisplayCheckoutList = true;
            settings.IsDisplayAmountOnChechoutBar = false;
            settings.IsCheckoutListClickToScrollAndClose = true;
            return settings;
        }

        /// <summary>
        /// Options for entering the total K1dt101 directly; for every item GetMaxValue yields null
        /// and GetMinValue yields 0.
        /// </summary>
        public override QualityViewOptions GetQualityOptions()
        {
            var options = new QualityViewOptions();
            options.Field = "K1dt101";

            // 设置 某个 Item ，最大值 函数
            options.GetMaxValue = (item) => default(decimal?);
            // 设置 某个 Item ，最小值 函数
            options.GetMinValue = (item) => default(decimal);
            // 设置 某个 Item ，数量值 函数
            options.GetQuality = (item) => item.K1dt101;
            options.IsAddToCart = item =>
            {
                return IsAddToCart(item as Wbik1dt);
            };
            // Whatever value arrives, the line gets K1dt401 set, so IsAddToCart turns true.
            // K1dt202 is then K1dt101 times K1dt201, with nulls read as 0, rounded by
            // Lpdt043Round; for example 3 and 2.5 give Lpdt043Round(7.5).
            options.SetQuality += (s, e) =>
            {
                // 设置数量值，当数量大于0时，自动加入购物车
                e.Item.K1dt101 = e.Quality;
                if (e.Item.K1dt401.IsFalsy())
                {
                    e.Item.K1dt401 = true;
                }
                e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt101.NullToZero() * e.Item.K1dt201.NullToZero());
                RefreshCheckOut();
            };

            // K1dt401 is the only field named for watching, and it is the same field IsAddToCart
            // reads.
            options.WatchingFields = new List<string>() { Wbik1dt.Field.K1dt401 };

            return options;
        }
        #endregion

        /// <summary>
        /// Drops the line from CheckoutItems only when K1dt401 is no longer true; lines still
        /// flagged stay listed.
        /// </summary>
        public override void CheckRemoveFromCheckoutList(Wbik1dt item)
        {
            if (!IsAddToCart(item))
            {
                CheckoutItems.Remove(item);
            }
        }

        /// <summary>
        /// Cart membership rests only on K1dt401 being true; K1dt101 and the unit counts play no
        /// part.
        /// </summary>
        public override bool IsAddToCart(Wbik1dt item)
        {
            return item.K1dt401.IsTrue();
        }

        /// <summary>
        /// Resets every listed line to unflagged, with a zero total, zero K1dt202 and zero unit
        /// counts, then empties CheckoutItems and refreshes the checkout once.
        /// </summary>
        public override void ClearCart()
        {
            // 只能clone 一个列表，然后遍历这个新的clone列表
            var checkoutItems = new List<Wbik1dt>();
            // The snapshot is taken before any K1dt401 is cleared, so changes to CheckoutItems
            // while lines are reset cannot disturb this enumeration.
            foreach (var item in CheckoutItems)
            {
                checkoutItems.Add(item);
            }

            foreach (var item in checkoutItems)
            {
                item.K1dt401 = false;
                item.K1dt101 = 0;
                item.K1dt202 = 0;

                // 分单位数量录入的情况
                item.K1dt011n = 0;
                item.K1dt012n = 0;
                item.K1dt013n = 0;
            }

            // Clearing comes after the reset loop, so every previously listed line is zeroed
            // first, and RefreshCheckOut then runs against an empty CheckoutItems.
            CheckoutItems.Clear();
            RefreshCheckOut();
        }

        // 根据 resource 判断是否是 录入分单位数量的方式进行录入数量
        // 根据分单位数量 写数量的 方式
        private bool IsQualityMaintainByUnits()
        {
            // Unit entry is on when the resource marks any one of the nine fields visible: the d,
            // n and plain K1dt011 to K1dt013 fields. It is off only when all nine are hidden.
            var l1 = Resource.IsVisible(Wbik1dt.Field.K1dt011d);
            var m1 = Resource.IsVisible(Wbik1dt.Field.K1dt012d);
            var s1 = Resource.IsVisible(Wbik1dt.Field.K1dt013d);

            var l2 = Resource.IsVisible(Wbik1dt.Field.K1dt011n);
            var m2 = Resource.IsVisible(Wbik1dt.Field.K1dt012n);
            var s2 = Resource.IsVisible(Wbik1dt.Field.K1dt013n);

            var l3 = Resource.IsVisible(Wbik1dt.Field.K1dt011);
            var m3 = Resource.IsVisible(Wbik1dt.Field.K1dt012);
            var s3 = Resource.IsVisible(Wbik1dt.Field.K1dt013);

            return l1 || m1 || s1 || l2 || m2 || s2 || l3 || m3 || s3;
        }

        private bool IsAllUnitsEmpty(Wbik1dt item)
        {
            // True only when all three of K1dt011d, K1dt012d and K1dt013d are null or blank, so
            // the line has no unit to enter by.
            return item.K1dt011d.IsNullOrTrimEmpty() && item.K1dt012d.IsNullOrTrimEmpty() && item.K1dt013d.IsNullOrTrimEmpty();
        }

        public bool IsTotalQualityVisible(Wbik1dt item)
        {
            // A null item shows nothing. Otherwise the total editor shows when unit entry is off
            // for the form, or when this line has no unit codes at all.
            return item != null && (!IsQualityMaintainByUnits() || IsAllUnitsEmpty(item));
        }

        public bool IsLUnitVisible(Wbik1dt item)
        {
            // Shown only when the line has a K1dt011d value and the total editor is hidden, so for
            // a non-null line the total and a unit editor never show together. The M and S checks
            // below follow the same rule with K1dt012d and K1dt013d.
            return item != null && item.K1dt011d.IsNotNullAndTrimEmpty() && !IsTotalQualityVisible(item);
        }

        public bool IsMUnitVisible(Wbik1dt item)
        {
            return item != null && item.K1dt012d.IsNotNullAndTrimEmpty() && !IsTotalQualityVisible(item);
        }

        public bool IsSUnitVisible(Wbik1dt item)
        {
            return item != null && item.K1dt013d.IsNotNullAndTrimEmpty() && !IsTotalQualityVisible(item);
        }

        /// <summary>
        /// Options for the L count K1dt011n; apart from the field, the limits and cart check match
        /// GetQualityOptions: null max and 0 min.
        /// </summary>
        public QualityViewOptions GetLQualityViewOptions()
        {
            var options = new QualityViewOptions();
            options.Field = "K1dt011n";

            // 设置 某个 Item ，最大值 函数
            options.GetMaxValue = (item) => default(decimal?);
            // 设置 某个 Item ，最小值 函数
            options.GetMinValue = (item) => default(decimal);
            // 设置 某个 Item ，数量值 函数
            options.GetQuality = (item) => item.K1dt011n;
            options.IsAddToCart = item =>
            {
                return IsAddToCart(item as Wbik1dt);
            };
            // Unlike the total editor, this handler does not take the entered value as the total;
            // CalculateTotalQuality rebuilds K1dt101 and K1dt202 from all three counts.
            options.SetQuality += (s, e) =>
            {
                // 设置数量值，当数量大于0时，自动加入购物车
                e.Item.K1dt011n = e.Quality;
                if (e.Item.K1dt401.IsFalsy())
                {
                    e.Item.K1dt401 = true;
                }

                CalculateTotalQuality(e.Item);
                RefreshCheckOut();
            };

            options.WatchingFields = new List<string>() { Wbik1dt.Field.K1dt401 };

            return options;
        }

        /// <summary>
        /// Same as GetLQualityViewOptions but bound to the M count K1dt012n.
        /// </summary>
        public QualityViewOptions GetMQualityViewOptions()
        {
            var options = new QualityViewOptions();
            options.Field = "K1dt012n";

            // 设置 某个 Item ，最大值 函数
            options.GetMaxValue = (item) => default(decimal?);
            // 设置 某个 Item ，最小值 函数
            options.GetMinValue = (item) => default(decimal);
            // 设置 某个 Item ，数量值 函数
            options.GetQuality = (item) => item.K1dt012n;
            options.IsAddToCart = item =>
            {
                return IsAddToCart(item as Wbik1dt);
            };
            options.SetQuality += (s, e) =>
            {
                // 设置数量值，当数量大于0时，自动加入购物车
                e.Item.K1dt012n = e.Quality;
                if (e.Item.K1dt401.IsFalsy())
                {
                    e.Item.K1dt401 = true;
                }

                CalculateTotalQuality(e.Item);
                RefreshCheckOut();
            };

            options.WatchingFields = new List<string>() { Wbik1dt.Field.K1dt401 };

            return options;
        }

        /// <summary>
        /// Same as GetLQualityViewOptions but bound to the S count K1dt013n.
        /// </summary>
        public QualityViewOptions GetSQualityViewOptions()
        {
            var options = new QualityViewOptions();
            options.Field = "K1dt013n";

            // 设置 某个 Item ，最大值 函数
            options.GetMaxValue = (item) => default(decimal?);
            // 设置 某个 Item ，最小值 函数
            options.GetMinValue = (item) => default(decimal);
            // 设置 某个 Item ，数量值 函数
            options.GetQuality = (item) => item.K1dt013n;
            options.IsAddToCart = item =>
            {
                return IsAddToCart(item as Wbik1dt);
            };
            options.SetQuality += (s, e) =>
            {
                // 设置数量值，当数量大于0时，自动加入购物车
                e.Item.K1dt013n = e.Quality;
                if (e.Item.K1dt401.IsFalsy())
                {
                    e.Item.K1dt401 = true;
                }

                CalculateTotalQuality(e.Item);
                RefreshCheckOut();
            };

            options.WatchingFields = new List<string>() { Wbik1dt.Field.K1dt401 };

            return options;
        }

        /// <summary>
        /// Rebuilds the total from scratch on every call. A unit counts only when its code has a
        /// value and its count is above zero. Each such count is converted by
        /// UnitHelper.TransformUnit against BillData.Units, using K1dt001, K1dt005d and the Lpdt036
        /// precision.
        /// </summary>
        private void CalculateTotalQuality(IBillWbik1dt item)
        {
            // Starting at 0 means that when no count is above zero, K1dt101 ends as 0 rather than
            // null.
            decimal? real = 0;

            if (item.K1dt011d.HasValue() && item.K1dt011n.IsGreaterThanZero())
            {
                var l = UnitHelper.TransformUnit<Wbiitut>(BillData.Units, item.K1dt001, item.K1dt011d,
                    item.K1dt005d,
                    item.K1dt011n, Resource.PrecisionSetting.Lpdt036);

                real = real + l;
            }

            if (item.K1dt012d.HasValue() && item.K1dt012n.IsGreaterThanZero())
            {
                var m = UnitHelper.TransformUnit<Wbiitut>(BillData.Units, item.K1dt001, item.K1dt012d,
                    item.K1dt005d,
                    item.K1dt012n, Resource.PrecisionSetting.Lpdt036);

                real = real + m;
            }

            if (item.K1dt013d.HasValue() && item.K1dt013n.IsGreaterThanZero())
            {
                var s = UnitHelper.TransformUnit<Wbiitut>(BillData.Units, item.K1dt001, item.K1dt013d,
                    item.K1dt005d,
                    item.K1dt013n, Resource.PrecisionSetting.Lpdt036);

                real = real + s;
            }

            // For example, if the L count converts to 24, the M count is 0 and the S count
            // converts to 3, K1dt101 becomes 27 and K1dt202 becomes Lpdt043Round(27 × K1dt201).
            item.K1dt101 = real;
            item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(item.K1dt101.NullToZero() * item.K1dt201.NullToZero());
        }

    }

}
