/*
 * Pairs a UserResponse with a list of Wbik1dt detail rows returned as Result.
 */
using Winton.Core;
using System.Collections.Generic;
using Winton.Lanvivex.Service.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    public class Wbp3001ForecastOutputModel
    {
        public UserResponse UserResponse { get; set; }

        public List<Wbik1dt> Result {get;set;}
    }
}
