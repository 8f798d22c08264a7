/*
 * Base cell for checkout list rows, shared by bill forms through its generic parameters. The
 * constructor stores the page, form, resources and options, gets a container, and when
 * isCreateRender is true runs the Render hook and sets the container as the cell's View. Each time
 * the cell is bound, it refreshes the extended visibility and watches the item. When the property
 * named by Options.Field changes, the form checks whether the item leaves the checkout list, and
 * then visibility is refreshed again. Render and SetExtendVisible are empty hooks for subclasses.
 */
using App.GarbeVel.Lanvivex.Function.Views;
using App.GarbeVel.Lanvivex.Function;
using App.GarbeVel.Lanvivex.ViewModels;
using Winton.Apos.Model;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;
using System.ComponentModel;

namespace App.GarbeVel.Lanvivex.Function.BillListViewCell
{
    /// <summary>
    /// 銷售清單 - 明細刪除確認頁
    /// </summary>
    public class BillCartCheckoutViewCell<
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
        protected AppGetResourceOutputModel Resource { get; set; }
        protected TBillForm BillForm { get; set; }
        protected IPageHelper CurrentPage { get; set; }
        protected StackLayout Wrapper;
        /// <summary>
        /// Holds the item currently subscribed to, so its handler can be removed after
        /// BindingContext has already moved on.
        /// </summary>
        private TDetail _boundItem;
        public BillCartCheckoutViewCell(
            IPageHelper page, TBillForm billForm, AppGetResourceOutputModel res,
            QualityViewOptions options, bool isCreateRender = true)
        {
            CurrentPage = page;
            BillForm = billForm;
            Resource = res;
            Options = options;
            Wrapper = ViewHelper.GetCheckoutViewCellContainer();
            // Render is virtual and runs inside this base constructor, before a subclass
            // constructor body. Passing false lets a subclass build and set View itself once its
            // own fields are ready.
            if (isCreateRender)
            {
                Render(Wrapper);
                View = Wrapper;
            }
        }

        /// <summary>
        /// Cells are recycled, so this runs each time the cell is bound to another item; the item
        /// bound before is let go, so each item keeps one subscription. A null context (cell
        /// cleared) binds nothing.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (_boundItem != null)
            {
                _boundItem.PropertyChanged -= QualityPropertyChanged;
            }
            // A BindingContext that is not a TDetail fails this cast with an exception.
            var item = (TDetail)BindingContext;
            _boundItem = item;
            if (item == null)
            {
                return;
            }
            SetExtendVisible(item);
            item.PropertyChanged += QualityPropertyChanged;
        }

        private void QualityPropertyChanged(object sender, PropertyChangedEventArgs arg)
        {
            // Changes to any other property are ignored.
            if (arg.PropertyName != Options.Field)
            {
                return;
            }
            // The current BindingContext is read here rather than the sender. If the cell has been
            // cleared in the meantime, nothing happens.
            var item = (TDetail)BindingContext;
            if (item == null)
            {
                return;
            }
            // The removal check runs before the visibility refresh, so the refresh sees the item
            // after the form has acted on it.
            BillForm.CheckRemoveFromCheckoutList(item);
            SetExtendVisible(item);
        }

        protected virtual void Render(StackLayout wrapper)
        {

        }

        /// <summary>
        /// Called on each binding and after each change to the watched property; the default does
        /// nothing.
        /// </summary>
        protected virtual void SetExtendVisible(TDetail item)
        {

        }
    }
}
