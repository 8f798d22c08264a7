/*
 * Input for saving another forecast form: a header Wbiavrq, the forecast rows and a list of
 * Wbiavsa settings. SalesForecast8Wbiavrq maps its Avrq fields onto the same K1dt and Rq names the
 * calculation interfaces read. SalesForecast8Wbiavsa adds a readable label for Avsa308, built from
 * the option list for its Avsa307.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Winton.Apos.Service.Pcl;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Resource;
using Winton.Lanvivex.Service.Pcl.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior
{
    public class SalesForecast8Input
    {
        public Wbiavrq Wbiavrq { get; set; }

        public List<SalesForecast8Wbiavrq> Wbiavrqs { get; set; }

        public List<SalesForecast8Wbiavsa> Wbiavsas { get; set; }
    }

    public class SalesForecast8Wbiavrq : Wbiavrq, ICalculateSys001, ICalculateRq102
    {
        [ResultColumn, JsonProperty]
        public int? Itut004 { get; set; }

        [ResultColumn, JsonProperty]
        public int? Itut005 { get; set; }

        public string K1dt001 => this.Avrq001;

        public string K1dt005d => this.Avrq005d;

        [JsonProperty]
        public decimal? Sys001 { get; set; }

        [JsonProperty]
        public string Sys001Text { get; set; }

        public bool? IsDisplaySys001Label { get; set; }

        public decimal? Rq101 => this.Avrq101;

        public decimal? Rq103 => this.Avrq103;

        public decimal? Rq104 => this.Avrq104;

        public decimal? Rq301 => this.Avrq301;

        /// <summary>
        /// Writes through to Avrq102, so interface callers update the stored field directly.
        /// </summary>
        public decimal? Rq102
        {
            get
            {
                return this.Avrq102;
            }
            set
            {
                this.Avrq102 = value;
            }
        }
    }

    public class SalesForecast8Wbiavsa : Wbiavsa
    {
        [JsonProperty, ResultColumn]
        public bool? IsNewDetail { get; set; }

        /// <summary>
        /// Computed again on every read, and passes Avsa307 so the label of option 4 shows the
        /// current day count.
        /// </summary>
        [JsonProperty, DisplayName("日均銷售量")]
        public string Avsa308Name => GetAvsa308Options(this.Avsa307).GetTextByValue(this.Avsa308);

        /// <summary>
        /// Four options with values 1 to 4 and localized texts. For option 4, string.Format
        /// replaces {0} in the localized text with avsa307, so 7 yields a text containing 7. When
        /// avsa307 is null the literal %AVSA307% is inserted instead.
        /// </summary>
        public static List<TextIntValueModel> GetAvsa308Options(int? avsa307 = null)
        {
            return new List<TextIntValueModel> {
                new TextIntValueModel(Msg.Get("去年日均銷量"), 1),
                new TextIntValueModel(Msg.Get("去年同月日均銷量"), 2),
                new TextIntValueModel(Msg.Get("去年同週次日均銷量"), 3),
                new TextIntValueModel(string.Format($"{Msg.Get("前{0}天日均銷量")}", avsa307 == null ? "%AVSA307%" : avsa307.ToString()), 4),
            };
        }
    }
}
