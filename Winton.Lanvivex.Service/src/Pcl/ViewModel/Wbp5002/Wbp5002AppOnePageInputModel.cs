/*
 * Paged query input for a one-page app screen that adds an optional begin date and end date to the
 * base page model; either date may be left null.
 */
using Newtonsoft.Json;
using Winton.Core;
using Winton.Core.MicroOrm;
using Winton.Lanvivex.Resource;
using System;
using System.ComponentModel.DataAnnotations;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp5002
{
    public class Wbp5002AppOnePageInputModel : AppOnePageInputModel
    {
        public DateTime? BeginDate { get; set; }


        public DateTime? EndDate { get; set; }
    }
}
