/*
 * Concrete Wbiitut model adding only the IItut interface to WbiitutBaseModel.
 */
namespace Winton.Apos.Model
{
    public class WbiitutModel : WbiitutBaseModel, IItut
    {
    }
}
