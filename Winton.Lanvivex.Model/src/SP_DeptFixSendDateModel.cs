/*
 * Empty subclass that inherits all of SP_DeptFixSendDateBaseModel's columns.
 */
using Winton.Core.MicroOrm;
using Newtonsoft.Json;


namespace Winton.Lanvivex.Model
{
    public class SP_DeptFixSendDateModel : SP_DeptFixSendDateBaseModel
    {
        
    }
}
