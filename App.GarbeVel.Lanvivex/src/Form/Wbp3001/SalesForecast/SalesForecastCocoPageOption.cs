/*
 * Carries settings in a plain property bag with no logic of its own; nullable members let a caller
 * leave a value unset.
 */
using System;
using System.Collections.Generic;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001.SalesForecast
{
    public class SalesForecastCocoPageOption
    {
        public Guid? K1mf800 { get; set; }
        public string K1mf101 { get; set; }
        public List<Wbw3001Wbik1dt> DefaultK1dt102s { get; set; }

        /// <summary>
        /// Null stands for no value given, which differs from an explicit false.
        /// </summary>
        public bool? Editable { get; set; }
        public Func<bool> OnConfirm { get; set; }
    }
}
