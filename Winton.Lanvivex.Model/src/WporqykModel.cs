/*
 * Empty subclass of WporqykBaseModel that adds no members or attributes.
 */
namespace Winton.Lanvivex.Model

{
    public class WporqykModel : WporqykBaseModel
    {
    }
}
