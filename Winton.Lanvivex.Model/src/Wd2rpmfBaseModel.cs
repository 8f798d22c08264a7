using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Winton.Apos.Model;
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// 打印明細檔
    /// </summary>
    [TableName("Wd2rpmf")]
    [KeyField(nameof(Rpmf710) + "," + nameof(Rpmf001) + "," + nameof(Rpmf002) + "," + nameof(Rpmf003))]
    public partial class Wd2rpmfBaseModel : LanvivexCustActiveRecord
    {
    }
}
