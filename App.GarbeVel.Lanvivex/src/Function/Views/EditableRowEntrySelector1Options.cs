/*
 * Settings for EditableRowEntrySelector1: which field the row shows and how it is titled, plus
 * three alternative selector setups (text/value pairs, text/int pairs or plain strings), each a
 * list with its callback. The row uses the first callback that is set, and calls OnCancel when the
 * selector returns nothing.
 */
using System;
using System.Collections.Generic;
using Winton.Apos.Service.Pcl;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;

namespace App.GarbeVel.Lanvivex.Function.Views
{
    public class EditableRowEntrySelector1Options
    {
        public bool IsDisplayTitle { get; set; }

        public string Field { get; set; }

        public string NameField { get; set; }

        public string Title { get; set; }

        public bool IsDisplayPlaceholder { get; set; }

        public string Placeholder { get; set; }

        public string SelectorTitle { get; set; }

        public List<TextValueModel> SelectorOptions1 { get; set; }

        public Func<TextValueModel, bool> OnSelect1 { get; set; }

        public List<TextIntValueModel> SelectorOptions2 { get; set; }

        public Func<TextIntValueModel, bool> OnSelect2 { get; set; }

        public List<string> SelectorOptions3 { get; set; }

        public Func<string, bool> OnSelect3 { get; set; }

        public Func<bool> OnCancel { get; set; }
    }
}
