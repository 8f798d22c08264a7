/*
 * Bundles the inputs of the sales forecast forms into a single save request; each property holds
 * one form's input and stays null unless that form is sent.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Winton.Apos.Service.Pcl.Function;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior
{
    public class SalesForecastSaveInput
    {
        public SalesForecast5Input SalesForecast5 { get; set; }

        public SalesForecast6Input SalesForecast6 { get; set; }

        public SalesForecast7Input SalesForecast7 { get; set; }

        public SalesForecast8Input SalesForecast8 { get; set; }
        public SalesForecastCocoInput SalesForecastCoco { get; set; }

    }
}
