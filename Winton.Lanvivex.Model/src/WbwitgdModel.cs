/*
 * Empty subclass; all columns and attributes come from WbwitgdBaseModel.
 */
namespace Winton.Lanvivex.Model
{
    using Winton.Apos.Model;
    using Winton.Core;
    using Winton.Core.MicroOrm;

    public class WbwitgdModel : WbwitgdBaseModel
    {
    }
}
