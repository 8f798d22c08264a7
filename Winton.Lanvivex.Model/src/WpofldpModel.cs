/*
 * Adds nothing to WpofldpBaseModel; it only inherits that class's mapping.
 */
using Winton.Core.MicroOrm;
using Winton.Core;

namespace Winton.Lanvivex.Model
{
    public class WpofldpModel : WpofldpBaseModel
    {
	}
}
