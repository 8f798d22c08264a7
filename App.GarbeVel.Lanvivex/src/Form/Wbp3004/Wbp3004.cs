/*
 * Wbp3004 is the bill form for this screen, and it drives the edits made in its cart cells. It
 * builds two sets of quality-view options. One edits K1dt101, converts it into K1dt110 with
 * UnitHelper.TransformUnit, and recomputes K1dt202. The other edits K1dt110 directly and also
 * recomputes K1dt202. After every edit the checkout totals are refreshed and the total is copied
 * into the master record's K1mf304. IsAddToCart decides which items stay in CheckoutItems.
 * ClearCart zeroes the edited fields of every item in the cart.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.ViewModels;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3004;

namespace App.GarbeVel.Lanvivex.Form.Wbp3004
{
  public class Wbp3004 : BillForm<Wbp3004AppGetResourceOutputModel, Wbik1mf, Wbw3004Wbik1dt, BillInputModel<Wbw3004Wbik1dt>, BillOutputModel<Wbik1mf, Wbw3004Wbik1dt>, BillOnePageModel>
  {
    public Wbp3004(IPageHelper pageRef, MenuModel menuModel) : base(pageRef, menuModel, "Wbw3004", "App2/Wbp3004") { }

    /// <summary>
    /// Options for the second quality view in the cart detail cell, which edits K1dt110 rather than
    /// K1dt101.
    /// </summary>
    public QualityViewOptions GetPriceQualityOptions()
    {
      var options = new QualityViewOptions()
      {
        Field = "K1dt110",
        IsAddToCart = ((IBillWbik1dt i) => IsAddToCart((Wbw3004Wbik1dt) i)),
        GetQuality = ((IBillWbik1dt i) => i.K1dt110),
        GetMaxValue = ((IBillWbik1dt i) =>
        {
          // When the over-count control is off, null means there is no upper limit.
          if (Resource.IsOverCountCtrlEnabled.IsFalse())
            return null;
          // The cap is K1dt101 only when K1dt011d is empty or equal to K1dt005d. For example,
          // K1dt101 = 12 with equal codes limits K1dt110 to 12, while differing codes leave it
          // unlimited.
          if (i.K1dt011d.IsNullOrTrimEmpty() || i.K1dt011d == i.K1dt005d)
            return i.K1dt101;
          return null;
        }),
        GetMinValue = ((IBillWbik1dt i) => 0M),
        ToggleDisabled = ((IBillWbik1dt i) => i.K1dt005d == i.K1dt011d)
      };
      options.SetQuality += ((sender, e) =>
      {
        // K1dt202 is always recomputed from the rounded K1dt110 and the current K1dt201, with a
        // null value treated as zero.
        e.Item.K1dt110 = Resource.PrecisionSetting.Lpdt036Round(e.Quality);
        e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero() * e.Item.K1dt110.NullToZero());
        RefreshCheckOut();
      });
      return options;
    }

    /// <summary>
    /// Options for the main quality view, which edits K1dt101. Edits through these options also
    /// drive K1dt110 and K1dt202.
    /// </summary>
    public override QualityViewOptions GetQualityOptions()
    {
      var options = new QualityViewOptions()
      {
        Field = "K1dt101",
        IsAddToCart = ((IBillWbik1dt i) => IsAddToCart((Wbw3004Wbik1dt) i)),
        GetQuality = ((IBillWbik1dt i) => i.K1dt101),
        GetMaxValue = ((IBillWbik1dt i) =>
        {
          Wbw3004Wbik1dt wbw3004Wbik1dt = i as Wbw3004Wbik1dt;
          decimal? k1dt102;
          decimal num;
          decimal? nullable;
          // When K1dt402 is true and K1dt102 > 0, the maximum is K1dt102 × K1dt106 × 0.01. For
          // example, 50 × 110 × 0.01 gives 55. A null K1dt106 returns null, which means no cap.
          if (i.K1dt402.IsTrue())
          {
            k1dt102 = i.K1dt102.NullToZero();
            num = 0.0M;
            if (k1dt102.GetValueOrDefault() > num & k1dt102.HasValue)
            {
              k1dt102 = i.K1dt106;
              num = 0.01M;
              decimal? nullable1;
              if (!k1dt102.HasValue)
              {
                nullable = null;
                nullable1 = nullable;
              }
              else
                nullable1 = k1dt102.GetValueOrDefault() * num;
              k1dt102 = i.K1dt102;
              nullable = nullable1;
              if (!(k1dt102.HasValue & nullable.HasValue))
                return null;
              return k1dt102.GetValueOrDefault() * nullable.GetValueOrDefault();
            }
          }
          // Otherwise, when both K1mf109 and Item076 are true and K1dt102 is null or zero, the
          // maximum is pinned to 0. The same is true when K1dt402 is true but K1dt102 is not
          // positive.
          if (BillData.Master.K1mf109.IsTrue() && wbw3004Wbik1dt.Item076.IsTrue())
          {
            nullable = i.K1dt102.NullToZero();
            num = 0.0M;
            if (nullable.GetValueOrDefault() == num & nullable.HasValue)
            {
              num = 0.0M;
              return num;
            }
          }
          return null;
        }),
        GetMinValue = ((IBillWbik1dt i) => 0.0M),
        GetFontColor = ((IBillWbik1dt i) =>
        {
          decimal? k1dt101 = i.K1dt101;
          decimal? k1dt102 = i.K1dt102;
          // The text shows the ERROR colour whenever K1dt101 differs from K1dt102, including when
          // only one of them is null. When both are null, no colour is set.
          if (!(k1dt101.GetValueOrDefault() == k1dt102.GetValueOrDefault() & k1dt101.HasValue == k1dt102.HasValue))
            return TextColorType.ERROR;
          return null;
        })
      };
      options.SetQuality += ((sender, e) =>
      {
        // The order matters here: K1dt110 is derived from the rounded K1dt101 before K1dt202 is
        // computed from it.
        e.Item.K1dt101 = Resource.PrecisionSetting.Lpdt036Round(e.Quality);
        e.Item.K1dt110 = UnitHelper.TransformUnit(BillData.Units, e.Item.K1dt001, e.Item.K1dt005d, e.Item.K1dt011d, e.Item.K1dt101, Resource.PrecisionSetting.Lpdt036);
        e.Item.K1dt202 = Resource.PrecisionSetting.Lpdt043Round(e.Item.K1dt201.NullToZero() * e.Item.K1dt110.NullToZero());
        RefreshCheckOut();
      });
      return options;
    }

    /// <summary>
    /// Drops the item from CheckoutItems once IsAddToCart no longer accepts it. Items that still
    /// qualify stay.
    /// </summary>
    public override void CheckRemoveFromCheckoutList(Wbw3004Wbik1dt item)
    {
      if (IsAddToCart(item))
        return;
      CheckoutItems.Remove(item);
    }

    public override bool IsAddToCart(Wbw3004Wbik1dt i)
    {
      decimal? k1dt101 = i.K1dt101;
      decimal num = 0.0M;
      // An item whose K1dt101, K1dt110 and K1dt102 are all exactly 0 is never in the cart. A null
      // value does not count as 0 here.
      if (k1dt101.GetValueOrDefault() == num & k1dt101.HasValue)
      {
        k1dt101 = i.K1dt110;
        num = 0.0M;
        if (k1dt101.GetValueOrDefault() == num & k1dt101.HasValue)
        {
          k1dt101 = i.K1dt102;
          num = 0.0M;
          if (k1dt101.GetValueOrDefault() == num & k1dt101.HasValue)
            return false;
        }
      }
      // When K1mf008 is not true, the item needs K1dt101 > 0, with null treated as 0.
      if (!BillData.Master.K1mf008.IsTrue())
      {
        k1dt101 = i.K1dt101.NullToZero();
        return k1dt101 > 0.0M;
      }
      // When K1mf008 is true, any non-null K1dt101 ≥ 0 qualifies. For example, K1dt101 = 0 with
      // K1dt102 = 10 returns true.
      if (!i.K1dt101.HasValue)
        return false;
      k1dt101 = i.K1dt101;
      num = 0.0M;
      return k1dt101.GetValueOrDefault() >= num & k1dt101.HasValue;
    }

    public override void ClearCart()
    {
      // The items are copied into a separate list first, so the loop that zeroes fields does not
      // enumerate CheckoutItems itself.
      var itemsToForEach = new List<Wbik1dt>();
      foreach (var item in CheckoutItems)
      {
        itemsToForEach.Add(item);
      }
      foreach (Wbik1dt item in itemsToForEach)
      {
        item.K1dt101 = 0.0M;
        item.K1dt110 = 0.0M;
        item.K1dt202 = 0.0M;
      }
      // The list is cleared only after every item has been zeroed, and then the totals are
      // recomputed.
      CheckoutItems.Clear();
      RefreshCheckOut();
    }

    public override void RefreshCheckOut()
    {
      // The base refresh runs first, so CheckOutModel.TotalAmount is current before it is copied
      // into K1mf304.
      base.RefreshCheckOut();
      BillData.Master.K1mf304 = CheckOutModel.TotalAmount;
    }
    protected override async Task<bool> OnSaveCustomUserResponse(UserResponse userResponse)
    {
      // Only the "outdated" flag is handled: its CustomData is shown as an alert and the form
      // closes. Every path returns true.
      switch (userResponse.ResponseFlag)
      {
          case "outdated":
            await Alert((string)userResponse.CustomData);
            await Close();
            return true;

      }
      return true;
    }
  }
}
