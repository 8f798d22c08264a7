/*
 * Base cell for each detail row in the cart list. Construction works the same way as in the other
 * list cells: when isCreateRender is true, the Render hook fills the container, and the container
 * becomes the View. Binding refreshes the extended parts with BillCartChangeBy.Context and
 * subscribes to the item. A change to the property named by Options.Field refreshes them with
 * BillCartChangeBy.Quality and re-measures the row when the hook reports a change. Changes to any
 * other property go to CustomPropertyChanged.
 */
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.Function;
using System.ComponentModel;
using Winton.Apos.Model;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.BillListViewCell
{
    /// <summary>
    /// 銷售清單 - 各明細
    /// </summary>
    public class BillCartDetailViewCell<
        TBillForm,
        TResource,
        TMaster,
        TDetail,
        TInput,
        TOutput,
        TOnePageItem> : ViewCell
        where TBillForm : ViewModels.BillForm<
            TResource,
            TMaster,
            TDetail,
            TInput,
            TOutput,
            TOnePageItem>
        where TResource : Winton.Lanvivex.Service.Pcl.ViewModel.AppResourceModel
        where TMaster : IBillWbik1mf, IBillDisplayCommand
        where TDetail : IBillWbik1dt, INotifyPropertyChanged
        where TInput : IBillInputModel<TMaster, TDetail>, new()
        where TOutput : IBillOutputModel<TMaster, TDetail>
        where TOnePageItem : Winton.Lanvivex.Service.Pcl.IBillOnePageModel
    {
        protected QualityViewOptions Options { get; set; }
        protected TResource Resource;
        protected StackLayout Wrapper;
        protected IPageHelper CurrentPage;
        protected TBillForm BillForm;
        /// <summary>
        /// Holds the subscribed item so its handler can be removed when the cell is recycled or
        /// cleared.
        /// </summary>
        private TDetail _boundItem;

        public BillCartDetailViewCell(
            IPageHelper page, TBillForm billForm, TResource res,
            QualityViewOptions options, bool isCreateRender = true)
        {
            CurrentPage = page;
            BillForm = billForm;
            Resource = res;
            Options = options;
            Wrapper = ViewHelper.GetCartDetailViewCellContainer();
            // Passing false skips the virtual Render call during base construction, leaving the
            // subclass to build the View once its own fields are set.
            if (isCreateRender)
            {
                Render(Wrapper);
                View = Wrapper;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The item bound before is let go, so each item keeps one subscription.
            if (_boundItem != null)
            {
                _boundItem.PropertyChanged -= QualityPropertyChanged;
            }
            var item = (TDetail)BindingContext;
            _boundItem = item;
            if (item == null)
            {
                return;
            }
            // The result of the hook is not used here; only changes to the watched property lead
            // to a re-measure.
            SetExtendVisible(BillCartChangeBy.Context, item);
            item.PropertyChanged += QualityPropertyChanged;
        }

        /// <summary>
        /// Receives every property change except the one named by Options.Field; the default
        /// ignores it.
        /// </summary>
        protected virtual void CustomPropertyChanged(PropertyChangedEventArgs arg)
        {

        }

        private void QualityPropertyChanged(object sender, PropertyChangedEventArgs arg)
        {
            if (arg.PropertyName != Options.Field)
            {
                CustomPropertyChanged(arg);
                return;
            }
            // A change can still arrive after the cell has been cleared, so a null context ends
            // here.
            if (BindingContext == null)
            {
                return;
            }
            var item = (TDetail)BindingContext;
            // 更新列表UI
            if (SetExtendVisible(BillCartChangeBy.Quality, item))
            {
                // ForceUpdateSize makes the list re-measure this row, which matters when the list
                // uses uneven row heights.
                ForceUpdateSize();//item必須有propertychanged
            }
        }

        protected virtual void Render(StackLayout wrapper)
        {

        }

        /// <summary>
        /// Returns true when the row's height may have changed; the default of false never triggers
        /// a re-measure.
        /// </summary>
        protected virtual bool SetExtendVisible(BillCartChangeBy changeBy, TDetail item)
        {
            return false;
        }
    }
}
