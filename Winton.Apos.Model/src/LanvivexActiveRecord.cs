using Winton.Core.MicroOrm;

namespace Winton.Apos.Model
{
    /// <summary>
    /// Base for models using the default ActiveRecord mapping, shared under ILanvivexBaseActiveRecord.
    /// </summary>
    public class LanvivexActiveRecord : ActiveRecord, ILanvivexBaseActiveRecord
    {
    }

    /// <summary>
    /// Base for models that declare a custom schema via ActiveRecordCust.
    /// </summary>
    public class LanvivexCustActiveRecord : ActiveRecordCust, ILanvivexBaseActiveRecord
    {
    }
}
