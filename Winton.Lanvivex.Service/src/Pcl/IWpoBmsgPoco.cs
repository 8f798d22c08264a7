/*
 * Declares a message record of read-write properties: strings, nullable ints and three nullable
 * dates, with null standing for an unset value.
 */
using System;

namespace Winton.Lanvivex.Service.Pcl
{
    public interface IWpoBmsgPoco
    {
        string Bmsg001 { get; set; }

        string Bmsg002 { get; set; }

        int? Bmsg003 { get; set; }

        string Bmsg004 { get; set; }

        DateTime? Bmsg005 { get; set; }

        DateTime? Bmsg006 { get; set; }

        DateTime? Bmsg007 { get; set; }

        string Bmsg008 { get; set; }

        string Bmsg009 { get; set; }

        int? Bmsg010 { get; set; }

        string Bmsg080 { get; set; }

        int? Bmsg081 { get; set; }
    }
}
