/*
 * Plain property bag that passes optional values, a list of default detail rows, a nullable edit
 * flag and a bool-returning confirmation callback to an operation.
 */
using System;
using System.Collections.Generic;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001.SalesForecast
{
    public class SalesForecastOperation1Option
    {
        public Guid? K1mf800 { get; set; }
        public string K1mf101 { get; set; }
        public DateTime? K1mf004 { get; set; }
        public List<Wbw3001Wbik1dt> DefaultK1dt102s { get; set; }
        public bool? Editable { get; set; }
        public Func<bool> OnConfirm { get; set; }
    }
}
