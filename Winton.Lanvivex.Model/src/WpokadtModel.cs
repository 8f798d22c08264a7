using Winton.Core.MicroOrm;
using Winton.Apos.Model;
 

namespace Winton.Lanvivex.Model
{  
	///<summary>
	///門市檔[一類]
	///</summary>
    public class WpokadtModel :  WpokadtBaseModel
    {        
    }
}
