namespace Winton.Core.Base
{
    /// <summary>
    /// A reply that may ask the user a question before the call goes on.
    /// </summary>
    public interface IUserResponse
    {
        UserResponse UserResponse { get; set; }
    }
}
