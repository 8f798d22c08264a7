/*
 * A maintenance bill output model whose only addition is a lookup of a unit conversion ratio in
 * the inherited Units list.
 */
using Winton.Lanvivex.Service.Model;

namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3012
{
    public class Wbp3012AppMaintainOutputModel<TMaster, T> : BillOutputModel<TMaster, T>
        where TMaster : IBillWbik1mf
        where T : IBillWbik1dt
    {
        /// <summary>
        /// 获取转换单位比率
        /// </summary>
        /// <param name="itut001"></param>
        /// <param name="itut002"></param>
        /// <returns></returns>
        public decimal? GetItut006(string itut001, string itut002)
        {
            int tmp = 1;
            // Find takes the first entry matching both codes in the given order, so ("A","B") does
            // not match an entry stored as ("B","A"). When nothing matches, 1 is returned.
            var model = Units.Find(q => q.Itut001 == itut001 && q.Itut002 == itut002);
            if (model == null)
            {
                return tmp;
            }
            else
            {
                return model.Itut006;
            }
        }   
    }
}
