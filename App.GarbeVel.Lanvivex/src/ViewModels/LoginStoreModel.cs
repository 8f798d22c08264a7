/*
 * Response shape of the login-stores call, read by GetWebPosLanvivexLoginStores.
 */
using System.Collections.Generic;
using Winton.Core;

namespace App.GarbeVel.Lanvivex.ViewModels
{
    public class LoginStoreModel
    {
        public bool? IsStorePickUpable { get; set; }
        public List<TextValueModel> LoginStores { get; set; }
    }
}
