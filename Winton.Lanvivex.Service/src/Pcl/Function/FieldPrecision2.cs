/*
 * Maps a bill id to five lists of column names, one list per WBW0004 target named in the field
 * comments, so callers walk only the columns that bill uses. GetBill is the only entry point: it
 * builds a new instance, and SetColumns fills it through one switch on the id. The lists are
 * public fields kept in insertion order and never sorted, so the order of the Add calls below is
 * the order callers see. Ids the switch does not name produce five empty lists rather than null.
 */
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.Function
{
    public class FieldPrecision2
    {
        //下列lpdt0xx_fileds是明细表中的字段，供lpdt36，37，42，43，44
        //明细表中的金额类字段万一有整数部分长度超过7位数，请考虑通过projectA的修改解决

        //WBW0004.lpdt036 遍历字段列表
        public List<string> Lpdt036Fields;
        //WBW0004.lpdt037 遍历字段列表        
        public List<string> Lpdt037Fields;
        //WBW0004.lpdt042 遍历字段列表        
        public List<string> Lpdt042Fields;
        //WBW0004.lpdt043 遍历字段列表        
        public List<string> Lpdt043Fields;
        //WBW0004.lpdt044 遍历字段列表        
        public List<string> Lpdt044Fields;
        //BillId
        public static FieldPrecision2 GetBill(string billId)
        {
            // A fresh object is built on every call and nothing is cached, so two calls for the
            // same id return separate lists and a caller changing one does not affect the other.
            FieldPrecision2 precision2 = new FieldPrecision2();
            //Setvalues by BillId
            precision2.SetColumns(billId);
            // Example: GetBill("WBW3002") returns Lpdt036 = [K1DT101, K1MF303], Lpdt042 =
            // [K1DT201], Lpdt043 = [K1DT202, K1MF302], and empty Lpdt037 and Lpdt044.
            return precision2;
        }

        /// <summary>
        /// 本文件都是从wbik1dt的x列在wbw0004的各表头之间对应 遍历字段主要用于平台，计算保存前
        /// 其他的公共方法是businessBase的各个函数公共页面需要遍历自定义字段时取得遍历的表头字段
        /// 具体写到哪些则根据当前业务的列类型设定来决定，而公共页面则是根据字段类型进行计算。
        /// </summary>
        /// <param name="billId"></param>
        private void SetColumns(string billId)
        {
            #region point level fileds in lpdt03
            // All five lists are created before the switch, including for ids it does not name, so
            // callers can iterate them without null checks; running SetColumns again on the same
            // object would replace the earlier lists rather than append to them.
            Lpdt036Fields = new List<string>();
            Lpdt037Fields = new List<string>();
            #endregion

            #region detail fileds in lpdt04
            Lpdt042Fields = new List<string>();
            Lpdt043Fields = new List<string>();
            Lpdt044Fields = new List<string>();
            #endregion

            // Matching is exact and case-sensitive: "wbw3001", an id with extra spaces, or a null
            // id all reach default. Most cases share one shape (quantity columns plus K1MF303 into
            // Lpdt036, K1DT201 into Lpdt042, K1DT202 then K1MF302 into Lpdt043) and differ only in
            // which K1DT1xx quantity columns and extra K1MF columns they add.
            switch (billId)
            {
                //ok
                case "WBW3001":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");
                    Lpdt036Fields.Add("K1DT103");
                    Lpdt036Fields.Add("K1DT104");
                    Lpdt036Fields.Add("K1DT105");                    

                    // K1MF303 sits in the same list as the K1DT quantity columns, so one pass over
                    // Lpdt036 covers both prefixes.
                    Lpdt036Fields.Add("K1MF303");

                    // Every case that fills Lpdt042 puts K1DT201 in it and nothing else.
                    Lpdt042Fields.Add("K1DT201");

                    // In every case that adds K1DT202, it comes before K1MF302 in Lpdt043, so a
                    // walk of that list always reaches K1DT202 first.
                    Lpdt043Fields.Add("K1DT202");

                    // K1MF301 appears in this case only; K1MF304 below is also added by WBW3004,
                    // WBW3023, WBW3033 and WBW3034.
                    Lpdt043Fields.Add("K1MF301");
                    Lpdt043Fields.Add("K1MF302");
                    Lpdt043Fields.Add("K1MF304");
                    break;
                //ok
                case "WBW3002":
                    // WBW3002 and WBW3003, like WBW3013, WBW3014, WBW3018, WBW3019, WBW3027,
                    // WBW3030 and WBW3035, carry the smallest common set, with K1DT101 as the sole
                    // quantity column.
                    Lpdt036Fields.Add("K1DT101");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                //ok    
                case "WBW3003":
                    Lpdt036Fields.Add("K1DT101");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");
                    
                    Lpdt043Fields.Add("K1DT202");
                    
                    Lpdt043Fields.Add("K1MF302");
                    break;
                //ok
                case "WBW3005":
                    // WBW3005, WBW3010, WBW3016, WBW3026, WBW3028 and WBW3029 share one layout:
                    // K1DT101 and K1DT102 as quantity columns plus the usual K1MF303, K1DT201,
                    // K1DT202 and K1MF302.
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                //ok
                case "WBW3004":
                    // Quantity columns need not be contiguous: WBW3004 uses K1DT101 and K1DT110
                    // with nothing between them.
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT110");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    Lpdt043Fields.Add("K1MF304");
                    break;
                //ok
                case "WBW3006":
                    // WBW3006, WBW3007 and WBW3008 extend the quantity run by one column each:
                    // K1DT101–K1DT103, K1DT101–K1DT104 and K1DT101–K1DT105.
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");
                    Lpdt036Fields.Add("K1DT103");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                //ok
                case "WBW3007":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");
                    Lpdt036Fields.Add("K1DT103");
                    Lpdt036Fields.Add("K1DT104");

                    Lpdt036Fields.Add("K1MF303");
                    
                    Lpdt042Fields.Add("K1DT201");
                    
                    Lpdt043Fields.Add("K1DT202");
                    
                    Lpdt043Fields.Add("K1MF302");
                    break;
                //ok
                case "WBW3008":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");
                    Lpdt036Fields.Add("K1DT103");
                    Lpdt036Fields.Add("K1DT104");
                    Lpdt036Fields.Add("K1DT105");

                    Lpdt036Fields.Add("K1MF303");
                    
                    Lpdt042Fields.Add("K1DT201");
                    
                    Lpdt043Fields.Add("K1DT202");
                    
                    Lpdt043Fields.Add("K1MF302");
                    break;
                //ok
                case "WBW3010":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");
                    
                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3011":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT104");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3012":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT110");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3013":
                    Lpdt036Fields.Add("K1DT101");
                    
                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3014":
                    Lpdt036Fields.Add("K1DT101");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3016":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3017":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT104");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3018":
                    Lpdt036Fields.Add("K1DT101");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3019":
                    Lpdt036Fields.Add("K1DT101");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                // WBW3020 departs from the usual shape: it fills neither Lpdt036 nor Lpdt042, puts
                // quantity columns K1DT102 and K1DT104 into Lpdt043 ahead of K1DT202 and K1MF302,
                // and is the only case that adds to Lpdt044, with K1DT103.
                case "WBW3020":
                    Lpdt043Fields.Add("K1DT102");
                    Lpdt043Fields.Add("K1DT104");
                    
                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");

                    Lpdt044Fields.Add("K1DT103");
                    break;
                // WBW3021 fills only Lpdt036, with the single column GDDT101, the only name here
                // outside the K1DT and K1MF prefixes; the other four lists stay empty.
                case "WBW3021":
                    //areaList
                    Lpdt036Fields.Add("GDDT101");
                    break;
                case "WBW3022":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");
                    Lpdt036Fields.Add("K1DT110");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                // WBW3023 combines the run K1DT101–K1DT103 with K1DT110 and adds K1MF304 after
                // K1MF302 in Lpdt043.
                case "WBW3023":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");
                    Lpdt036Fields.Add("K1DT103");
                    Lpdt036Fields.Add("K1DT110");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    Lpdt043Fields.Add("K1MF304");
                    break;
                case "WBW3024":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT110");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                // WBW3025 adds nothing to Lpdt042 and leaves K1DT202 out of Lpdt043, so for this
                // bill K1MF302 is the only column walked there.
                case "WBW3025":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3026":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3027":
                    Lpdt036Fields.Add("K1DT101");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3028":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3029":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3030":
                    Lpdt036Fields.Add("K1DT101");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                // WBW3031 is the only case that fills Lpdt037, with K1DT301; WBW3032 below places
                // K1DT301 in Lpdt036 instead, so the same column lands in a different list
                // depending on the bill.
                case "WBW3031":
                    Lpdt036Fields.Add("K1DT101");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt037Fields.Add("K1DT301");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3032":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT301");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                // WBW3033 and WBW3034 are the only cases that add K1MF305 and carry the longest
                // quantity lists; WBW3034 takes nine of K1DT101–K1DT110, skipping only K1DT105.
                case "WBW3033":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");
                    Lpdt036Fields.Add("K1DT107");
                    Lpdt036Fields.Add("K1DT108");
                    Lpdt036Fields.Add("K1DT109");
                    Lpdt036Fields.Add("K1DT110");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    Lpdt043Fields.Add("K1MF304");
                    Lpdt043Fields.Add("K1MF305");
                    break;
                case "WBW3034":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT102");
                    Lpdt036Fields.Add("K1DT103");
                    Lpdt036Fields.Add("K1DT104");
                    Lpdt036Fields.Add("K1DT106");
                    Lpdt036Fields.Add("K1DT107");
                    Lpdt036Fields.Add("K1DT108");
                    Lpdt036Fields.Add("K1DT109");
                    Lpdt036Fields.Add("K1DT110");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    Lpdt043Fields.Add("K1MF304");
                    Lpdt043Fields.Add("K1MF305");
                    break;
                case "WBW3035":
                    Lpdt036Fields.Add("K1DT101");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                case "WBW3036":
                    Lpdt036Fields.Add("K1DT101");
                    Lpdt036Fields.Add("K1DT110");

                    Lpdt036Fields.Add("K1MF303");

                    Lpdt042Fields.Add("K1DT201");

                    Lpdt043Fields.Add("K1DT202");

                    Lpdt043Fields.Add("K1MF302");
                    break;
                // Any other id, such as WBW3009 or WBW3015, which no case names, leaves all five
                // lists empty, so a caller walking them does nothing instead of failing.
                default:
                    break;
            }
        }
    }
}
