/*
 * Carries three plain strings from an Alipay response: ResultStatus, Result and Memo.
 */
using System;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    public class Wbp3001AlipayResponseModel
    {
        public String ResultStatus { get; set; }
        public String Result { get; set; }
        public String Memo { get; set;}
    }
}
