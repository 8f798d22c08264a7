/*
 * Password-update response; DoUpdatePassword treats a false Success as failure.
 */
namespace App.GarbeVel.Lanvivex.ViewModels
{
    public class UpdatePassResultModel
    {
        public bool Success { get; set; }
    }
}
