/*
 * Holds WhenException, six named ways of handling an exception, from a plain message to logging.
 */
namespace Winton.Core
{
    public class WExceptionEnum
    {
        public enum WhenException
        {
            Default,
            MessageOnly,
            MessageAndLogged,
            ErrorPageAndLogged,
            NotError,
            UserResponse
        }
    }
}
