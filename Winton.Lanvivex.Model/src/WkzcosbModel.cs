/*
 * Extends WkzcosbBaseModel without adding any members.
 */
namespace Winton.Lanvivex.Model
{
    public class WkzcosbModel : WkzcosbBaseModel
    {
        #region Additional fields and properties

        #endregion
    }
}
