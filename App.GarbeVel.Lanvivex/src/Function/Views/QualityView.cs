/*
 * Renders a quantity stepper for one list cell: a minus image, a tappable number that opens a
 * decimal input popup, and a plus image. QualityViewOptions supplies the behaviour through
 * delegates. Each read or write of the quantity goes through those delegates, and SetQuality
 * raises the options' handler rather than touching the item, so that handler owns the stored
 * value. Entered or stepped values are checked against the step from GetQualityBase and the bounds
 * from GetMinValue and GetMaxValue before they are passed on. OnBindingContextChanged moves the
 * PropertyChanged subscription to each newly bound item, so visibility and label colour follow
 * that item. A separate TimelineEvent class holds one timeline entry's text and flags.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Xamarin.Forms;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Model;

namespace App.GarbeVel.Lanvivex.Function.Views
{
    public class QualityView : ContentView
    {
        /// <summary>
        /// Decrease and Increase stay null when the options hide that button, which is why every
        /// image or visibility change checks them first.
        /// </summary>
        protected Image Decrease { get; set; }
        protected Image Increase { get; set; }
        protected Label QualityLabel { get; set; }
        /// <summary>
        /// Starts from Options.IsDisabled and is updated from ToggleDisabled on each bind, but only
        /// images and label colour follow that update; the handlers check ToggleDisabled again when
        /// they run.
        /// </summary>
        protected bool IsDisabled { get; set; }
        IPageHelper CurrentPage { get; set; }
        IAppResourceModel Resource { get; set; }
        QualityViewOptions Options { get; set; }
        ViewCell CurrentViewCell { get; set; }
        /// <summary>
        /// The item this view is subscribed to, kept so the handler can be detached when the cell
        /// is reused for another item.
        /// </summary>
        Wbik1dt BoundItem { get; set; }
        /// <summary>
        /// Options must be set, and IsDisabled is read before the content is built, because
        /// CreateQualityPart uses it to decide whether the tap handler is attached at all.
        /// </summary>
        public QualityView(ViewCell cell, IPageHelper page, IAppResourceModel resource, QualityViewOptions options)
        {
            this.CurrentViewCell = cell;
            this.CurrentPage = page;
            this.Resource = resource;
            this.Options = options;
            this.IsDisabled = this.Options.IsDisabled;

            this.Content = this.CreateQualityPart();
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The item bound before is let go, so each item keeps one subscription.
            if (this.BoundItem != null) this.BoundItem.PropertyChanged -= QualityPropertyChanged;
            var item = this.BindingContext as Wbik1dt;
            this.BoundItem = item;
            if (item == null) return;
            this.SetVisible(item);
            // Colour is applied before the disabled check, so when the disabled state flips, the
            // grey or normal colour set below overrides the one from GetFontColor.
            this.SetLabelColor(item);

            if (this.Options.ToggleDisabled != null)
            {
                var isDisabled = this.Options.ToggleDisabled(item);
                // Only a change of state swaps the images; the click handlers still hold the
                // disabled flag they captured when the buttons were created.
                if (this.IsDisabled != isDisabled)
                {
                    this.IsDisabled = isDisabled;
                    if (this.Decrease != null) this.Decrease.Source = null;
                    if (this.Increase != null) this.Increase.Source = null;
                    if (isDisabled)
                    {
                        if (this.Decrease != null) this.Decrease.Source = new FileImageSource().File = "icon_jian_gray.png";
                        if (this.Increase != null) this.Increase.Source = new FileImageSource().File = "icon_jia_gray.png";
                        this.QualityLabel.StyleLabelColor(TextColorType.UNACTIVE);
                    }
                    else
                    {
                        if (this.Decrease != null) this.Decrease.Source = new FileImageSource().File = "icon_jian_gree.png";
                        if (this.Increase != null) this.Increase.Source = new FileImageSource().File = "icon_jia_gree.png";
                        this.QualityLabel.StyleLabelColor(TextColorType.TEXT);
                    }
                }
            }

            // Subscribing last means a null context returns early and leaves no subscription
            // behind.
            item.PropertyChanged += QualityPropertyChanged;
        }
        /// <summary>
        /// Only the minus button and the number are hidden when IsAddToCart returns false; the plus
        /// button stays visible so the item can be added.
        /// </summary>
        private void SetVisible(Wbik1dt item)
        {
            var isShow = item != null && this.Options.IsAddToCart(item);
            if (this.Decrease != null) this.Decrease.IsVisible = isShow;
            this.QualityLabel.IsVisible = isShow;
        }
        private void QualityPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs arg)
        {
            // Only a change to Field or to a name in WatchingFields refreshes the view; with Field
            // "Qty" and WatchingFields ["Price"], a change to "Name" is ignored.
            if (arg.PropertyName != this.Options.Field &&
                (this.Options.WatchingFields.IsNoItem() || !this.Options.WatchingFields.Contains(arg.PropertyName)))
            {
                return;
            }
            var item = this.BindingContext as Wbik1dt;
            if (item == null) return;
            this.SetVisible(item);
            this.SetLabelColor(item);
        }
        /// <summary>
        /// Builds, in order, the decrease slot, the number and the increase slot; a hidden button
        /// is replaced by a blank of the same 22 by 22 size so the number keeps its place.
        /// </summary>
        private StackLayout CreateQualityPart()
        {
            var rightSp = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.End,
            };
            if (this.Options.IsHideDecrease)
            {
                this.CreateHideButton(rightSp);
            }
            else
            {
                this.CreateDecreaseButton(rightSp, this.IsDisabled || this.Options.IsDecreaseDisabled);
            }

            // The popup title is built once here from the resource display name of Field.
            var qualityTitle = string.Format(LanvivexTranslate.Common.請輸入 + "{0}", this.Resource.GetName(this.Options.Field));
            this.QualityLabel = ViewHelper.GetLabelBind(this.Options.Field, ViewFieldType.QUALITY);
            this.QualityLabel.HorizontalOptions = LayoutOptions.Center;
            if (this.IsDisabled) this.QualityLabel.StyleLabelColor(TextColorType.UNACTIVE);

            var qualityGr = new StackLayout();
            qualityGr.Children.Add(this.QualityLabel);
            qualityGr.WidthRequest = 60;
            // The tap handler is attached only if the view is enabled at construction; a later
            // ToggleDisabled result can block it but never adds it.
            if (!this.IsDisabled)
            {
                qualityGr.OnTapped(async (sender, args) =>
                {
                    // A hidden label means the item is not in the cart, so taps are ignored.
                    if (!this.QualityLabel.IsVisible) return;
                    var item = this.BindingContext as IBillWbik1dt;
                    if (this.Options.ToggleDisabled != null)
                    {
                        if (this.Options.ToggleDisabled(item)) return;
                    }
                    var result = await this.CurrentPage.PopupDecimalInputer(qualityTitle);
                    // A null result means the popup was dismissed without a value.
                    if (result == null) return;
                    if (result < 0) result = 0;
                    var minValue = this.GetMinValue();
                    // Zero is handled before the step and bound checks, so it is accepted whenever
                    // IsAllowZero is unset or returns true, even when the minimum is above zero.
                    if (result == 0)
                    {
                        if (this.Options.IsAllowZero == null || this.Options.IsAllowZero(item)) this.SetQuality(0);
                        else await this.CurrentPage.Alert($"{LanvivexTranslate.Common.小於下限}{ViewHelper.GetQualityStringFormat(minValue)}");
                        return;
                    }
                    var (allowStartLeft, baseQuality) = this.GetQualityBase();
                    // With a step of 6, entering 10 gives 10 % 6 = 4 and an alert, while 12
                    // passes; without a step from the options, no multiple is required.
                    if (allowStartLeft && result % baseQuality != 0)
                    {
                        await this.CurrentPage.Alert(string.Format(LanvivexTranslate.Common.需要為的倍數, baseQuality));
                        return;
                    }
                    // A custom validator replaces the built-in maximum check and handles its own
                    // messages; an invalid result simply drops the value.
                    if (this.Options.CustomValidateMaxValue != null)
                    {
                        if ((await this.Options.CustomValidateMaxValue(result, item)).IsValid == false) return;
                    }
                    else
                    {
                        // A maximum of -1 from GetMaxValue means no cap.
                        var maxValue = this.GetMaxValue();
                        if (this.ValidateMaxValue(result.Value, maxValue).IsValid == false)
                        {
                            string exceedMsg = string.Empty;
                            if (this.Options.GetCustomExceedMsg != null)
                            {
                                exceedMsg = this.Options.GetCustomExceedMsg(result, item);
                            }
                            if (exceedMsg.IsNoValue()) exceedMsg = $"{LanvivexTranslate.Common.超過上限}{ViewHelper.GetQualityStringFormat(maxValue)}";
                            await this.CurrentPage.Alert(exceedMsg);
                            return;
                        }
                    }
                    // Positive values under the minimum are rejected; with a minimum of 5,
                    // entering 3 shows the below-limit alert with 5.
                    if (this.ValidateMinValue(result.Value, minValue).IsValid == false)
                    {
                        if (result.Value == 0)
                        {
                            if (this.Options.IsAllowZero == null || this.Options.IsAllowZero(
                                    this.BindingContext as IBillWbik1dt))
                            {
                                this.SetQuality(0);
                                return;
                            }
                        }
                        await this.CurrentPage.Alert($"{LanvivexTranslate.Common.小於下限}{ViewHelper.GetQualityStringFormat(minValue)}");
                        return;
                    }
                    this.SetQuality(result.Value);
                });
            }

            rightSp.Children.Add(qualityGr);

            if (this.Options.IsHideIncrease)
            {
                this.CreateHideButton(rightSp);
            }
            else
            {
                this.CreateIncreaseButton(rightSp, this.IsDisabled || this.Options.IsIncreaseDisabled);
            }
            return rightSp;
        }
        private void CreateHideButton(StackLayout container)
        {
            container.Children.Add(new Label
            {
                WidthRequest = 22,
                HeightRequest = 22,
            });
        }
        /// <summary>
        /// Steps down by one step. With quantity 5, step 1 and minimum 5, the result 4 fails the
        /// minimum, so it drops to 0 when zero is allowed and otherwise stays at 5.
        /// </summary>
        private void CreateDecreaseButton(StackLayout right, bool isDisabled)
        {
            this.Decrease = ViewHelper.GetImageButton(
                            isDisabled ? "icon_jian_gray.png" : "icon_jian_gree.png"
                , (s, e) =>
                {
                    if (isDisabled) return;
                    var item = this.BindingContext as IBillWbik1dt;
                    if (this.Options.ToggleDisabled != null)
                    {
                        if (this.Options.ToggleDisabled(item)) return;
                    }
                    var (allowStartLeft, baseQuality) = this.GetQualityBase();
                    var newQuality = this.GetQuality() - baseQuality;
                    if (newQuality < 0) newQuality = 0;
                    // A zero result is refused outright when IsAllowZero returns false.
                    if (newQuality == 0)
                    {
                        if (this.Options.IsAllowZero == null || this.Options.IsAllowZero(item))
                        {
                            this.SetQuality(0);
                        }
                        else return;
                    }

                    var minValue = this.GetMinValue();
                    if (this.ValidateMinValue(newQuality, minValue).IsValid)
                    {
                        this.SetQuality(newQuality);
                        return;
                    }
                    if (this.Options.IsAllowZero == null || this.Options.IsAllowZero(
                            this.BindingContext as IBillWbik1dt))
                    {
                        this.SetQuality(0);
                    }
                });
            this.Decrease.WidthRequest = 22;
            this.Decrease.HeightRequest = 22;
            if (isDisabled) Decrease.IsEnabled = false;
            right.Children.Add(Decrease);
        }
        /// <summary>
        /// Steps up by one step and lifts the result to the minimum if needed. With quantity 0,
        /// step 1 and minimum 5, the result 1 becomes 5; with quantity 6, step 3 and maximum 8, the
        /// result 9 exceeds 8 and 8 % 3 is not 0, so nothing changes.
        /// </summary>
        private void CreateIncreaseButton(StackLayout right, bool isDisabled)
        {
            this.Increase = ViewHelper.GetImageButton(
                                isDisabled ? "icon_jia_gray.png" : "icon_jia_gree.png"
                , async (s, e) =>
                {
                    if (isDisabled) return;
                    var item = this.BindingContext as IBillWbik1dt;
                    if (this.Options.ToggleDisabled != null)
                    {
                        if (this.Options.ToggleDisabled(item)) return;
                    }
                    var baseQuality = this.GetQualityBase();
                    decimal newQuality = this.GetQuality() + baseQuality.BaseQuality;
                    var minValue = this.GetMinValue();
                    if (!this.ValidateMinValue(newQuality, minValue).IsValid) newQuality = minValue.Value;
                    // When the custom validator rejects the value, its returned Quality is used
                    // instead, but only if it meets the minimum and is a multiple of the step.
                    if (this.Options.CustomValidateMaxValue != null)
                    {
                        var validate = await this.Options.CustomValidateMaxValue(newQuality, item);
                        if (validate.IsValid) this.SetQuality(newQuality);
                        else if (this.ValidateMinValue(validate.Quality, minValue)
                                     .IsValid && validate.Quality %
                                 baseQuality.BaseQuality == 0)
                        {
                            this.SetQuality(validate.Quality);
                        }

                        return;
                    }

                    var maxValue = this.GetMaxValue();
                    if (this.ValidateMaxValue(newQuality, maxValue).IsValid)
                    {
                        this.SetQuality(newQuality);
                        return;
                    }

                    // The quantity is capped to the maximum only when the maximum lies on the step
                    // grid.
                    if (maxValue % baseQuality.BaseQuality == 0)
                    {
                        this.SetQuality(maxValue);
                    }
                });
            this.Increase.WidthRequest = 22;
            this.Increase.HeightRequest = 22;
            if (isDisabled) Increase.IsEnabled = false;
            right.Children.Add(Increase);

        }
        /// <summary>
        /// A null or negative maxValue means no cap; the returned Quality is the clamped value,
        /// though callers here read only IsValid.
        /// </summary>
        private (bool IsValid, decimal? Quality) ValidateMaxValue(decimal quality, decimal? maxValue)
        {
            bool isValid = true;
            if (maxValue >= 0 && quality > maxValue.Value)
            {
                quality = maxValue.Value;
                isValid = false;
            }

            return (isValid, quality);
        }
        /// <summary>
        /// Zero and negative values always pass, which keeps zero separate from below-minimum
        /// values; a null minimum makes the comparison false, so the value passes. With a minimum
        /// of 5, 3 fails with Quality 5 and 0 passes.
        /// </summary>
        private (bool IsValid, decimal? Quality) ValidateMinValue(decimal quality, decimal? minValue)
        {
            bool isValid = true;
            if (quality > 0 && quality < minValue)
            {
                quality = minValue.Value;
                isValid = false;
            }
            return (isValid, quality);
        }
        /// <summary>
        /// A missing or non-positive option result becomes -1, which ValidateMaxValue treats as no
        /// cap; without a bound item the result is 0. The delegate is called without a null check,
        /// so it must be set.
        /// </summary>
        private decimal? GetMaxValue()
        {
            if (!(this.BindingContext is IBillWbik1dt item)) return 0;
            var maxValue = this.Options.GetMaxValue(item);
            return maxValue.IsGreaterThanZero() ? maxValue.Value : -1;
        }
        /// <summary>
        /// A missing or non-positive minimum becomes 0, meaning no minimum.
        /// </summary>
        private decimal? GetMinValue()
        {
            if (this.BindingContext is IBillWbik1dt == false) return 0;
            var minValue = this.Options.GetMinValue(this.BindingContext as IBillWbik1dt);
            return minValue.IsGreaterThanZero() ? minValue.Value : 0;
        }
        private decimal GetQuality()
        {
            if (this.BindingContext is IBillWbik1dt == false) return 0;
            return this.Options.GetQuality(this.BindingContext as IBillWbik1dt).NullToZero().Value;
        }
        /// <summary>
        /// Does not write to the item. It passes the cell, as the sender and in the args, to
        /// Options.SetQuality, whose handler stores the value; nothing happens without a bound
        /// item.
        /// </summary>
        private void SetQuality(decimal? qaulity)
        {
            var item = this.BindingContext as IBillWbik1dt;
            if (item == null) return;
            this.Options.SetQuality(this.CurrentViewCell, new QualityViewSetQualityEventArgs
            {
                ViewCell = this.CurrentViewCell,
                Item = item,
                Quality = qaulity
            });
        }
        /// <summary>
        /// Without GetFontColor the current colour is left as it is; a null result resets the label
        /// to the normal TEXT colour.
        /// </summary>
        private void SetLabelColor(IBillWbik1dt item)
        {
            if (this.Options.GetFontColor == null) return;
            var colorType = this.Options.GetFontColor(item);
            if (colorType.HasValue)
            {
                this.QualityLabel.StyleLabelColor(colorType.Value);
            }
            else this.QualityLabel.StyleLabelColor(TextColorType.TEXT);
        }
        /// <summary>
        /// AllowStartLeft is true only when the options supplied a positive step, and the tap
        /// handler then requires multiples of it; in every other case the step is 1.
        /// </summary>
        private (bool AllowStartLeft, decimal BaseQuality) GetQualityBase()
        {
            if (this.BindingContext is IBillWbik1dt == false || this.Options.GetQualityBase == null)
                return (false, 1);
            var baseQuality = this.Options.GetQualityBase(this.BindingContext as IBillWbik1dt);
            if (baseQuality.IsGreaterThanZero() == false) return (false, 1);
            return (true, baseQuality.Value);
        }
    }

    /// <summary>
    /// GetMaxValue, GetMinValue, GetQuality, SetQuality and IsAddToCart are invoked without null
    /// checks, so they must be set; the other delegates are checked before use.
    /// </summary>
    public class QualityViewOptions
    {
        /// <summary>
        /// The property name bound to the label, matched against property-change events and used in
        /// the popup title.
        /// </summary>
        public string Field { get; set; }
        public List<string> WatchingFields { get; set; }
        public Func<IBillWbik1dt, decimal?> GetMaxValue { get; set; }
        public Func<decimal?, IBillWbik1dt, Task<(bool IsValid, decimal Quality)>> CustomValidateMaxValue { get; set; }
        public Func<decimal?, IBillWbik1dt, string> GetCustomExceedMsg { get; set; }
        public Func<IBillWbik1dt, decimal?> GetMinValue { get; set; }
        public Func<IBillWbik1dt, decimal?> GetQualityBase { get; set; }
        public Func<IBillWbik1dt, decimal?> GetQuality { get; set; }
        public Func<IBillWbik1dt, TextColorType?> GetFontColor { get; set; }
        /// <summary>
        /// Receives the cell as sender plus args carrying the item and the new quantity, and is
        /// responsible for storing it.
        /// </summary>
        public EventHandler<QualityViewSetQualityEventArgs> SetQuality { get; set; }
        public Func<IBillWbik1dt, bool> IsAddToCart { get; set; }
        public bool IsDisabled { get; set; }
        /// <summary>
        /// Evaluated on each bind and again before each tap or click acts.
        /// </summary>
        public Func<IBillWbik1dt, bool> ToggleDisabled { get; set; }
        public bool IsIncreaseDisabled { get; set; }
        public bool IsDecreaseDisabled { get; set; }
        public bool IsHideIncrease { get; set; }
        public bool IsHideDecrease { get; set; }
        public Func<IBillWbik1dt, bool> IsAllowZero { get; set; }
    }

    /// <summary>
    /// Carries the cell, the bound item and the requested quantity to the SetQuality handler.
    /// </summary>
    public class QualityViewSetQualityEventArgs : EventArgs
    {
        public object ViewCell { get; set; }
        public IBillWbik1dt Item { get; set; }
        public decimal? Quality { get; set; }
    }

#region Flow

    public class TimelineEvent
    {
        /// <summary>
        /// New entries start as not done, with their time shown.
        /// </summary>
        public TimelineEvent()
        {
            this.IsDone = false;
            this.IsDisplayTime = true;
        }

        public DateTime? Timestamp { get; set; }
        public bool IsDone { get; set; }
        public bool IsDisplayTime { get; set; }
        public string Text { get; set; }
    }
#endregion
}
