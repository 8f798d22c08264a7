/*
 * Holds a Title string and a list of TextValueModel options for the dynamic box named in its own
 * comments, and has no logic.
 */
using Winton.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    public class Wbw3001Jsob001Option
    {
        /// <summary>
        /// 動態到手框標題
        /// </summary>
        public String Title { get; set; }

        /// <summary>
        /// 動態到手框內容
        /// </summary>
        public List<TextValueModel> Options { get; set; }
    }
}
