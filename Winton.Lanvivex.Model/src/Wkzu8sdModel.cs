/*
 * Extends Wkzu8sdBaseModel without adding any members.
 */
namespace Winton.Lanvivex.Model
{
    public class Wkzu8sdModel : Wkzu8sdBaseModel
    {
        #region Additional fields and properties
       
        #endregion
    }
}
