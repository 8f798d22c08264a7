namespace Winton.Core
{
    /// <summary>
    /// 輸出 field 的時候可以用這個結構
    /// </summary>
    public class FieldDefModel
    {
        /// <summary>
        /// The same Field and Name pair as ClientGridColumn, without a width.
        /// </summary>
        public string Field { get; set; }
        public string Name { get; set; }
    }
}
