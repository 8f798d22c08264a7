/*
 * Empty subclass that inherits every mapped column, key and validation rule of WposamdBaseModel.
 */
using Winton.Core.MicroOrm;
using Winton.Core;
///<summary>
///品項銷售統計主檔
///</summary>
namespace Winton.Lanvivex.Model
{
    public class WposamdModel : WposamdBaseModel
    {
    }
}
