/*
 * Input and output of the Coco forecast form, whose row type computes its forecast in one call.
 * SalesForecastCocoWbicorq maps Corq fields onto the K1dt and Rq names used by ICalculateSys001
 * and ICalculateRq102. Unlike SalesForecast7Wbicorq, CalculateCorq101 builds RawCorq101 itself,
 * takes no mode switch and has no Corq408 check. In this version Corq111 is subtracted both before
 * and after scaling.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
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
	public class SalesForecastCocoInput : UserResponse
	{
		public Guid? K1mf800 { get; set; }

		public string K1mf101 { get; set; }

		public SalesForecastCocoWbicorq Master { get; set; }

		public List<SalesForecastCocoWbicorq> Wbicorqs { get; set; }
	}

	public class SalesForecastCocoOutput
	{
		public string Title { get; set; }

		public JObject WbicorqDef { get; set; }

		public SalesForecastCocoWbicorq Master { get; set; }

		public FormGroupedDetailModel<SalesForecastCocoWbicorq> GroupedDetail { get; set; }

		public List<TextDecimalValueModel> Aqxs001s { get; set; }

		public string AlertMsg { get; set; }

		public decimal? Corq203 { get; set; }

		public string LackDatesHint { get; set; }

		public decimal? SalesRate { get; set; }

		public List<SalesForecastCocoWbicorq> Detail { get; set; }
	}

	public class SalesForecastCocoWbicorq : Wbicorq, ICalculateSys001, ICalculateRq102
	{
		[ResultColumn, JsonProperty]
		public int? Itut004 { get; set; }

		[ResultColumn, JsonProperty]
		public int? Itut005 { get; set; }

		[JsonProperty]
		public decimal? RawCorq101 { get; set; }

		/// <summary>
		/// Unlike the other properties here, its setter raises OnPropertyChanged, so a bound view
		/// refreshes when the hint changes.
		/// </summary>
		[JsonProperty]
		public string LackDatesHint
		{
			get
			{
				return this._LackDatesHint;
			}
			set
			{
				this._LackDatesHint = value;
				this.OnPropertyChanged();
			}
		}
		/// <summary>
		/// Backing storage for LackDatesHint; set it through the public property, or the change
		/// notice is not raised.
		/// </summary>
		private string _LackDatesHint { get; set; }

		/// <summary>
		/// CalculateCorq101 reads its salesRate parameter, not this property, so setting this alone
		/// changes no result.
		/// </summary>
		[JsonProperty]
		public decimal? SalesRate { get; set; }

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
		/// Example: Corq106–111 = 10, 5, 2, 1, 0, 3 with salesRate 2 gives raw (11) × 2 = 22. With
		/// Corq201 = 1, 22 − 3 = 19, which is then rounded. A result below zero becomes 0, and a
		/// null salesRate or Corq201 leaves Corq101 null before rounding.
		/// </summary>
		public void CalculateCorq101(PrecisionService precision, decimal? salesRate)
		{
			this.RawCorq101 = ((this.Corq106.NullToZero() + this.Corq107.NullToZero()) - this.Corq108.NullToZero() + this.Corq109.NullToZero() - this.Corq110.NullToZero() - this.Corq111.NullToZero()) * salesRate;
			this.Corq101 = (this.RawCorq101 * this.Corq201 - this.Corq111).NullToTarget(c => c < 0 && c != null, c => 0);
			this.Corq101 = precision.Lpdt036Round(this.Corq101);
		}
	}
}
