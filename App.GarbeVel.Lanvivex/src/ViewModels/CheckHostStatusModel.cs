/*
 * Response shape of the host-status call. ApiCheckHostStatus copies its URLs into app properties.
 * It treats a null IsStorePickUpable as false.
 */
using System.Collections.Generic;
using Winton.Core;

namespace App.GarbeVel.Lanvivex.ViewModels
{
    public class CheckHostStatusModel
    {
        public bool? IsDisplayCustId { get; set; }

        public string LoginUrl { get; set; }

        public string LogOutUrl { get; set; }

        public string SwitchStoreUrl { get; set; }

        public string Status { get; set; }

        public bool? IsStorePickUpable { get; set; }
        public List<TextValueModel> LoginStores { get; set; }
    }
}
