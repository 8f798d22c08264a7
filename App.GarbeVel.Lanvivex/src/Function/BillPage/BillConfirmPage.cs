/*
 * Builds a bill's checkout page. Render binds the page to the form's header and stacks four blocks
 * in a vertical scroller: master fields, optional attachments, detail rows and a summary. A fixed
 * header bar sits above the scroller and a command bar below it. Subclasses shape each block
 * through virtual hooks. Detail rows come either from a BillPreviewListView over the checkout
 * items or from one template-built row per item, chosen by IsDisplayByListView. The attachment
 * callbacks keep the header's Upload1s list in step with the upload view, and saving is passed on
 * to the form's Save.
 */
namespace App.GarbeVel.Lanvivex.Function.BillPage
{
    using global::App.GarbeVel.Lanvivex.Function.BillListView;
    using global::App.GarbeVel.Lanvivex.ViewModels;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using Winton.Apos.Model;
    using Winton.Apos.Service.Pcl.Function;
    using Winton.Core;
    using Winton.Lanvivex.Service.Pcl;
    using Winton.Lanvivex.Service.Pcl.ViewModel;
    using Xamarin.Forms;

    /// <summary>
    /// 進銷存單 - 結帳頁
    /// </summary>
    public partial class BillConfirmPage<TBillForm, TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem> : LanvivexBaseContentPage
        where TBillForm : BillForm<TResource, TMaster, TDetail, TInput, TOutput, TOnePageItem>
        where TResource : AppResourceModel
        where TMaster : IBillWbik1mf, IBillDisplayCommand
        where TDetail : IBillWbik1dt
        where TInput : IBillInputModel<TMaster, TDetail>, new()
        where TOutput : IBillOutputModel<TMaster, TDetail>
        where TOnePageItem : IBillOnePageModel
    {
        /// <summary>
        /// 單據表格
        /// </summary>
        public TBillForm BillForm { get; set; }

        /// <summary>
        /// 結帳明細表
        /// </summary>
        protected BillPreviewListView<TDetail> PreviewListView { get; set; }

        /// <summary>
        /// 結帳頁
        /// </summary>
        public BillConfirmPage(TBillForm billForm)
        {
            // 無導航列
            NavigationPage.SetHasNavigationBar(this, false);

            // 單據表格
            this.BillForm = billForm;
        }

        /// <summary>
        /// 是否以列表顯示
        /// </summary>
        protected virtual bool IsDisplayByListView()
        {
            // The default false makes AddDetailBlock build rows one by one through GetDetailView.
            // Overriding this to return true switches to a BillPreviewListView over
            // GetCheckoutItems.
            return false;
        }

        /// <summary>
        /// 渲染
        /// </summary>
        public async override Task<bool> Render()
        {
            // 執行上層方法
            await base.Render();

            // 表頭欄位與合計綁定單據表頭
            this.BindingContext = this.BillForm.Header;

            // 內容
            var content = new StackLayout
            {
                Padding = new Thickness(DeviceConfig.ButtonCommonWidth, 0),
                Spacing = 0,
            };

            // -----------------------------
            // 單據表頭 / 單身
            // -----------------------------

            // 母欄位
            this.AddMasterBlock(content);

            // 自定義轉入欄位
            this.AddUploadBlock(content);

            // 結帳表格
            this.AddDetailBlock(content);

            // 結帳表格加總
            this.AddDetailSummerizeBlock(content);

            // -----------------------------
            // 表頭 / 尾
            // -----------------------------

            // 表格
            var table = new Grid
            {
                Padding = 0,
                Margin = 0,
                RowSpacing = 0,
            };
            // Three rows are defined: a fixed-height header, a star row that takes the remaining
            // height, and a fixed-height command bar. The row indices 0, 1 and 2 used below depend
            // on this order.
            table.RowDefinitions.Clear();
            table.RowDefinitions.Add(new RowDefinition { Height = DeviceConfig.HeaderHeight });
            table.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            table.RowDefinitions.Add(new RowDefinition { Height = DeviceConfig.ButtonCommonHeight });

            // 表頭
            table.Children.Add(this.GetPageHeaderBar(), 0, 0);

            // 表身
            var scroller = new ScrollView
            {
                Padding = 0,
                Margin = 0,
                Orientation = ScrollOrientation.Vertical,
                Content = content,
            };
            // The scroller sits in the star row, so long content scrolls while the header and
            // command bar stay in place.
            table.Children.Add(scroller, 0, 1);

            // 表尾
            table.Children.Add(this.GetPageCommandBar(), 0, 2);

            // 顯示
            Grid.SetRowSpan(table, 3);
            this.Content = table;

            // The assignment sets IsRendered and yields true as the result of Render.
            return base.IsRendered = true;
        }

        /// <summary>
        /// Subclasses must override this to supply the detail row template; the base version throws
        /// when the list asks for it.
        /// </summary>
        protected virtual DataTemplate GetDataTemplate()
        {
            // Both detail modes use this. List mode passes it as a delegate to the list, and row
            // mode calls it once per item. So any subclass that shows detail rows must override
            // it. In row mode with no checkout items it is never called.
            throw new NotImplementedException();
        }

        /// <summary>
        /// 取得結帳清單
        /// </summary>
        protected virtual ObservableCollection<TDetail> GetCheckoutItems()
        {
            // List mode binds this collection directly and does not call UpdateCheckoutList,
            // unlike GetDetailView.
            return this.BillForm.CheckoutItems;
        }

        /// <summary>
        /// 取得頁首列
        /// </summary>
        protected virtual View GetPageHeaderBar()
        {
            // The header's back action is the form's PageBack.
            return ViewHelper.GetHeaderRow3(this, this.BillForm.Title, this.BillForm.PageBack);
        }

        /// <summary>
        /// 取得頁尾列
        /// </summary>
        protected virtual View GetPageCommandBar()
        {
            // The command bar invokes OnSave with the isCommit flag, which is forwarded unchanged
            // to the form.
            var commandBar = ViewHelper.GetPageCommandBar1(this.BillForm.Resource, this.OnSave);

            return commandBar;
        }

        /// <summary>
        /// 儲存
        /// </summary>
        protected async Task<bool> OnSave(bool isCommit)
        {
            // OnSave reports true once Save completes. An exception from Save propagates to the
            // command bar's caller instead.
            await this.BillForm.Save(isCommit);
            return true;
        }

        /// <summary>
        /// 加入母欄位區
        /// </summary>
        protected void AddMasterBlock(StackLayout container)
        {
            var block = new StackLayout();
            // StyleBlock styles the block before the hook fills it, so overrides receive an
            // already styled container.
            this.StyleBlock(block);

            // Whatever GetMasterView returns is added, so an override may return a view other than
            // the styled block.
            container.Children.Add(this.GetMasterView(block));
        }

        /// <summary>
        /// 取得母欄位
        /// </summary>
        protected virtual View GetMasterView(StackLayout container)
        {
            // The default adds nothing, which leaves an empty styled block.
            return container;
        }

        /// <summary>
        /// 加入上傳欄位區
        /// </summary>
        protected void AddUploadBlock(StackLayout container)
        {
            // The attachment block is added only when the resource's IsAttachable is true.
            // Otherwise no block appears at all.
            if (this.BillForm.Resource.IsAttachable.IsTrue())
            {
                var block = new StackLayout();
                this.StyleBlock(block);

                container.Children.Add(this.GetUploadView(block));
            }
        }

        /// <summary>
        /// 取得上傳欄位：附件可拍照或從相冊選取上傳，也可移除
        /// </summary>
        protected virtual View GetUploadView(StackLayout container)
        {
            // A null list is replaced by an empty one so the callbacks below can add to and remove
            // from it.
            if (this.BillForm.Header.Upload1s == null)
            {
                this.BillForm.Header.Upload1s = new System.Collections.Generic.List<BillUploadImageModel>();
            }

            // The callbacks capture this list instance. The view gets a separate copy through
            // ToList, so the view's list and the header's list are different objects.
            var uploads = this.BillForm.Header.Upload1s;
            container.Children.Add(new Views.UploadImagesView(new Views.UploadImagesOption
            {
                IPage = this,
                IsEditable = true,
                IsMultiUpload = true,
                Title = this.GetAttachmentLabel(),
                Images = uploads.ToList(),
                OnUploadSuccess = async image =>
                {
                    // The image is appended before AddUploadImage runs. AddUploadImage searches
                    // this same list, so it can match the entry just added when that entry is
                    // flagged as a new file with the same SystemFileName.
                    uploads.Add(image);
                    return await this.AddUploadImage(image);
                },
                OnRemoveSuccess = async image =>
                {
                    // The entry is removed only after DelUploadImage has run, so its lookup by
                    // Pict001 can still see the entry.
                    var result = await this.DelUploadImage(image);
                    uploads.Remove(image);
                    return result;
                },
                OnUploadFailed = async msg => await this.Alert(msg),
            }, this));

            return container;
        }

        /// <summary>
        /// 取得附件名稱
        /// </summary>
        /// <returns>附件名稱</returns>
        protected virtual string GetAttachmentLabel()
        {
            // This default caption can be replaced by overriding the method.
            return LanvivexTranslate.Common.憑證;
        }

        /// <summary>
        /// 加入結帳表格區
        /// </summary>
        protected void AddDetailBlock(StackLayout container)
        {
            var block = new StackLayout();
            this.StyleBlock(block);
            // FillAndExpand lets the detail block take any spare vertical space in the content
            // stack.
            block.VerticalOptions = LayoutOptions.FillAndExpand;

            // In list mode the checkout list is shown through the page's template; otherwise each
            // item gets its own row.
            if (this.IsDisplayByListView())
            {
                // The template method is passed as a method group, so the list calls it when it
                // needs rows.
                this.PreviewListView = new BillPreviewListView<TDetail>(this.GetCheckoutItems(), this.GetDataTemplate);
                block.Children.Add(this.PreviewListView);
            }
            else
            {
                this.GetDetailView(block);
            }

            container.Children.Add(block);
        }

        /// <summary>
        /// 取得結帳表格明細
        /// </summary>
        protected virtual StackLayout GetDetailView(StackLayout container)
        {
            // The checkout list is refreshed before iterating, so the rows reflect the form's
            // current state.
            this.BillForm.UpdateCheckoutList();

            foreach (var item in this.BillForm.CheckoutItems)
            {
                var row = this.GetDetailRowView(item);
                container.Children.Add(row);

                // A frame line follows every row, including the last. For example, three items
                // produce six children.
                container.Children.Add(ViewHelper.GetRowFrameLine());
            }

            return container;
        }

        /// <summary>
        /// 取得結帳明細的一列：以明細範本顯示該項目
        /// </summary>
        protected virtual View GetDetailRowView(TDetail item)
        {
            // The template must create a ViewCell, or the cast throws. Setting the BindingContext
            // on the cell's view makes the template's bindings read from this item.
            var cell = (ViewCell)this.GetDataTemplate().CreateContent();
            cell.View.BindingContext = item;
            return cell.View;
        }

        /// <summary>
        /// 加入結帳表格加總區
        /// </summary>
        protected void AddDetailSummerizeBlock(StackLayout container)
        {
            var block = new StackLayout();
            this.StyleBlock(block);
            block.VerticalOptions = LayoutOptions.FillAndExpand;

            // The hook's return value replaces the block, so an override may supply a different
            // layout.
            block = this.GetDetailSummerizeView(block);
            container.Children.Add(block);
        }

        /// <summary>
        /// 取得結算表格加總區塊（真）
        /// </summary>
        protected virtual StackLayout GetDetailSummerizeView(StackLayout container)
        {
            // 空
            return container;
        }

        /// <summary>
        /// 加入 入進日
        /// </summary>
        protected void AddK1mf003Row(StackLayout container)
        {
            // The getter and setter lambdas read and write the header's K1mf003 directly. The
            // setter always reports success.
            ViewHelper.AddEditableDateRow(container, this, this.BillForm.Resource, "K1mf003", () => this.BillForm.Header.K1mf003, value => { this.BillForm.Header.K1mf003 = value; return true; });
        }

        /// <summary>
        /// 加入 帳款日
        /// </summary>
        protected void AddK1mf004Row(StackLayout container, Func<bool> onChanged = null)
        {
            ViewHelper.AddEditableDateRow(container, this, this.BillForm.Resource, "K1mf004", () => this.BillForm.Header.K1mf004, value =>
            {
                this.BillForm.Header.K1mf004 = value;

                // The caller's onChanged result is returned after the header is updated. For
                // example, a callback returning false yields false, and a null callback yields
                // true.
                return onChanged?.Invoke() ?? true;
            });
        }

        /// <summary>
        /// 加入 交易事項
        /// </summary>
        protected void AddK1mf010Row(StackLayout container)
        {
            // The K1mf010 field is edited as a multi-line editor row, bound to the header through
            // getter and setter lambdas.
            ViewHelper.AddEditableEditorRow(container, this, this.BillForm.Resource, "K1mf010", "", () => this.BillForm.Header.K1mf010, value => { this.BillForm.Header.K1mf010 = value; return true; });
        }

        /// <summary>
        /// 新增憑證影像
        /// </summary>
        /// <returns>作業結果</returns>
        private async Task<bool> AddUploadImage(BillUploadImageModel image)
        {
            // With no header, nothing is recorded, yet the method still returns true.
            if (this.BillForm.Header != null)
            {
                // Only entries marked as new files are matched, by system file name. When none
                // matches, a new model is added to the header's list.
                var upload1 = this.BillForm.Header.Upload1s?.FirstOrDefault(c => c.IsNewFile.IsTrue() && c.SystemFileName == image.SystemFileName);
                if (upload1 == null)
                {
                    upload1 = new BillUploadImageModel();
                    // When Upload1s is null, the new model is not stored, although it still
                    // receives the file below.
                    this.BillForm.Header.Upload1s?.Add(upload1);
                }
                // Found or created, the entry is flagged as a new file before the file is
                // attached.
                upload1.IsNewFile = true;
                await upload1.AddFile(image.FullName);
            }

            // The result is true whenever no exception occurs.
            return await Task.FromResult(true);
        }

        /// <summary>
        /// 刪除憑證影像
        /// </summary>
        /// <returns>作業結果</returns>
        private async Task<bool> DelUploadImage(BillUploadImageModel image)
        {
            if (this.BillForm.Header != null)
            {
                // Only entries not flagged as new and carrying the same Pict001 are matched.
                var upload1 = this.BillForm.Header.Upload1s?.FirstOrDefault(c => c.IsNewFile.IsFalsy() && c.Pict001 == image.Pict001);
                // When nothing matches, a standalone model is used that is never added to
                // Upload1s.
                upload1 = upload1 ?? new BillUploadImageModel();
                upload1.IsNewFile = true;
                await upload1.AddFile(image.FullName);
            }

            // The result is true whenever no exception occurs, whether or not a matching entry was
            // found.
            return await Task.FromResult(true);
        }
    }
}
