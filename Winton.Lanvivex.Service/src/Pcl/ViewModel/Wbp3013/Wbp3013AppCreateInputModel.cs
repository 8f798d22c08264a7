/*
 * Bill input model restricted to IBillWbik1mf headers and IBillWbik1dt details, adding no members.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3013
{
    using Winton.Lanvivex.Model;

    public class Wbp3013AppCreateInputModel<TMaster, T> : BillInputModel<TMaster, T>
        where TMaster : IBillWbik1mf
        where T : IBillWbik1dt
    {
    }
}
