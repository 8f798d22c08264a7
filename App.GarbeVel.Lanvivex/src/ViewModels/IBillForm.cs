using System.Threading.Tasks;
using Winton.Lanvivex.Service.Pcl;

namespace App.GarbeVel.Lanvivex.ViewModels
{
    /// <summary>
    /// 單據基準介面
    /// </summary>
    public interface IBillForm
    {
        #region Fun

        /// <summary>
        /// 確認接受任務Task之開始執行的單據種類為自己這一個, 並且Render這張單據
        /// </summary>
        /// <param name="task">接受任務Task字串名稱</param>
        /// <param name="k1mf100">指定單據編號</param>
        /// <param name="wantCloseToPage">回上一頁? 結束程式離開 ?</param>
        /// <param name="isRemoveBetweenRootAndCurrentPage">當是回上一頁時, 之間的各頁是否要被移除? 是或否</param>
        Task<bool> Render(
            string task = "",
            string k1mf100 = "",
            CloseToPage wantCloseToPage = CloseToPage.ToStart,
            bool isRemoveBetweenRootAndCurrentPage = false
        );

        /// <summary>
        /// 過場頁
        /// </summary>
        /// <param name="k1mf100">單據編號</param>
        /// <param name="previewFromCommand">從前頁的什麼操作Command來</param>
        Task<(bool isRenderSuccess, Function.LanvivexBaseContentPage startPage, string pageName)> ToPreview(string k1mf100, string previewFromCommand = "");

        /// <summary>
        /// 點擊一般單據的ListView直接-> 立刻到達編輯畫面
        /// </summary>
        Task<bool> OnOnePageListViewEditClicked(IBillWbik1mf item, IBillStatus status);

        #endregion Fun
    }
}
