namespace Winton.Lanvivex.Service.Pcl._.Model
{
    /// <summary>
    /// Field names of Wbik1mf, for the resource and bindings that take a field by name.
    /// </summary>
    public static class Wbik1mf
    {
        public const string K1mf004 = nameof(global::Winton.Lanvivex.Service.Model.Wbik1mf.K1mf004);
        public const string K1mf010 = nameof(global::Winton.Lanvivex.Service.Model.Wbik1mf.K1mf010);
        public const string K1mf011 = nameof(global::Winton.Lanvivex.Service.Model.Wbik1mf.K1mf011);
        public const string K1mf100 = nameof(global::Winton.Lanvivex.Service.Model.Wbik1mf.K1mf100);
    }

    /// <summary>
    /// Field names of Wbik1dt, for the resource and bindings that take a field by name.
    /// </summary>
    public static class Wbik1dt
    {
        public const string K1dt002 = nameof(global::Winton.Lanvivex.Service.Model.Wbik1dt.K1dt002);
        public const string K1dt003 = nameof(global::Winton.Lanvivex.Service.Model.Wbik1dt.K1dt003);
        public const string K1dt101 = nameof(global::Winton.Lanvivex.Service.Model.Wbik1dt.K1dt101);
        public const string K1dt103 = nameof(global::Winton.Lanvivex.Service.Model.Wbik1dt.K1dt103);
    }
}
