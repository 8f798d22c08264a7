/*
 * Concrete message model; columns and schema come from SendMessageBaseModel.
 */
namespace Winton.Apos.Model
{
    public class SendMessageModel : SendMessageBaseModel
    {
    }
}
