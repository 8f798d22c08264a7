/*
 * Enumerates forecast methods; None is 0, so a default-initialized value selects none, and ByCoco
 * sits apart at 999.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3001
{
    public enum ForecastMethodEnum
    {
        None = 0,

        ByWeek = 1,

        ByDay = 2,

        ByTimes = 3,

        ByDayRange = 4,

        By10000 = 5,

        BySales = 6,

        ByReplenish = 7,

        ByDayAvgSales = 8,

        ByCoco = 999,
    }
}
