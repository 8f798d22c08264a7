/*
 * Base cell for rows in the bill preview list. Construction follows the same pattern as the cart
 * cells: a container is made, and Render fills it when isCreateRender is true. Unlike those cells,
 * it never subscribes to the item. Visibility and style are applied once per binding with
 * BillCartChangeBy.Context, so later changes to the item do not reach the cell until it is bound
 * again.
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
    /// 銷售清單 - 明細預覽
    /// </summary>
    public class BillPreviewListViewCell<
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
        protected TResource Resource;
        protected StackLayout Wrapper;
        protected IPageHelper CurrentPage;
        protected TBillForm BillForm;

        public BillPreviewListViewCell(
            IPageHelper page, TBillForm billForm, TResource res,
            bool isCreateRender = true)
        {
            CurrentPage = page;
            BillForm = billForm;
            Resource = res;
            Wrapper = ViewHelper.GetPreviewListViewCellContainer();
            // Passing false defers Render so a subclass can build the View after its own
            // constructor has run.
            if (isCreateRender)
            {
                Render(Wrapper);
                View = Wrapper;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // A null context, for example when the cell is cleared, skips both hooks.
            var item = (TDetail)BindingContext;
            if (item == null)
            {
                return;
            }
            // Visibility is applied before style, and the visibility result is not used.
            SetExtendVisible(BillCartChangeBy.Context, item);
            SetExtendStyle(BillCartChangeBy.Context, item);
        }

        protected virtual void Render(StackLayout wrapper)
        {

        }

        /// <summary>
        /// Called once per binding; the default changes nothing and returns false.
        /// </summary>
        protected virtual bool SetExtendVisible(BillCartChangeBy changeBy, TDetail item)
        {
            return false;
        }

        /// <summary>
        /// Style hook called after SetExtendVisible on each binding; the default leaves the row
        /// unchanged.
        /// </summary>
        protected virtual void SetExtendStyle(BillCartChangeBy changeBy, TDetail item)
        {

        }
    }
}
