/*
 * Adds a Group string to the text/value pair defined by TextValueModel.
 */
namespace Winton.Core
{
    public class TextValueGroupModel : TextValueModel
    {
        public string Group { get; set; }
    }
}
