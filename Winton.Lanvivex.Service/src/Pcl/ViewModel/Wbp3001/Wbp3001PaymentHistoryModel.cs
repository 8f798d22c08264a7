/*
 * Extends Wbijhfk with a Kamf130 value and a read-only PayBy that is computed on each read from
 * the Jhfk100 code and serialized because of JsonProperty.
 */
using Winton.Lanvivex.Service.Model;
using Newtonsoft.Json;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    public class Wbp3001PaymentHistoryModel : Wbijhfk
    {
        [JsonProperty]
        public Wbp3001PayMethod? PayBy
        {
            get
            {
                switch (this.Jhfk100)
                {
                    case "1":
                        return Wbp3001PayMethod.ATM;
                    case "2":
                        return Wbp3001PayMethod.CreditCart;
                    case "3":
                        return Wbp3001PayMethod.WebAlipay;
                    case "4":
                        return Wbp3001PayMethod.AppAlipay;
                    case "5":
                        return Wbp3001PayMethod.AppWebChat;
                }
                // Any code other than "1" to "5", null included, matches no case and yields null
                // instead of throwing.
                return null;
            }
        }

        [JsonProperty]
        public int? Kamf130 { get; set; }
    }
}
