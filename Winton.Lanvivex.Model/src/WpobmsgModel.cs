/*
 * Empty subclass that inherits every WpobmsgBaseModel column and its table schema unchanged.
 */
using Winton.Core.MicroOrm;

namespace Winton.Lanvivex.Model
{
  public class WpobmsgModel : WpobmsgBaseModel
  {
  }
}
