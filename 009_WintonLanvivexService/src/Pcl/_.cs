namespace Winton.Lanvivex.Service.Pcl._
{
    /// <summary>
    /// 欄位名稱：各表的欄位名，如 _.Model.Wbik1dt.K1dt101 為 "K1dt101"
    /// </summary>
    public static class Model
    {
        public static class Wbik1mf
        {
            public const string K1mf004 = nameof(K1mf004);
            public const string K1mf010 = nameof(K1mf010);
            public const string K1mf011 = nameof(K1mf011);
            public const string K1mf100 = nameof(K1mf100);
        }

        public static class Wbik1dt
        {
            public const string K1dt002 = nameof(K1dt002);
            public const string K1dt003 = nameof(K1dt003);
            public const string K1dt101 = nameof(K1dt101);
            public const string K1dt103 = nameof(K1dt103);
        }
    }
}
