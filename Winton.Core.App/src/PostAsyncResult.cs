namespace Winton.Core.App
{
    /// <summary>
    /// Outcome of a call whose reply may ask the user. Success: the server was reached and answered
    /// with Status "200". IsContinue: besides, nothing is left to answer, so the caller may go on.
    /// When the call stopped at a UserResponse, ResponseCode and NotContinueFlag are its Code and
    /// ResponseFlag.
    /// </summary>
    public class PostAsyncResult
    {
        public bool Success { get; set; }

        public bool IsContinue { get; set; }

        public int? ResponseCode { get; set; }

        public string NotContinueFlag { get; set; }
    }
}
