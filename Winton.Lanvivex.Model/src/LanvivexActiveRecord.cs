using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
    /// <summary>
    /// Empty subclass of ActiveRecord; the models in these files derive from LanvivexCustActiveRecord
    /// instead.
    /// </summary>
    public class LanvivexActiveRecord : ActiveRecord
    {

    }
}
