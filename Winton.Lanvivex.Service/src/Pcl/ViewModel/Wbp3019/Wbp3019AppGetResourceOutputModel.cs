/*
 * Reuses AppGetResourceOutputModel unchanged, adding no members of its own.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3019
{
    public class Wbp3019AppGetResourceOutputModel : AppGetResourceOutputModel
    {
    }
}
