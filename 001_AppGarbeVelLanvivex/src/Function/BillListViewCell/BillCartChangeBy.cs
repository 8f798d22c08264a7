using App.GarbeVel.Lanvivex.Function.ProductListViewCell;
using Newtonsoft.Json.Linq;
using Winton.Core;
using Winton.Lanvivex.Service.Pcl.Function;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Winton.Core.App;
using App.GarbeVel.Lanvivex.Function.ProductStatistic;
using Xamarin.Forms;
using Winton.Lanvivex.Service.Pcl.CloudInterface;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp2002;
using App.GarbeVel.Lanvivex.Function.ProductMenu;
using Winton.Lanvivex.Service.Pcl.ExecuteCore.Form;
using Winton.Lanvivex.Service.Pcl.MessageModel.Wbp2002;
using Winton.Lanvivex.Service.Pcl.MessageModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Winton.Lanvivex.Service.Pcl.DataMapInterface;
using Winton.Lanvivex.Service.Pcl.ExecuteCore.Component;
using Winton.Lanvivex.Service.Pcl.MessageModel.Wbp3001.SalesForecastBehavior;
using Winton.Lanvivex.Service.Pcl.CloudInterface.Wbp3001;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.DimensionAgent.ViewModel;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior;
using App.GarbeVel.Lanvivex.Form.Wbp3001.SalesForecast;

namespace App.GarbeVel.Lanvivex.Function.BillListViewCell {
    /// <summary>
    /// Tells cart handlers which kind of change raised an update, so they can react differently to
    /// a quantity change and to what follows it.
    /// </summary>
    public enum BillCartChangeBy { Quality, AfterSetQuality, Context, Other }
}
