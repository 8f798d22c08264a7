/*
 * Extends AppGetResourceOutputModel with one list of TextValueModel entries named Reasons.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Winton.Core;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3002
{
    public class Wbp3002AppGetResourceOutputModel : AppGetResourceOutputModel
    {
        public List<TextValueModel> Reasons { get; set; }
    }
}
