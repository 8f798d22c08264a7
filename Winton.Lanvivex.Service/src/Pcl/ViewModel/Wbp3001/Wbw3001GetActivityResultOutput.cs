/*
 * Holds a K1dt502 string and three lists of Wbw3001Wbik1dt rows: new promo, new free and new
 * buy-together orders.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    public class Wbw3001GetActivityResultOutput
    {
        public string K1dt502 { get; set; }
        public List<Wbw3001Wbik1dt> NewPromoOrders { get; set; }
        public List<Wbw3001Wbik1dt> NewFreeOrders { get; set; }
        public List<Wbw3001Wbik1dt> NewBuyTogetherOrders { get; set; }
    }
}
