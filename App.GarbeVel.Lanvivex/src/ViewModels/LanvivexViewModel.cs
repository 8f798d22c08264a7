/*
 * Base view model for app pages. When a menu model is passed, the page title is taken from it.
 */
using System.Reflection.Emit;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;
using Winton.Lanvivex.Service.Pcl;

namespace App.GarbeVel.Lanvivex.ViewModels
{
    public class LanvivexViewModel : BaseViewModel<IPageHelper>
    {
        public MenuModel MenuModel { get; set; }

        public LanvivexViewModel(IPageHelper pageRef, MenuModel menuModel) : base(pageRef)
        {
            this.MenuModel = menuModel;
            if (this.MenuModel != null)
            {
                this.Title = this.MenuModel.Title;
            }
        }

        protected virtual string GetBaseUrl()
        {
            return "need implement GetBaseUrl!!";
        }

        /// <summary>
        /// Public wrapper that lets code outside the class read the protected, overridable
        /// GetBaseUrl value.
        /// </summary>
        public string GetBaseUrlForLog()
        {
            return GetBaseUrl();
        }
    }
}
