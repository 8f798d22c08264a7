/*
 * Supplies shared UI text for actions, cart, search, email and image-picking prompts, and
 * Initialize loads either Traditional or Simplified Chinese into every property. Callers read the
 * properties after Initialize has run. A few values are composite format strings that need
 * string.Format with one argument before display.
 */
namespace App.GarbeVel.Lanvivex
{
	public class CommonTranslate
	{
		/// <summary>
		/// Properties stay null until Initialize runs; both language cases assign every property,
		/// so no property is left null after any call.
		/// </summary>
		public string 刪除 { get; private set; }
		public string 編輯 { get; private set; }
		public string 保存 { get; private set; }
		public string 提交 { get; private set; }
		public string 再來一單 { get; private set; }
		public string 件商品 { get; private set; }
		public string 合計 { get; private set; }
		public string 暫無資料 { get; private set; }
		/// <summary>
		/// Format template with a {0} slot; for example, string.Format(暫無0資料, "訂單") gives "暫無訂單資料",
		/// while 暫無資料 is the fixed form without a slot.
		/// </summary>
		public string 暫無0資料 { get; private set; }
		public string 下單 { get; private set; }
		public string 清空購物車 { get; private set; }
		public string 清空 { get; private set; }
		public string 全部 { get; private set; }
		public string 待提交 { get; private set; }
		public string 確定刪除資料 { get; private set; }
		public string 請輸入 { get; private set; }
		public string 請選擇 { get; private set; }
		public string 沒有項目 { get; private set; }
		/// <summary>
		/// Template taking a number as {0}: string.Format with 6 gives "需要為6的倍數".
		/// </summary>
		public string 需要為的倍數 { get; private set; }
		public string 小於下限 { get; private set; }
		public string 超過上限 { get; private set; }
		public string 憑證 { get; private set; }
		public string 選取 { get; private set; }
		public string 圖片 { get; private set; }
		public string 拍照 { get; private set; }
		public string 從相冊選取 { get; private set; }
		/// <summary>
		/// From here down the setters are internal rather than private, so other code in this
		/// assembly can overwrite these labels after Initialize. A later Initialize call then
		/// replaces those changes.
		/// </summary>
		public string 發郵件 { get; internal set; }
		public string 發送郵件 { get; internal set; }
		public string 修改單價 { get; internal set; }
		public string 輸入新單價 { get; internal set; }
		public string 收件人 { get; internal set; }
		public string 寄件人 { get; internal set; }
		public string 多個郵箱 { get; internal set; }
		public string 主旨 { get; internal set; }
		public string 內容 { get; internal set; }
		public string 寄發 { get; internal set; }
		public string 不正確的郵件位址 { get; internal set; }
		public string 一周 { get; internal set; }
		public string 半年 { get; internal set; }
		public string 一月 { get; internal set; }
		public string 一年 { get; internal set; }
		public string 搜尋 { get; internal set; }
		public string 請輸入搜尋條件 { get; internal set; }
		public string 搜尋商品品牌名稱 { get; internal set; }
		public string 搜尋歷史 { get; internal set; }
		public string 清空歷史 { get; internal set; }
		/// <summary>
		/// Template that wraps the search text {0} in corner brackets; with {0} = "abc" it reads
		/// 沒有符合「abc」的項目.
		/// </summary>
		public string 沒有符合Q的項目 { get; internal set; }
		public string 沒有搜尋條件 { get; internal set; }
		public string 確定 { get; internal set; }
		public string 新增商品 { get; internal set; }
		public string 儲存成功但提交失敗 { get; internal set; }

		/// <summary>
		/// Matching is exact and case-sensitive, so only "ZH-TW" and "ZH-CN" select a language, and
		/// callers must pass the upper-cased form.
		/// </summary>
		public void Initialize(string localizeType = "ZH-TW")
		{
			switch (localizeType)
			{
				case "ZH-TW":
					this.刪除 = "刪除";
					this.編輯 = "編輯";
					this.保存 = "保存";
					this.提交 = "提交";
					this.再來一單 = "再來一單";
					this.件商品 = "件商品";
					this.合計 = "合計";
					this.暫無資料 = "暫無資料";
					this.暫無0資料 = "暫無{0}資料";
					this.下單 = "下單";
					this.清空購物車 = "清空購物車";
					this.清空 = "清空";
					this.全部 = "全部";
					this.待提交 = "待提交";
					this.確定刪除資料 = "確定刪除資料";
					this.請輸入 = "請輸入";
					this.請選擇 = "請選擇";
					this.沒有項目 = "沒有項目";
					this.需要為的倍數 = "需要為{0}的倍數";
					this.小於下限 = "小於下限";
					this.超過上限 = "超過上限";
					this.憑證 = "憑證";
					this.選取 = "選取";
					this.圖片 = "圖片";
					this.拍照 = "拍照";
					this.從相冊選取 = "從相冊選取";
					this.發郵件 = "發郵件";
					this.發送郵件 = "發送郵件";
					this.修改單價 = "修改單價";
					this.輸入新單價 = "輸入新單價";
					this.收件人 = "收件人";
					this.寄件人 = "寄件人";
					this.多個郵箱 = "多個郵箱";
					this.主旨 = "主旨";
					this.寄發 = "寄發";
					this.內容 = "內容";
					this.不正確的郵件位址 = "不正確的郵件位址";
					this.一周 = "一周";
					this.半年 = "半年";
					this.一月 = "一月";
					this.一年 = "一年";
					this.搜尋 = "搜尋";
					this.請輸入搜尋條件 = "請輸入搜尋條件";
					this.搜尋商品品牌名稱 = "搜尋商品、品牌名稱";
					this.搜尋歷史 = "搜尋歷史";
					this.清空歷史 = "清空歷史";
					this.沒有符合Q的項目 = "沒有符合「{0}」的項目";
					this.沒有搜尋條件 = "沒有搜尋條件";
					this.確定 = "確定";
					this.新增商品 = "新增商品";
					this.儲存成功但提交失敗 = "儲存成功，但提交失敗";
					break;
				// The Simplified text is not always a script conversion of the Traditional text:
				// the search labels switch to the word 搜索. A new property therefore needs its own
				// hand-written entry in both branches.
				case "ZH-CN":
					this.刪除 = "删除";
					this.編輯 = "编辑";
					this.保存 = "保存";
					this.提交 = "提交";
					this.再來一單 = "再来一单";
					this.件商品 = "件商品";
					this.合計 = "合计";
					this.暫無資料 = "暂无资料";
					this.暫無0資料 = "暂无{0}资料";
					this.下單 = "下单";
					this.清空購物車 = "清空购物车";
					this.清空 = "清空";
					this.全部 = "全部";
					this.待提交 = "待提交";
					this.確定刪除資料 = "确定删除资料";
					this.請輸入 = "请输入";
					this.請選擇 = "请选择";
					this.沒有項目 = "没有项目";
					this.需要為的倍數 = "需要为{0}的倍数";
					this.小於下限 = "小于下限";
					this.超過上限 = "超过上限";
					this.憑證 = "凭证";
					this.選取 = "选取";
					this.圖片 = "图片";
					this.拍照 = "拍照";
					this.從相冊選取 = "从相册选取";
					this.發郵件 = "发邮件";
					this.發送郵件 = "发送邮件";
					this.修改單價 = "修改单价";
					this.輸入新單價 = "输入新单价";
					this.收件人 = "收件人";
					this.寄件人 = "寄件人";
					this.多個郵箱 = "多个邮箱";
					this.主旨 = "主旨";
					this.寄發 = "寄发";
					this.內容 = "内容";
					this.不正確的郵件位址 = "不正确的邮件位址";
					this.一周 = "一周";
					this.半年 = "半年";
					this.一月 = "一月";
					this.一年 = "一年";
					this.搜尋 = "搜索";
					this.請輸入搜尋條件 = "请输入搜索条件";
					this.搜尋商品品牌名稱 = "搜索商品、品牌名称";
					this.搜尋歷史 = "搜索历史";
					this.清空歷史 = "清空历史";
					this.沒有符合Q的項目 = "没有符合「{0}」的项目";
					this.沒有搜尋條件 = "没有搜索条件";
					this.確定 = "确定";
					this.新增商品 = "新增商品";
					this.儲存成功但提交失敗 = "储存成功，但提交失败";
					break;
				default:
					// The default "ZH-TW" selects the first case, so an unknown value such as
					// "EN-US" or null costs one extra call and ends with Traditional text.
					this.Initialize();
					break;
			}
		}
	}
}
