/*
 * Bill output over Wbik1mf headers and Wbw3022Wbik1dt details, adding an editable flag and a unit
 * lookup.
 */
namespace Winton.Lanvivex.Service.Pcl.ViewModel.Wbp3022
{
    using Newtonsoft.Json;
    using System;
    using Winton.Core;
    using Winton.Lanvivex.Service.Model;

    public class Wbw3022OutputModel : BillOutputModel<Wbik1mf, Wbw3022Wbik1dt>
    {
        /// <summary>
        /// Defaults to true until a caller sets it.
        /// </summary>
        [JsonProperty]
        public bool IsEditable { get; set; } = true;

        /// <summary>
        /// Returns Itut006 of the first unit whose two codes both match; with no match it returns
        /// 1, and a matched null Itut006 stays null.
        /// </summary>
        public Nullable<decimal> GetItut006(string itut001, string itut002)
        {
            var defaultValue = 1;
            var foundUnit = this.Units.Find(p => p.Itut001 == itut001 && p.Itut002 == itut002);
            return foundUnit == null ? defaultValue : foundUnit.Itut006;
        }
    }
}
