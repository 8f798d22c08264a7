/*
 * Empty subclass of WpoktmfBaseModel that adds no members or attributes.
 */
namespace Winton.Lanvivex.Model
{
    public class WpoktmfModel : WpoktmfBaseModel
    {
    }   
}
