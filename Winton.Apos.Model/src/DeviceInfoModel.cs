/*
 * Concrete DeviceInfo model; all columns and behaviour come from DeviceInfoBaseModel.
 */
namespace Winton.Apos.Model
{
    public class DeviceInfoModel : DeviceInfoBaseModel
    {
    }
}
