namespace Winton.Core.App
{
    /// <summary>
    /// 自動存檔失敗的資料
    /// </summary>
    public class SaveConfirmFailedModel
    {
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Msg { get; set; }

        /// <summary>
        /// Gets or sets the k1mf100.
        /// </summary>
        /// <value>The k1mf100.</value>
        public string K1mf100 { get; set; }
    }

}
