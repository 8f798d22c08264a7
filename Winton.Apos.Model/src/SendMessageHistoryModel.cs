/*
 * Concrete history model; columns and schema come from SendMessageHistoryBaseModel.
 */
namespace Winton.Apos.Model
{
    public class SendMessageHistoryModel : SendMessageHistoryBaseModel
    {
    }
}
