/*
 * Output of a sales forecast view plus the row type that computes forecast quantities.
 * SalesForecast7Wbicorq extends Wbicorq and exposes its Corq fields under the K1dt and Rq names
 * required by ICalculateSys001 and ICalculateRq102. CalculateRawCorq101 must run before
 * CalculateCorq101, because the second reads RawCorq101. The same Kamf154 value, carried on the
 * output, should be passed to both, since it picks the formula in each.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using Winton.Apos.Service.Pcl;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.Function;
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Service.Pcl.Function;
using Winton.Lanvivex.Service.Pcl.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior
{
    public class SalesForecast7Output
    {
        public string Title { get; set; }

        public JObject WbicorqDef { get; set; }

        public double ForecastDays { get; set; }

        public SalesForecast7Wbicorq Master { get; set; }

        public FormGroupedDetailModel<SalesForecast7Wbicorq> GroupedDetail { get; set; }

        public List<SalesForecast7Wbicorq> Detail { get; set; }

        public int? Kamf154 { get; set; }

        public List<TextDecimalValueModel> Aqxs001s { get; set; }

        public bool IsEnableSys001 { get; set; }

        public decimal? Corq203 { get; set; }
    }

    public class SalesForecast7Wbicorq : Wbicorq, ICalculateSys001, ICalculateRq102
    {
        [JsonProperty, ResultColumn]
        public int? Itut004 { get; set; }

        [JsonProperty, ResultColumn]
        public int? Itut005 { get; set; }

        [JsonProperty]
        public decimal? RawCorq101 { get; set; }

        [JsonProperty]
        public string ForecastMsg { get; set; }

        public string K1dt001 => this.Corq001;

        public string K1dt005d => this.Corq005d;

        [JsonProperty]
        public decimal? Sys001 { get; set; }

        [JsonProperty]
        public string Sys001Text { get; set; }

        public bool? IsDisplaySys001Label { get; set; }

        public decimal? Rq101 => this.Corq101;

        public decimal? Rq103 => this.Corq103;

        public decimal? Rq104 => this.Corq104;

        public decimal? Rq301 => this.Corq301;

        /// <summary>
        /// Read-write pass-through, so a value an interface caller writes to Rq102 is stored in
        /// Corq102.
        /// </summary>
        public decimal? Rq102
        {
            get
            {
                return this.Corq102;
            }
            set
            {
                this.Corq102 = value;
            }
        }

        /// <summary>
        /// Adds Corq106, 107 and 109 and subtracts 108, 110 and 111, treating nulls as zero, then
        /// scales by salesRate; only kamf154 == 1 also adds Corq112, and case 2 matches the
        /// default. Example: 10+5-2+1-0-3 = 11, times 1.5 gives 16.5; with kamf154 1 and Corq112 =
        /// 4 it is 15 × 1.5 = 22.5. A null salesRate makes the result null.
        /// </summary>
        public void CalculateRawCorq101(int? kamf154, decimal? salesRate)
        {
            // A true Corq408 skips the formula and forces the raw quantity to zero.
            if (this.Corq408.IsTrue())
            {
                this.RawCorq101 = 0;
            }
            else
            {
                switch (kamf154)
                {
                    case 1: this.RawCorq101 = ((this.Corq106.NullToZero() + this.Corq107.NullToZero()) - this.Corq108.NullToZero() + this.Corq109.NullToZero() - this.Corq110.NullToZero() + this.Corq112.NullToZero() - this.Corq111.NullToZero()) * salesRate; break;
                    case 2: this.RawCorq101 = ((this.Corq106.NullToZero() + this.Corq107.NullToZero()) - this.Corq108.NullToZero() + this.Corq109.NullToZero() - this.Corq110.NullToZero() - this.Corq111.NullToZero()) * salesRate; break;
                    default: this.RawCorq101 = ((this.Corq106.NullToZero() + this.Corq107.NullToZero()) - this.Corq108.NullToZero() + this.Corq109.NullToZero() - this.Corq110.NullToZero() - this.Corq111.NullToZero()) * salesRate; break;
                };
            }
        }

		public void CalculateCorq101(PrecisionService precision, int? kamf154)
		{
			switch (kamf154)
			{
				// For modes 1 and 2 Corq111 is subtracted again after scaling by Corq201, and a
				// negative result is replaced by 0. Example: raw 16.5 × Corq201 2 − Corq111 3 =
				// 30, while raw 1 × 2 − 3 = −1 becomes 0. A null operand makes the whole
				// expression null.
				case 1: case 2: this.Corq101 = ((this.RawCorq101 * this.Corq201) - this.Corq111).NullToTarget(c => c < 0 && c != null, c => 0); break;
				default: Corq101 = (RawCorq101 * Corq201).NullToTarget(c => c < 0 && c != null, c => 0); break;
			};

			// Rounding comes last, after negatives have already been replaced by zero.
			this.Corq101 = precision.Lpdt036Round(this.Corq101);
		}
	}
}
