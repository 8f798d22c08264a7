/*
 * Holds the sales forecast settings: an enable flag, an optional default ForecastMethodEnum,
 * whether the user may pick a method, and the option list CustomForecastOptions.
 * GetCustomForecastOptions builds a new option list on each call and never assigns it to
 * CustomForecastOptions, so a caller that wants the list there must store it itself.
 */
using Winton.Core;
using Winton.Lanvivex.Resource;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    public class SalesForecastConfig
    {
        /// <summary>
        /// 是否啟用銷貨預測
        /// </summary>
        public bool IsEnable { get; set; }

        /// <summary>
        /// 銷貨預測預設模式
        /// </summary>
        public ForecastMethodEnum? ForecastMethod { get; set; }

        /// <summary>
        /// 使用者可自訂銷貨預測模式
        /// 包含返款再次購買的模態視窗內容
        /// </summary>
        public bool IsCustomForecast { get; set; }

        /// <summary>
        /// 銷貨預測模式選項
        /// </summary>
        public  List<TextValueModel> CustomForecastOptions { get; set; }

        public List<TextValueModel> GetCustomForecastOptions(bool isMerp)
        {
            var lst = new List<TextValueModel>
            {
                new TextValueModel()
                {
                    // Values are numeric strings in a fixed ascending order, and each Text is the
                    // result of Msg.Get on the label key written beside it.
                    Value = "1",
                    Text = Msg.Get("依週次")
                },
                new TextValueModel()
                {
                    Value = "2",
                    Text = Msg.Get("依日次")
                },
                new TextValueModel()
                {
                    Value = "3",
                    Text = Msg.Get("依前次數")
                },
                new TextValueModel()
                {
                    Value = "4",
                    Text = Msg.Get("日期區間")
                }
            };

            // Values 5 to 8 are appended only when isMerp is false, so isMerp true yields four
            // options (1 to 4) and false yields eight (1 to 8).
            if (!isMerp)
            {
                lst.Add(new TextValueModel()
                {
                    Value = "5",
                    Text = Msg.Get("萬元預測")
                });

                lst.Add(new TextValueModel()
                {
                    Value = "6",
                    Text =  Msg.Get("銷量預測")
                });

                lst.Add(new TextValueModel()
                {
                    Value = "7",
                    Text =  Msg.Get("補貨預測")
                });

                lst.Add(new TextValueModel()
                {
                    Value = "8",
                    Text =  Msg.Get("日均銷量預測")
                });
            }

            return lst;
        }
    }
}
