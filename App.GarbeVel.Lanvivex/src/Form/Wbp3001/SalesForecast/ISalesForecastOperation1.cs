/*
 * Declares what a sales forecast implementation exposes: rendering, reactivating and returning its
 * page, result rows and save input, showing one row by k1dt001 with a confirm callback, and
 * updating one row's value.
 */
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001;
using Xamarin.Forms;
using Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.GarbeVel.Lanvivex.Form.Wbp3001.SalesForecast {
    public interface ISalesForecastOperation1 {
        List<Wbw3001Wbik1dt> GetSalesForecastResult ();
        Task<bool> Render ();
        void Reactive();
        Page GetPage();
        int GetK1mf805 ();
        void ShowItemData (string k1dt001, Func<Wbw3001Wbik1dt, bool> onConfirm);
        SalesForecastSaveInput GetSaveData ();
        void UpdateK1dt102 (string k1dt001, decimal? corq102);
    }
}
