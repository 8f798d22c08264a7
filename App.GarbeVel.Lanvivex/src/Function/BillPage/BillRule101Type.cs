namespace App.GarbeVel.Lanvivex.Function.BillPage
{
    /// <summary>
    /// What a detail line's rule-101 code (T1dt101Value) is.
    /// </summary>
    public enum BillRule101Type
    {
        /// <summary>
        /// 貼紙碼
        /// </summary>
        StickerCode = 1,

        /// <summary>
        /// 條碼
        /// </summary>
        BarCode = 2
    }
}
