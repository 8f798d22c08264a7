/*
 * Holds settings for a selector: a title, the text and value choices, a Cancel string, a nullable
 * half-page flag and a factory for a custom top view.
 */
using System;
using System.Collections.Generic;
using Winton.Core.App.Service;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class SelectorViewOption
    {
        
        public string Title { get; set; }

        public IList<TextValueModel> Options { get; set; }

        public string Cancel { get; set; }

        public bool? IsHalfPage { get; set; }

		public Func<View> GetCustomTopView { get; set; }
    }

}
