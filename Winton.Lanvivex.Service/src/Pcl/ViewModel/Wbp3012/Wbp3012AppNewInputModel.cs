/*
 * Input for creating a new bill: the BillInputModel base plus two plain supplier code strings,
 * neither of which is validated here.
 */
using Newtonsoft.Json;
using Winton.Apos.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3012
{
    public class Wbp3012AppNewInputModel : BillInputModel
    {
        /// <summary>
        /// 供应商编号
        /// </summary>
        public string Supl001 { get; set; }

        /// <summary>
        /// 供应商品编号
        /// </summary>
        public string Supl002 { get; set; }
    }
}
