namespace App.GarbeVel.Lanvivex
{
    /// <summary>
    /// Codes of the UserResponse a call stopped at (PostAsyncResult.ResponseCode).
    /// </summary>
    public static class LanvivexResponseCode
    {
        /// <summary>
        /// New/Edit stopped before input by a customized reply (UserResponse.NewCustomize, Code 6)
        /// carrying its flag and data.
        /// </summary>
        public const int 輸入前先確認 = 6;
    }
}
