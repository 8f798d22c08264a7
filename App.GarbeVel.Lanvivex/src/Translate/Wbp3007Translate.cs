/*
 * Holds two display strings for one form and fills them by locale code. "ZH-TW" and "ZH-CN" each
 * get their own text. Any other code calls Initialize again with its default "ZH-TW". Until
 * Initialize runs, both properties stay null.
 */
using Winton.Core.App;

namespace App.GarbeVel.Lanvivex.Translate
{
    public class Wbp3007Translate
    {
        public string 已生產 { get; internal set; }
        public string 生產詳情 { get; internal set; }
        public void Initialize(string localizeType = "ZH-TW")
        {
            switch (localizeType)
            {
                case "ZH-TW":
                    this.已生產 = "已生產";
                    this.生產詳情 = "生產詳情";
                    break;
                case "ZH-CN":
                    this.已生產 = "已生产";
                    this.生產詳情 = "生产详情";
                    break;
                default:
                    this.Initialize();
                    break;
            }
        }
    }
}
