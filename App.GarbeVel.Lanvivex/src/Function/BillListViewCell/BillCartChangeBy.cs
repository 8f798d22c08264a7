/*
 * Declares BillCartChangeBy, an enumeration whose four members Quality, AfterSetQuality, Context
 * and Other take default values 0 through 3.
 */
using Newtonsoft.Json.Linq;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl.Function;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Core.App;
using Xamarin.Forms;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior;

namespace App.GarbeVel.Lanvivex.Function.BillListViewCell {
    public enum BillCartChangeBy { Quality, AfterSetQuality, Context, Other }
}
