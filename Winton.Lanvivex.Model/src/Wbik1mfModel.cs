using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Apos.Model;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Adds only the bill-state codes; everything else is inherited from Wbik1mfBaseModel.
    /// </summary>
    public class Wbik1mfModel : Wbik1mfBaseModel
    {
        /// <summary>
        /// BillState codes: 0 open (editable, can be submitted), 10 returned (editable again),
        /// 40 in audit (awaiting the store's audit or approval).
        /// </summary>
        public enum BillStateEnum
        {
            開立中 = 0,
            已退回 = 10,
            稽核中 = 40
        }
    }
}
