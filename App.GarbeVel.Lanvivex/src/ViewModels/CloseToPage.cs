/*
 * Declares CloseToPage, an enumeration with members ToStart, ToStartPrior and ToSelfIndexPage.
 */
using Winton.Core;
using Winton.Core.App;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.ViewModels {
    public enum CloseToPage { ToStart, ToStartPrior, ToSelfIndexPage }
}
