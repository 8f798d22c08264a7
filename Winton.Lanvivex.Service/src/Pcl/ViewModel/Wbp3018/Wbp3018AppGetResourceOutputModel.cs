/*
 * Reuses AppGetResourceOutputModel unchanged, adding no members of its own.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3018
{
    public class Wbp3018AppGetResourceOutputModel : AppGetResourceOutputModel
    {
    }
}
