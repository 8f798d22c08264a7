/*
 * Empty subclass that inherits every WpoappsBaseModel column and attribute unchanged.
 */
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
  public class WpoappsModel : WpoappsBaseModel
  {
  }
}
