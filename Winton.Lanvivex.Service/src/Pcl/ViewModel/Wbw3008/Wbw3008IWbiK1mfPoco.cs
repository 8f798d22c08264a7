/*
 * Extends the bill header contract with a nullable K1dt702 date and K1dt001.
 */
using System;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbw3008
{
    public interface Wbw3008IWbiK1mfPoco : IBillWbik1mf
    {
        DateTime? K1dt702 { get; set; }

        string K1dt001 { get; set; }
    }
}
