/*
 * Describes report input: a type string, an optional print flag, fixed and non-fixed grid columns,
 * and an export-column query.
 */
using Winton.Core;
using System.Collections.Generic;

namespace Winton.Lanvivex.Service.Pcl.ViewModel
{
    public interface ILanvivexReportInput
    {
        string ReportType { get; set; }

        bool? IsPrint { get; set; }

        List<ClientGridColumn> FixedFields { get; set; }

        List<ClientGridColumn> NonfixedFields { get; set; }

        List<ClientGridColumn> GetExportColumns();
    }
}
