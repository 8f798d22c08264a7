/*
 * Extends the WBWCSSD model with the option lists for its three coded int settings and one extra
 * flag that travels only over the API. Each option pairs a label passed through Msg.Get with the
 * stored code as a string, e.g. Value "1" for Cssd020 = 1.
 */
namespace Winton.Apos.Model
{
    using Winton.Core;
    using Winton.Core.MicroOrm;
    using Winton.Apos.Model;
    using Winton.Lanvivex.Resource;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    
    /// <summary>
    /// 本類別為自動產生, 若修改時請確定已備份本檔 !!!
    /// </summary>
    public class WbwcssdModel : WbwcssdBaseModel
    {
    
        /// <summary>
        /// Unlike the two lists below, this is a method; each call builds a new list.
        /// </summary>
        public List<TextValueModel> AllCssd020Options()
        {
            return new List<TextValueModel>()
            {
                new TextValueModel() { Text = Msg.Get("不顯示"), Value = "0" },
                new TextValueModel() { Text = Msg.Get("顯示可訂貨量"), Value = "1" },
                new TextValueModel() { Text = Msg.Get("顯示有/無貨"), Value = "2" }
            };
        }

        public List<TextValueModel> AllCssd024Options
        {
            get
            {
                return new List<TextValueModel>()
                {
                    new TextValueModel() { Text = Msg.Get("拒絕"), Value = "1" },
                    new TextValueModel() { Text = Msg.Get("警告"), Value = "2" },
                    new TextValueModel() { Text = Msg.Get("不提示"), Value = "3" }
                };
            }
        }
    
        /// <summary>
        /// The reject label maps to 0 here but to 1 in AllCssd024Options, so codes must not be
        /// copied between the two settings.
        /// </summary>
        public List<TextValueModel> AllCssd040Options
        {
            get
            {
                return new List<TextValueModel>()
                {
                    new TextValueModel() { Text = Msg.Get("拒絕"), Value = "0" },
                    new TextValueModel() { Text = Msg.Get("警告"), Value = "1" }
                };
            }
        }
    
        /// <summary>不能用於 INSERT/UPDATE, 純粹在 api 傳值時用的欄位</summary>
        [JsonProperty, ResultColumn]
        public bool? Cssd042Temp { get; set; }
    }
}
