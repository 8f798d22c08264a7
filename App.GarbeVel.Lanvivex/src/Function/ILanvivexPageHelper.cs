namespace App.GarbeVel.Lanvivex.Function
{
    /// <summary>
    /// Page helpers of the app's own pages, beside those of IPageHelper.
    /// </summary>
    public interface ILanvivexPageHelper
    {
        /// <summary>
        /// Shows the busy indicator until the next page appears.
        /// </summary>
        void StartLoader();
    }
}
