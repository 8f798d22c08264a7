/*
 * Exposes the app's persisted settings as static typed properties over the GetValue/SetValue store
 * inherited from AppPropertiesHelper. Each property but IsMerp reads and writes the key spelled
 * like its own name. Getters decide what an unset key means: many strings become "", the Lpdt
 * numbers become 0, and flags become false, or true for UseTodo, while URL and list settings can
 * come back null. A few setters do more than store: Password encrypts, Localize upper-cases and
 * FileCenterUrl also writes seven derived URL keys.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Model;

namespace App.GarbeVel.Lanvivex
{
	public class LanvivexAppProperties : AppPropertiesHelper
	{
		public static string AppToken
		{
			get { return GetValue<string>("AppToken") ?? ""; }
			set { SetValue("AppToken", value); }
		}

		public static string AppVersion
		{
			get { return GetValue<string>("AppVersion") ?? ""; }
			set { SetValue("AppVersion", value); }
		}

		public static string WebVersion
		{
			get { return GetValue<string>("WebVersion") ?? ""; }
			set { SetValue("WebVersion", value); }
		}

		public static string Server
		{
			get
			{
				// A blank or missing server is replaced by LanvivexAppConfig.WebPosSite and
				// written back, so a read can change the store.
				var server = GetValue<string>("Server");
				if (server.IsNullOrTrimEmpty())
				{
					server = LanvivexAppConfig.WebPosSite;
					SetValue("Server", server);
				}
				return server;
			}
			set { SetValue("Server", value); }
		}

		public static string Account
		{
			get { return GetValue<string>("Account") ?? ""; }
			set { SetValue("Account", value); }
		}

		public static string CustId
		{
			get { return GetValue<string>("CustId") ?? ""; }
			set { SetValue("CustId", value); }
		}

		public static string LoginDeptId
		{
			get { return GetValue<string>("LoginDeptId") ?? ""; }
			set { SetValue("LoginDeptId", value); }
		}

		public static string Password
		{
			get
			{
				// The store holds the form written by EncryptStrNew in the setter. An unset key
				// yields "" without calling DecryptStrNew.
				var pwd = GetValue<string>("Password");
				return pwd == null ? "" : pwd.DecryptStrNew();
			}
			set { SetValue("Password", value.EncryptStrNew()); }
		}

		public static string Localize
		{
			get
			{
				var localize = GetValue<string>("Localize");
				// With nothing saved, the culture decides: "zh-CN" becomes "ZH-CN", and any other
				// culture, such as "en-US" or "zh-TW", becomes "ZH-TW". A saved value is returned
				// upper-cased, matching the case labels in the translate classes' Initialize.
				if (localize.IsNullOrTrimEmpty() && CultureInfo.CurrentCulture != null)
					return CultureInfo.CurrentCulture.ToString().ToUpper() == "ZH-CN"
						? "ZH-CN" : "ZH-TW";
				return localize?.ToUpper();
			}
			// Upper-casing on write means "zh-cn" is stored as "ZH-CN", while null is stored as
			// null.
			set { SetValue("Localize", value?.ToUpper()); }
		}

		public static bool? IsDisplayCustId
		{
			get { return GetValue<bool?>("IsDisplayCustId"); }
			set { SetValue("IsDisplayCustId", value); }
		}

		public static string LoginUrl
		{
			get { return GetValue<string>("LoginUrl"); }
			set { SetValue("LoginUrl", value); }
		}

		public static string LogOutUrl
		{
			get { return GetValue<string>("LogOutUrl"); }
			set { SetValue("LogOutUrl", value); }
		}

		public static string FileCenterUrl
		{
			get { return GetValue<string>("FileCenterUrl"); }
			set
			{
				SetValue("FileCenterUrl", value);
				var slash = string.Empty;
				if (!value.EndsWith("/")) slash = "/";

				MediumProductPictureUrl = value + slash + "FileCenter/ProductPicture/ExportMedium";
				LargeProductPictureUrl = value + slash + "FileCenter/ProductPicture/ExportLarge";

				// Unlike its siblings, this path is stored without the base URL.
				UploadImageUrl = "FileCenter/TempFile/UploadImage";
				// The two temp-image URLs differ only in the imageSize query value, 200 versus
				// 1024.
				MediumUploadImageUrl = value + slash +
					"FileCenter/TempFile/ExportImage?imageSize=200";
				LargeUploadImageUrl = value + slash +
					"FileCenter/TempFile/ExportImage?imageSize=1024";

				MediumStoreAttachmentUrl = value + slash +
					"FileCenter/StoreAttachment/ExportMedium";
				LargeStoreAttachmentUrl = value + slash +
					"FileCenter/StoreAttachment/ExportLarge";
			}
		}

		public static string MediumProductPictureUrl
		{
			get { return GetValue<string>("MediumProductPictureUrl"); }
			set { SetValue("MediumProductPictureUrl", value); }
		}

		public static string LargeProductPictureUrl
		{
			get { return GetValue<string>("LargeProductPictureUrl"); }
			set { SetValue("LargeProductPictureUrl", value); }
		}

		public static string UploadImageUrl
		{
			get { return GetValue<string>("UploadImageUrl"); }
			set { SetValue("UploadImageUrl", value); }
		}

		public static string MediumUploadImageUrl
		{
			get { return GetValue<string>("MediumUploadImageUrl"); }
			set { SetValue("MediumUploadImageUrl", value); }
		}

		public static string LargeUploadImageUrl
		{
			get { return GetValue<string>("LargeUploadImageUrl"); }
			set { SetValue("LargeUploadImageUrl", value); }
		}

		public static string MediumStoreAttachmentUrl
		{
			get { return GetValue<string>("MediumStoreAttachmentUrl"); }
			set { SetValue("MediumStoreAttachmentUrl", value); }
		}

		public static string LargeStoreAttachmentUrl
		{
			get { return GetValue<string>("LargeStoreAttachmentUrl"); }
			set { SetValue("LargeStoreAttachmentUrl", value); }
		}

		public static bool IsLogined
		{
			get { return GetValue<bool?>("IsLogined").IsTrue(); }
			set { SetValue("IsLogined", value); }
		}

		public static string UserName
		{
			get { return GetValue<string>("UserName") ?? ""; }
			set { SetValue("UserName", value); }
		}

		public static string Dept
		{
			get { return GetValue<string>("Dept") ?? ""; }
			set { SetValue("Dept", value); }
		}

		public static string DeptName
		{
			get { return GetValue<string>("DeptName") ?? ""; }
			set { SetValue("DeptName", value); }
		}

		public static int? Lpdt036
		{
			get
			{
				// Although the type is int?, the getter never returns null: an unset or null key
				// reads as 0. Lpdt042, Lpdt043 and Lpdt044 behave the same way.
				var result = GetValue<int?>("Lpdt036");
				return result ?? 0;
			}
			set { SetValue("Lpdt036", value); }
		}

		public static int? Lpdt042
		{
			get
			{
				var result = GetValue<int?>("Lpdt042");
				return result ?? 0;
			}
			set { SetValue("Lpdt042", value); }
		}

		public static int? Lpdt043
		{
			get
			{
				var result = GetValue<int?>("Lpdt043");
				return result ?? 0;
			}
			set { SetValue("Lpdt043", value); }
		}

		public static int? Lpdt044
		{
			get
			{
				var result = GetValue<int?>("Lpdt044");
				return result ?? 0;
			}
			set { SetValue("Lpdt044", value); }
		}

		public static bool UseTodo
		{
			get
			{
				// The setter stores "True" or "False" via ToString, and the getter reads the value
				// untyped and parses it with bool.Parse. An absent key means true here, while for
				// UseTestMode an absent key means false.
				var result = GetValue("UseTodo");
				return result == null || bool.Parse((string)result);
			}
			set { SetValue("UseTodo", value.ToString()); }
		}

		public static bool UseTestMode
		{
			get
			{
				var result = GetValue("UseTestMode");
				return result != null && bool.Parse((string)result);
			}
			set { SetValue("UseTestMode", value.ToString()); }
		}

		public static bool IsShowPassword
		{
			get { return GetValue<bool?>("IsShowPassword").IsTrue(); }
			set { SetValue("IsShowPassword", value); }
		}

		public static bool IsEnableLogo
		{
			get { return GetValue<bool?>("IsEnableLogo").IsTrue(); }
			set { SetValue("IsEnableLogo", value); }
		}

		public static string LogoText
		{
			get { return GetValue<string>("LogoText") ?? ""; }
			set { SetValue("LogoText", value); }
		}

		public static bool? IsStorePickUpable
		{
			// The getter goes through IsTrue, so reads give true or false and never null, even
			// after null is set.
			get { return GetValue<bool?>("IsStorePickUpable").IsTrue(); }
			set { SetValue("IsStorePickUpable", value); }
		}

		public static bool IsDebugMode
		{
			get { return GetValue<bool?>("IsDebugMode").IsTrue(); }
			set { SetValue("IsDebugMode", value); }
		}

		public static List<string> CartSearchKeyWords
		{
			// When nothing is saved, a fresh empty list is returned, and adding to it stores
			// nothing until the list is assigned back through the setter.
			get { return GetValue<List<string>>("CartSearchKeyWords") ?? new List<string>(); }
			set { SetValue("CartSearchKeyWords", value); }
		}

		public static string SwitchStoreUrl
		{
			get { return GetValue<string>("SwitchStoreUrl"); }
			set { SetValue("SwitchStoreUrl", value); }
		}

		public static bool IsAeraStore
		{
			get { return GetValue<bool?>("IsAeraStore").IsTrue(); }
			set { SetValue("IsAeraStore", value); }
		}

		public static List<Wd2deptModel> AreaStores
		{
			// There is no empty-list fallback here, so whatever GetValue returns for a missing
			// key, possibly null, reaches the caller.
			get { return GetValue<List<Wd2deptModel>>("AreaStores"); }
			set { SetValue("AreaStores", value); }
		}

		public static bool IsMerp
		{
			// Fixed at false, with no setter and no stored key.
			get { return false; }
		}
    }
}
