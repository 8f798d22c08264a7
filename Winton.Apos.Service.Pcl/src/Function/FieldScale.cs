/*
 * Carries the decimal-place settings as nullable values, one property per setting, plus a string
 * constant for each that equals the property name (LPDT036 is "Lpdt036"), so a setting can be
 * named and matched to its property. Lpdt003 is decimal-typed; the others are int.
 */
namespace Winton.Apos.Service.Pcl.Function
{
    public class FieldScale
    {
        public const string LPDT003 = "Lpdt003";//數量小數位數
        public const string LPDT036 = "Lpdt036";//匯率小数位数
        public const string LPDT037 = "Lpdt037";//本位币金额小数位
        public const string LPDT042 = "Lpdt042";//订单数量小数位数
        public const string LPDT043 = "Lpdt043";//订单金额小数位数
        public const string LPDT044 = "Lpdt044";//出货数量小数位数
        public const string LPDT045 = "Lpdt045";//出货金额小数位数
        public const string LPDT046 = "Lpdt046";//无税金额计算小数位数


        public decimal? Lpdt003 { get; set; }//數量小數位數
        public int? Lpdt036 { get; set; }//匯率小数位数
        public int? Lpdt037 { get; set; }//本位币金额小数位
        public int? Lpdt042 { get; set; }//订单数量小数位数
        public int? Lpdt043 { get; set; }//订单金额小数位数
        public int? Lpdt044 { get; set; }//出货数量小数位数
        public int? Lpdt045 { get; set; }//出货金额小数位数
        public int? Lpdt046 { get; set; }//无税金额计算小数位数
    }
}
