namespace App.GarbeVel.Lanvivex
{
    /// <summary>
    /// appconfig.
    /// </summary>
    public class LanvivexAppConfig
    {
        /// <summary>
        /// Fallback server used by LanvivexAppProperties.Server when no server has been saved.
        /// </summary>
        public const string WebPosSite = "https://webpos.example/";
        public const bool IsStoreApp = true;
    }
}
