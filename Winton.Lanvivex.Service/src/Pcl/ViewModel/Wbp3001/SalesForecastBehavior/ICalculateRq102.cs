/*
 * Extends ICalculateSys001 with read-only nullable Rq101, Rq103, Rq104 and Rq301 values and a
 * settable Rq102.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001.SalesForecastBehavior
{
    public interface ICalculateRq102 : ICalculateSys001
    {
        decimal? Rq101 { get; }
        decimal? Rq103 { get; }
        decimal? Rq104 { get; }
        decimal? Rq301 { get; }
        decimal? Rq102 { get; set; }
    }
}
