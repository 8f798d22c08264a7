/*
 * Empty subclass that inherits all of SP_DeptCanSendDateExBaseModel's columns.
 */
using Winton.Core.MicroOrm;
using Winton.Apos.Model;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Model
{
    public class SP_DeptCanSendDateExModel : SP_DeptCanSendDateExBaseModel
    {

    }
}
