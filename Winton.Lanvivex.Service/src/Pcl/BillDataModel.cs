/*
 * Defines the generic bill payload shared by the input and output models. It holds a master of
 * type TMaster, grouped and ungrouped details of type TDetail, upload images and user-response
 * tracking. The two shorter forms fix TMaster to Wbik1mf, and the non-generic class also fixes
 * TDetail to Wbik1dt.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Lanvivex.Service.Model;
using Winton.Apos.Service.Pcl.Function;

namespace Winton.Lanvivex.Service.Pcl
{
    /// <summary>
    /// Derives from UserResponse and also carries a separate UserResponse property, so the
    /// inherited members and the property's object hold distinct data.
    /// </summary>
    public class BillDataModel<TMaster, TDetail> : UserResponse, IUserResponsed, IBillDataModel<TMaster, TDetail>
        where TMaster : IBillWbik1mf
        where TDetail : IBillWbik1dt
    {
        /// <summary>
        /// 服務回應
        /// </summary>
        [JsonProperty]
        public UserResponse UserResponse { get; set; }

        /// <summary>
        /// 單頭
        /// </summary>
        [JsonProperty]
        public TMaster Master { get; set; } //一對一關聯
       
        /// <summary>
        /// 商品細項群組
        /// </summary>
        [JsonProperty]
        public List<TextValueModel> GroupTitles { get; set; }

        /// <summary>
        /// 商品細項群組的商品
        /// </summary>
        [JsonProperty]
        public List<AppGroupDetailModel<TDetail>> GroupDetail { get; set; }

        /// <summary>
        /// 一般商品細項
        /// </summary>
        [JsonProperty]
        public List<TDetail> Detail { get; set; } //一對多關聯 可為空

        /// <summary>
        /// WebPos上傳至FileCenter的image
        /// </summary>
        [JsonProperty]
        public List<BillUploadImageModel> UploadImages { get; set; }
        
        //檢查使用者回應
        public List<string> UserResponsed { get; set; }
    }

    //需指定Detail Type
    public class BillDataModel<TDetail> : BillDataModel<Wbik1mf, TDetail> where TDetail : IBillWbik1dt
    {

    }

    //不需指定Detail Type
    public class BillDataModel : BillDataModel<Wbik1mf, Wbik1dt>
    {

    }
}
