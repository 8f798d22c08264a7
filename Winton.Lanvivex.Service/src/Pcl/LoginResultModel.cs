using Winton.Core.MicroOrm;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Winton.Lanvivex.Service.Pcl.Model;
using Winton.Lanvivex.Model;

namespace Winton.Lanvivex.Service.Pcl
{
    /// <summary>
    /// 登入結果的 Model
    /// </summary>
    public class LoginResultModel
    {
        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompId { get; set; }

        /// <summary>
        /// 登入使用者的資訊 (tab:WBSKUSE)
        /// </summary>
        public LoginUserModelPcl User { get; set; }

        /// <summary>
        /// 登入此次連線的 token
        /// </summary>
        public Guid? Token { get; set; }

        /// <summary>
        /// 選單權限
        /// </summary>
        public List<WebPosLanvivexAppMenuModel> Menus { get; set; }

        /// <summary>
        /// 主檔圖檔存取網址
        /// </summary>
        public string FileCenterUrl { get; set; }
        
        /// <summary>
        /// 此次登入的語系
        /// </summary>
        public string Culture { get; set; }

        /// <summary>
        /// 品牌名稱
        /// </summary>
        public string BrandName { get; set; }

        /// <summary>
        /// 客戶登入後是否可以自行變更密碼
        /// </summary>
        public bool? IsPasswordChangable { get; set; }

        /// <summary>
        /// 是否啟用來店自取
        /// </summary>
        public bool? IsStorePickUpable { get; set; }

        /// <summary>
        /// 是否啟用線上商城 Logo
        /// </summary>
        public bool? IsEnableLogo { get; set; }

        /// <summary>
        /// 線上商城 Logo 的文字
        /// </summary>
        public string LogoText { get; set; }

        /// <summary>
        /// 合作商的區域可用店
        /// </summary>
        public List<Wd2deptModel> AreaStores { get; set; }
    }
}
