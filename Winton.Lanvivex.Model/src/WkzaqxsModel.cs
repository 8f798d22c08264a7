using Newtonsoft.Json;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Wkzaqxs 資料表對應的 Model
    /// </summary>
    [TableName("Wkzaqxs")]
    [KeyField("Aqxs710,Aqxs001")]
    [OrderBy("Aqxs710,Aqxs001")]
    public class WkzaqxsModel : WkzaqxsBaseModel
    {
        #region Additional fields and properties

        #endregion
    }
}
