/*
 * Holds the display labels for bill statuses, one string property per status, which Initialize
 * fills with either Traditional or Simplified Chinese text. The property names keep their
 * Traditional form whichever language is loaded.
 */
namespace App.GarbeVel.Lanvivex
{
	public class BillStatusTranslate
	{
		/// <summary>
		/// Every label is null until Initialize runs. The private setters mean only Initialize can
		/// change a label, and each call replaces all fifteen of them at once.
		/// </summary>
		public string 作廢 { get; private set; }
		public string 審核 { get; private set; }
		public string 結案 { get; private set; }
		public string 提交 { get; private set; }
		public string 發貨 { get; private set; }
		public string 差異稽核 { get; private set; }
		public string 轉進貨 { get; private set; }
		public string 進貨 { get; private set; }
		public string 新單據 { get; private set; }
		public string 付款 { get; private set; }
		public string 收單 { get; private set; }
		public string 撥入 { get; private set; }
		public string 撥出 { get; private set; }
		public string 退回核定 { get; private set; }
		public string 退訂 { get; private set; }

		/// <summary>
		/// Accepts "ZH-TW" or "ZH-CN" only, matched exactly and case-sensitively, as produced by
		/// LanvivexAppProperties.Localize. Any other value, including null, falls back to Traditional
		/// Chinese.
		/// </summary>
		public void Initialize(string localizeType = "ZH-TW")
		{
			switch (localizeType)
			{
				case "ZH-TW":
					this.作廢 = "作廢";
					this.審核 = "審核";
					this.結案 = "結案";
					this.提交 = "提交";
					this.發貨 = "發貨";
					this.差異稽核 = "差異稽核";
					this.轉進貨 = "轉進貨";
					this.進貨 = "進貨";
					this.新單據 = "新單據";
					this.付款 = "付款";
					this.收單 = "收單";
					this.撥入 = "撥入";
					this.撥出 = "撥出";
					this.退回核定 = "退回核定";
					this.退訂 = "退訂";
					break;
				case "ZH-CN":
					this.作廢 = "作废";
					this.審核 = "审核";
					this.結案 = "结案";
					this.提交 = "提交";
					this.發貨 = "发货";
					this.差異稽核 = "差异稽核";
					this.轉進貨 = "转进货";
					this.進貨 = "进货";
					this.新單據 = "新单据";
					this.付款 = "付款";
					this.收單 = "收单";
					this.撥入 = "拨入";
					this.撥出 = "拨出";
					this.退回核定 = "退回核定";
					this.退訂 = "退订";
					break;
				default:
					// With no argument, the default "ZH-TW" selects the first case, so the
					// recursion ends after one extra call. For example, lowercase "zh-tw" lands
					// here and yields Traditional labels.
					this.Initialize();
					break;
			}
		}
	}
}
