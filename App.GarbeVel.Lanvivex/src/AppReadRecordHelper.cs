using System;
using System.Collections.Generic;
using Winton.Core.App;

namespace App.GarbeVel.Lanvivex
{
	/// <summary>
	/// Read marks of the home page, kept in the app settings: the ids (Bmsg001) of the news read
	/// and the BillGuid of the to-dos opened. A missing list reads as a new empty one.
	/// </summary>
	public class AppReadRecordHelper : AppPropertiesHelper
	{
		public static List<string> News
		{
			get { return GetValue<List<string>>("ReadNews") ?? new List<string>(); }
			set { SetValue("ReadNews", value); }
		}

		public static List<Guid?> Todo
		{
			get { return GetValue<List<Guid?>>("ReadTodo") ?? new List<Guid?>(); }
			set { SetValue("ReadTodo", value); }
		}
	}
}
