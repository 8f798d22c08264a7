/*
 * Adds nothing to BillOutputModel; it only fixes TMaster and T to the IBillWbik1mf and
 * IBillWbik1dt constraints.
 */
using Winton.Lanvivex.Service.Model;
using Newtonsoft.Json;


namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3012
{
    public class Wbp3012AppValidateCartOutputModel<TMaster, T> : BillOutputModel<TMaster, T>
        where TMaster : IBillWbik1mf
        where T : IBillWbik1dt
    {
    }
}
