using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace Winton.Core
{
	public static class TypeExtension
	{
		/// <summary>
		/// Null, and any value type equal to its own default (0, Guid.Empty, false,
		/// DateTime.MinValue), count as empty. A boxed nullable arrives here as null or as its
		/// underlying type, so checking the underlying type is enough.
		/// </summary>
		public static bool IsNullOrDefaultValue(this object pvalue)
		{
			if (pvalue == null)
			{
				return true;
			}

			Type pvalueType = pvalue.GetType();
			// Reference types other than null always return false, so an empty string counts as a
			// value here.
			if (pvalueType.GetTypeInfo().IsValueType == true)
			{
				if (pvalueType == typeof(Int64) || pvalueType == typeof(Int64?))
				{
					return ((Int64)pvalue) == 0;
				}
				if (pvalueType == typeof(UInt64) || pvalueType == typeof(UInt64?))
				{
					return ((UInt64)pvalue) == 0;
				}
				if (pvalueType == typeof(Int32) || pvalueType == typeof(Int32?))
				{
					return ((Int32)pvalue) == 0;
				}
				if (pvalueType == typeof(UInt32) || pvalueType == typeof(UInt32?))
				{
					return ((UInt32)pvalue) == 0;
				}
				if (pvalueType == typeof(Guid) || pvalueType == typeof(Guid?))
				{
					return ((Guid)pvalue) == Guid.Empty;
				}
				if (pvalueType == typeof(String))
				{
					return ((String)pvalue) == null;
				}
				else
				{
					// Any other struct is compared with a fresh default instance, so a struct
					// counts as empty only when every field is at its default.
					return pvalue.Equals(Activator.CreateInstance(pvalue.GetType()));
				}
			}
			else
			{
				return pvalue == null;
			}
		}

		/// <summary>
		/// Deep copy made by writing the value to JSON and reading it back with the shared
		/// serializer settings. Only members the serializer writes and reads survive the round
		/// trip. A null source gives default(T).
		/// </summary>
		public static T Clone<T>(this object pvalue)
		{
			T returnValue = default(T);

			if (pvalue != null)
			{
				returnValue = JsonConvert.DeserializeObject<T>(pvalue.ToJsonNet(), JsonSettingBase.GetSerializerSettings());
			}

			return returnValue;
		}

		/// <summary>
		/// 如果字串為null，則修正為string.Empty
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string NullToStringEmpty(this string v)
		{
			return v != null ? v.Trim() : string.Empty;
		}

		/// <summary>
		/// 如果字串為null，則修正為string.Empty
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string NullToStringEmpty(this Object v)
		{
			return v != null ? v.ToString().Trim() : string.Empty;
		}

		/// <summary>
		/// 如果字串為null或empty，則修正為&nbsp
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string NullOrEmptyToHtmlSpace(this string v)
		{
			// Blank or whitespace-only text becomes the HTML non-breaking space entity, so an
			// empty table cell still renders. Other text is returned trimmed.
			return v != null && v.Trim().Length > 0 ? v.Trim() : "&nbsp;";
		}

		/// <summary>
		/// 判斷字串是否未填
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsNullOrTrimEmpty(this string v)
		{
			return (v != null && v.Trim().Length > 0 ? false : true);
		}

		/// <summary>
		/// 判斷字串是否未填
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsNoValue(this string v)
		{
			return v.IsNullOrTrimEmpty();
		}

		/// <summary>
		/// 判斷所有字串是否未填
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsAllNoValue(this string v, params string[] ss)
		{
			if (v.IsNullOrTrimEmpty())
			{
				bool returnValue = true;
				foreach (var item in ss)
				{
					if (item.HasValue() == true)
					{
						returnValue = false;
						break;
					}
				}

				return returnValue;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 判斷字串是否有填
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsNotNullAndTrimEmpty(this string v)
		{
			return (v != null && v.Trim().Length > 0 ? true : false);
		}

		/// <summary>
		/// 判斷字串是否有填
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool HasValue(this string v)
		{
			return v.IsNotNullAndTrimEmpty();
		}

		/// <summary>
		/// 判斷所有字串是否有填
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsAllHaveValue(this string v, params string[] ss)
		{
			if (v.HasValue())
			{
				bool returnValue = true;
				foreach (var item in ss)
				{
					if (item.IsNoValue() == true)
					{
						returnValue = false;
						break;
					}
				}

				return returnValue;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 判斷其中一個字串是否有填
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsOneHasValue(this string v, params string[] ss)
		{
			if (v.HasValue() == true)
			{
				return true;
			}
			else
			{
				foreach (var item in ss)
				{
					if (item.HasValue() == true)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// 判斷其中一個字串是否未填
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsOneNoValue(this string v, params string[] ss)
		{
			if (v.IsNoValue() == true)
			{
				return true;
			}
			else
			{
				foreach (var item in ss)
				{
					if (item.IsNoValue() == true)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// 將字串轉為decimal
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static decimal ToDecimal(this string v)
		{
			decimal returnValue = 0;
			if (v == null || decimal.TryParse(v.Replace(",", ""), out returnValue) == false)
			{
				returnValue = 0;
			}

			return returnValue;
		}

		/// <summary>
		/// 為字串加上千分號
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string AddCommas(this string v, int dec = 0)
		{
			if (v.IsNullOrTrimEmpty())
			{
				return v;
			}

			decimal t;
			bool isDecimal = decimal.TryParse(v, out t);
			if (isDecimal == false)
			{
				return v;
			}

			return string.Format("{0:n" + dec + "}", t);
		}

		/// <summary>
		/// 在路徑字串後面加上反斜線 (如果沒有的話)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string AddSlash(this string v)
		{
			if (string.IsNullOrEmpty(v)) return string.Empty;
			if (v.EndsWith(@"\")) return v;
			return v + @"\";
		}

		/// <summary>
		/// 將網址轉為 Http://abc.com.tw/site/ 的格式   
		/// www.abc.com.tw/site/ → http://www.abc.com.tw/site/
		/// http://www.abc.com.tw:8080 → http://www.abc.com.tw:8080/ROOT/
		/// http://www.abc.com.tw/site → http://www.abc.com.tw/site/
		/// https://www.abc.com.tw/site → https://www.abc.com.tw/site/
		/// www.abc.com.tw:8080/site/ → http://www.abc.com.tw:8080/site/		 
		/// </summary>
		/// <returns></returns>
		public static string ToHttpUrl(this string server, string defaultSite, string defaultPort = "")
		{
			string Server = server.ToLower();
			string Http = "http://";
			string URL = "";
			string Port = defaultPort;
			string Site = defaultSite;
			if (Port.IsNotNullAndTrimEmpty())
			{
				Port = ":" + Port;
			}
			if (server.EndsWith("//"))
			{
				Site = "";
			}
			//去除開頭的http://及https://
			if (Server.StartsWith("http://"))
			{
				// The scheme is stripped before splitting on ':'. Otherwise the colon after "http"
				// would be taken as the port separator.
				Server = Server.Replace("http://", "");
			}
			if (Server.StartsWith("https://"))
			{
				Server = Server.Replace("https://", "");
				Http = "https://";
			}
			//分離URL、Port及Site
			List<string> info = Server.Split(':').ToList();
			if (info.Count <= 1)  //判斷沒有輸入Port
			{
				info = info[0].Split('/').ToList();
				URL = info[0];

				if (info.Count > 1)   //判斷是否有輸入Site
				{
					if (info[1].IsNotNullAndTrimEmpty())
					{
						Site = info[1];
					}
				}
			}
			else   //判斷有輸入Port
			{
				URL = info[0];
				info = info[1].Split('/').ToList();
				Port = ":" + info[0];
				if (info.Count > 1) //判斷是否有輸入Site
				{
					if (info[1].IsNotNullAndTrimEmpty())
					{
						Site = info[1];
					}
				}
			}

			//補"/"
			if (Site.IsNotNullAndTrimEmpty() && Site.EndsWith("/") == false)
			{
				Site = Site + "/";
			}

			//組合URL
			return string.Format("{0}{1}{2}/{3}", Http, URL, Port, Site);
		}

		/// <summary>
		/// 將json字串轉為物件
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static T ToModel<T>(this String s)
		{
			// Uses the same shared serializer settings as Clone, so the models parse the same way.
			return JsonConvert.DeserializeObject<T>(s, JsonSettingBase.GetSerializerSettings());
		}

		#region Guid

		/// <summary>
		/// 判斷Guid是否為null或預設值
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsNullOrTrimEmpty(this Guid? v)
		{
			// Guid.Empty turns into a non-empty string, so only null counts as no value here.
			// Guid.Empty counts as having a value.
			return (v.HasValue && v.ToString().Trim().Length > 0 ? false : true);
		}

		/// <summary>
		/// 判斷Guid是否為null或預設值
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsNoValue(this Guid? v)
		{
			return v.IsNullOrTrimEmpty();
		}

		/// <summary>
		/// 判斷Guid是否有值
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsNotNullAndTrimEmpty(this Guid? v)
		{
			return !v.IsNullOrTrimEmpty();
		}

		/// <summary>
		/// 判斷Guid是否有值
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool HasValue(this Guid? v)
		{
			return v.IsNullOrTrimEmpty() == false;
		}

		public static string Short(this Guid v)
		{
			// Removes the dashes to get 32 hex characters, skips the first one and takes the next
			// 12 in upper case. So the result is always 12 characters long.
			return v.ToString().Replace("-", "").Substring(1, 12).ToUpper();
		}

		#endregion Guid

		#region 數量判斷及預設值

		/// <summary>
		/// 將null填0
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static float? NullToZero(this float? v)
		{
			return (v == null ? 0 : v);
		}

		/// <summary>
		/// 將null填0
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static int? NullToZero(this int? v)
		{
			return (v == null ? 0 : v);
		}

		/// <summary>
		/// 將null填0
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static double? NullToZero(this double? v)
		{
			return (v == null ? 0 : v);
		}

		/// <summary>
		/// 將null填0
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static decimal? NullToZero(this decimal? v)
		{
			return (v == null ? 0 : v);
		}

		/// <summary>
		/// 判斷是否大於0
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsGreaterThanZero(this float? v)
		{
			return (v == null ? false : (v > 0 ? true : false));
		}

		/// <summary>
		/// 判斷是否大於0
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsGreaterThanZero(this int? v)
		{
			return (v == null ? false : (v > 0 ? true : false));
		}

		/// <summary>
		/// 判斷是否大於0
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsGreaterThanZero(this double? v)
		{
			return (v == null ? false : (v > 0 ? true : false));
		}

		/// <summary>
		/// 判斷是否大於0
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsGreaterThanZero(this decimal? v)
		{
			return (v == null ? false : (v > 0 ? true : false));
		}

		/// <summary>
		/// 判斷是否等於0
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsEqualToZero(this decimal? v)
		{
			return (v == null ? false : (v == 0 ? true : false));
		}

		/// <summary>
		/// 取值，若有null則用default代替
		/// </summary>
		/// <param name="v"></param>
		/// <param name="defaultValue"></param>
		/// <returns></returns>
		public static float Safe(this float? v, float defaultValue = 0)
		{
			return (v.HasValue == false ? defaultValue : v.Value);
		}

		/// <summary>
		/// 取值，若有null則用default代替
		/// </summary>
		/// <param name="v"></param>
		/// <param name="defaultValue"></param>
		/// <returns></returns>
		public static int Safe(this int? v, int defaultValue = 0)
		{
			return (v.HasValue == false ? defaultValue : v.Value);
		}

		/// <summary>
		/// 取值，若有null則用default代替
		/// </summary>
		/// <param name="v"></param>
		/// <param name="defaultValue"></param>
		/// <returns></returns>
		public static double Safe(this double? v, double defaultValue = 0)
		{
			return (v.HasValue == false ? defaultValue : v.Value);
		}

		/// <summary>
		/// 取值，若有null則用default代替
		/// </summary>
		/// <param name="v"></param>
		/// <param name="defaultValue"></param>
		/// <returns></returns>
		public static decimal Safe(this decimal? v, decimal defaultValue = 0)
		{
			return (v.HasValue == false ? defaultValue : v.Value);
		}

		/// <summary>
		/// Null gives "0" rather than an empty string.
		/// </summary>
		public static string ToTrimmedString(this decimal? d, string format = "")
		{
			if (d == null)
			{
				return "0";
			}

			return d.Value.ToTrimmedString(format);
		}

		/// <summary>
		/// Trailing zeros are cut only when the text holds a '.', so "100" is kept while "12.500"
		/// becomes "12.5" and "3.000" becomes "3".
		/// </summary>
		public static string ToTrimmedString(this decimal d, string format = "")
		{
			var result = d.ToString(format);
			if (result.Contains("."))
			{
				result = result.TrimEnd('0');
				if (result.EndsWith(".")) result = result.TrimEnd('.');
			}
			return result;
		}

		#endregion 數量判斷及預設值

		#region Bool

		/// <summary>
		/// 檢查Bool是否為true
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsTrue(this bool? v)
		{
			return v.HasValue && v.Value;
		}

		/// <summary>
		/// 檢查Bool是否為false
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsFalse(this bool? v)
		{
			return v.HasValue && !v.Value;
		}

		/// <summary>
		/// 代表false或沒填
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsFalsy(this bool? v)
		{
			return !v.HasValue || !v.Value;
		}

		#endregion Bool

		#region 千分位

		/// <summary>
		/// 依千分位格式轉為string
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string AddThousandths(this double? v)
		{
			// At most four decimals, with no trailing zeros, e.g. 1234567.891 gives
			// "1,234,567.891" and 2.0 gives "2". Null gives "0".
			return (v == null ? "0" : string.Format("{0:#,0.####}", v));
		}

		/// <summary>
		/// 依千分位格式轉為string
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string AddThousandths(this decimal? v)
		{
			return (v == null ? "0" : string.Format("{0:#,0.####}", v));
		}

		/// <summary>
		/// 依千分位格式轉為string
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string AddThousandths(this decimal? v, int scale)
		{
			// Null is treated as 0 and shown with the requested number of decimals.
			return NullToZero(v).Value.AddThousandths(scale);
		}

		/// <summary>
		/// 依千分位格式轉為string
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string AddThousandths(this int? v)
		{
			return (v == null ? "0" : string.Format("{0:#,0}", v));
		}

		/// <summary>
		/// 依千分位格式轉為string
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string AddThousandths(this double v)
		{
			return string.Format("{0:#,0.####}", v);
		}

		/// <summary>
		/// 依千分位格式轉為string
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string AddThousandths(this decimal v)
		{
			return string.Format("{0:#,0.####}", v);
		}

		/// <summary>
		/// 依千分位格式轉為string
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string AddThousandths(this decimal v, int scale)
		{
			//避免小數點後多個0
			return Math.Round(v, scale, MidpointRounding.AwayFromZero).ToString($"N{scale}");
		}

		/// <summary>
		/// 依千分位格式轉為string
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string AddThousandths(this int v)
		{
			return string.Format("{0:#,0}", v);
		}

		#endregion 千分位

		#region DateTime

		/// <summary>
		/// 轉為小時:分鐘格式 (當數值為null時回傳空白)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatHM(this DateTime? v, bool isHideZeroMinutes = false)
		{
			return v == null ? string.Empty : FormatHM(v.Value, isHideZeroMinutes);
		}

		/// <summary>
		/// 轉為小時:分鐘格式 (當數值為預設值時回傳空白)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatHM(this DateTime v, bool isHideZeroMinutes = false)
		{
			// default(DateTime) (0001-01-01 00:00) gives an empty string. With isHideZeroMinutes,
			// 09:00 becomes "09" but 09:30 stays "09:30".
			return v == default(DateTime) ? string.Empty : isHideZeroMinutes == false ? v.ToString("HH:mm") : v.Minute == 0 ? v.ToString("HH") : v.ToString("HH:mm");
		}

		/// <summary>
		/// 轉為月日 (當數值為null時回傳空白)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatMD(this DateTime? v)
		{
			return v == null || v.Value == default(DateTime) ? string.Empty : v.Value.ToString("MM/dd");
		}

		/// <summary>
		/// 轉為月日 (當數值為預設值時回傳空白)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatMD(this DateTime v)
		{
			return v == default(DateTime) ? string.Empty : v.ToString("MM/dd");
		}

		/// <summary>
		/// 轉為年月日 (當數值為null時回傳空白)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatYMD(this DateTime? v)
		{
			return v == null || v.Value == default(DateTime) ? string.Empty : v.Value.ToString("yyyy/MM/dd");
		}

		/// <summary>
		/// 轉為年月日 (當數值為預設值時回傳空白)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatYMD(this DateTime v)
		{
			return v == default(DateTime) ? string.Empty : v.ToString("yyyy/MM/dd");
		}

		/// <summary>
		/// 轉為年月日時分 (當數值為null時回傳空白)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatYMDHM(this DateTime? v)
		{
			return v == null || v.Value == default(DateTime) ? string.Empty : v.Value.ToString("yyyy/MM/dd HH:mm");
		}

		/// <summary>
		/// 轉為年月日時分 (當數值為預設值時回傳空白)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatYMDHM(this DateTime v)
		{
			return v == default(DateTime) ? string.Empty : v.ToString("yyyy/MM/dd HH:mm");
		}

		/// <summary>
		/// 轉為年月日時分秒 (當數值為null時回傳空白)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatYMDHMS(this DateTime? v)
		{
			return v == null || v.Value == default(DateTime) ? string.Empty : v.Value.ToString("yyyy/MM/dd HH:mm:ss");
		}

		/// <summary>
		/// 轉為年月日時分秒 (當數值為預設值時回傳空白)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatYMDHMS(this DateTime v)
		{
			return v == default(DateTime) ? string.Empty : v.ToString("yyyy/MM/dd HH:mm:ss");
		}

		/// <summary>
		/// 把時與分換算為秒 (當數值為null時回傳0)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static int ConvertHourMinuteToSeconds(this DateTime? v)
		{
			// Seconds are ignored, e.g. 10:10:45 gives 36600. A null or default value gives 0, so
			// midnight on 0001-01-01 is not told apart from "no time".
			return v == null || v.Value == default(DateTime) ? 0 : v.Value.Hour * 60 * 60 + v.Value.Minute * 60;
		}

		/// <summary>
		/// 把時與分換算為秒 (當數值為預設值時回傳0)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static int ConvertHourMinuteToSeconds(this DateTime v)
		{
			return v == default(DateTime) ? 0 : v.Hour * 60 * 60 + v.Minute * 60;
		}

		/// <summary>
		/// 把秒轉為時:分 (當數值為null時回傳 00:00)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatSecondsToHHMM(this string v)
		{
			int s = 0;
			if (v.IsNullOrTrimEmpty()) return FormatSecondsToHHMM(s);
			if (int.TryParse(v, out s) == false)
			{
				s = 0;
				return FormatSecondsToHHMM(s);
			}

			return FormatSecondsToHHMM(s);
		}

		/// <summary>
		/// 把秒轉為時:分 (當數值為0時回傳 00:00)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatSecondsToHHMM(this int v)
		{
			// Leftover seconds are dropped and hours do not wrap at 24. So 3725 gives "01:02" and
			// 90000 gives "25:00".
			if (v == 0)
			{
				return "00:00";
			}

			string hour; string min;
			min = ((v / 60) % 60).ToString();
			hour = ((v / 60) / 60).ToString();
			return $"{(hour.Length < 2 ? hour.PadLeft(2, '0') : hour)}:{(min.Length < 2 ? min.PadLeft(2, '0') : min)}";
		}

		/// <summary>
		/// 把時:分轉為秒
		/// </summary>
		/// <param name="v">10:10</param>
		/// <returns></returns>
		public static int ConvertHHMMToSeconds(this string v)
		{
			if (v.IsNullOrTrimEmpty())/*若輸入直為NULL時，轉為0*/
			{
				return 0;
			}
			else
			{
				// Hours and minutes are not range-checked, e.g. "10:10" gives 36600 and "1:75"
				// gives 8100. Plain digits are taken as seconds already. Any other text gives 0.
				if (Regex.IsMatch(v, @"^\d+:\d+$"))/*若輸入時間為xx:xx*/
				{
					var hours = Convert.ToInt32(v.Split(':')[0]);
					var mins = Convert.ToInt32(v.Split(':')[1]);
					return (hours * 60 * 60) + (mins * 60);
				}
				else
				{
					int timeSeconds;
					if (int.TryParse(v, out timeSeconds))/*若輸入是數字*/
					{
						return timeSeconds;
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// 把分轉為 時:分 (當數值為null時回傳 00:00)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatMinutesToHHMM(this string v)
		{
			int s = 0;
			if (v.IsNullOrTrimEmpty()) return FormatMinutesToHHMM(s);
			if (int.TryParse(v, out s) == false)
			{
				s = 0;
				return FormatMinutesToHHMM(s);
			}

			return FormatMinutesToHHMM(s);
		}

		/// <summary>
		/// 把分轉為 時:分 (當數值為null時回傳 00:00)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatMinutesToHHMM(this int? v)
		{
			return FormatMinutesToHHMM(NullToZero(v).Value);
		}

		/// <summary>
		/// 把分轉為 時:分 (當數值為0時回傳 00:00)
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string FormatMinutesToHHMM(this int v)
		{
			if (v == 0)
			{
				return "00:00";
			}

			string hour; string min;
			// 125 minutes gives "02:05". Hours do not wrap, so 1500 gives "25:00".
			min = (v % 60).ToString();
			hour = (v / 60).ToString();
			return $"{(hour.Length < 2 ? hour.PadLeft(2, '0') : hour)}:{(min.Length < 2 ? min.PadLeft(2, '0') : min)}";
		}

		/// <summary>
		/// 把時:分轉為分
		/// </summary>
		/// <param name="v">10:10</param>
		/// <returns></returns>
		public static int ConvertHHMMToMinutes(this string v)
		{
			if (v.IsNullOrTrimEmpty())/*若輸入直為NULL時，轉為0*/
			{
				return 0;
			}
			else
			{
				// "10:10" gives 610 minutes. Plain digits are taken as minutes already. Any other
				// text gives 0.
				if (Regex.IsMatch(v, @"^\d+:\d+$"))/*若輸入時間為xx:xx*/
				{
					var hours = Convert.ToInt32(v.Split(':')[0]);
					var mins = Convert.ToInt32(v.Split(':')[1]);
					return (hours * 60) + (mins);
				}
				else
				{
					int timeSeconds;
					if (int.TryParse(v, out timeSeconds))/*若輸入是數字*/
					{
						return timeSeconds;
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// 判斷DateTime是否前於等於 且 後於等於
		/// </summary>
		/// <param name="date">要判斷的日期</param>
		/// <param name="startDate">判斷日期區間的起始時間</param>
		/// <param name="endDate">判斷日期區間的結束時間</param>
		/// <returns></returns>
		public static bool Between(this DateTime? date, DateTime? startDate, DateTime? endDate)
		{
			return date.HasValue && startDate.HasValue && endDate.HasValue && date.Value.Between(startDate.Value, endDate.Value);
		}

		/// <summary>
		/// 判斷DateTime是否前於等於 且 後於等於
		/// </summary>
		/// <param name="date">要判斷的日期</param>
		/// <param name="startDate">判斷日期區間的起始時間</param>
		/// <param name="endDate">判斷日期區間的結束時間</param>
		/// <returns></returns>
		public static bool Between(this DateTime? date, DateTime startDate, DateTime endDate)
		{
			return date.HasValue && date.Value.Between(startDate, endDate);
		}

		/// <summary>
		/// 判斷DateTime是否前於等於 且 後於等於
		/// </summary>
		/// <param name="date">要判斷的日期</param>
		/// <param name="startDate">判斷日期區間的起始時間</param>
		/// <param name="endDate">判斷日期區間的結束時間</param>
		/// <returns></returns>
		public static bool Between(this DateTime? date, DateTime? startDate, DateTime endDate)
		{
			return date.HasValue && startDate.HasValue && date.Value.Between(startDate.Value, endDate);
		}

		/// <summary>
		/// 判斷DateTime是否前於等於 且 後於等於
		/// </summary>
		/// <param name="date">要判斷的日期</param>
		/// <param name="startDate">判斷日期區間的起始時間</param>
		/// <param name="endDate">判斷日期區間的結束時間</param>
		/// <returns></returns>
		public static bool Between(this DateTime? date, DateTime startDate, DateTime? endDate)
		{
			return date.HasValue && endDate.HasValue && date.Value.Between(startDate, endDate.Value);
		}

		/// <summary>
		/// 判斷DateTime是否前於等於 且 後於等於
		/// </summary>
		/// <param name="date">要判斷的日期</param>
		/// <param name="startDate">判斷日期區間的起始時間</param>
		/// <param name="endDate">判斷日期區間的結束時間</param>
		/// <returns></returns>
		public static bool Between(this DateTime date, DateTime? startDate, DateTime? endDate)
		{
			return startDate.HasValue && endDate.HasValue && date.Between(startDate.Value, endDate.Value);
		}

		/// <summary>
		/// 判斷DateTime是否前於等於 且 後於等於
		/// </summary>
		/// <param name="date">要判斷的日期</param>
		/// <param name="startDate">判斷日期區間的起始時間</param>
		/// <param name="endDate">判斷日期區間的結束時間</param>
		/// <returns></returns>
		public static bool Between(this DateTime date, DateTime? startDate, DateTime endDate)
		{
			return startDate.HasValue && date.Between(startDate.Value, endDate);
		}

		/// <summary>
		/// 判斷DateTime是否前於等於 且 後於等於
		/// </summary>
		/// <param name="date">要判斷的日期</param>
		/// <param name="startDate">判斷日期區間的起始時間</param>
		/// <param name="endDate">判斷日期區間的結束時間</param>
		/// <returns></returns>
		public static bool Between(this DateTime date, DateTime startDate, DateTime? endDate)
		{
			return endDate.HasValue && date.Between(startDate, endDate.Value);
		}

		/// <summary>
		/// 判斷DateTime是否前於等於 且 後於等於
		/// </summary>
		/// <param name="date">要判斷的日期</param>
		/// <param name="startDate">判斷日期區間的起始時間</param>
		/// <param name="endDate">判斷日期區間的結束時間</param>
		/// <returns></returns>
		public static bool Between(this DateTime date, DateTime startDate, DateTime endDate)
		{
			// Both bounds are inclusive. If start is later than end, the result is always false.
			return date >= startDate && date <= endDate;
		}

		/// <summary>
		/// 比較兩個日期區間是否重疊
		/// </summary>
		/// <param name="range1Start">日期區間1的起始時間</param>
		/// <param name="range1End">日期區間1的結束時間</param>
		/// <param name="range2Start">日期區間2的起始時間</param>
		/// <param name="range2End">日期區間2的結束時間</param>
		/// <returns></returns>
		public static bool IsTwoDateTimesRangeHasUnion(DateTime? range1Start, DateTime? range1End, DateTime? range2Start, DateTime? range2End)
		{
			// Any missing bound means no overlap.
			if (range1Start.HasValue && range1End.HasValue && range2Start.HasValue && range2End.HasValue)
			{
				return IsTwoDateTimesRangeHasUnion(range1Start.Value, range1End.Value, range2Start.Value, range2End.Value);
			}
			return false;
		}

		/// <summary>
		/// 比較兩個日期區間是否重疊
		/// </summary>
		/// <param name="range1Start">日期區間1的起始時間</param>
		/// <param name="range1End">日期區間1的結束時間</param>
		/// <param name="range2Start">日期區間2的起始時間</param>
		/// <param name="range2End">日期區間2的結束時間</param>
		/// <returns></returns>
		public static bool IsTwoDateTimesRangeHasUnion(DateTime range1Start, DateTime range1End, DateTime? range2Start, DateTime? range2End)
		{
			if (range2Start.HasValue && range2End.HasValue)
			{
				return IsTwoDateTimesRangeHasUnion(range1Start, range1End, range2Start.Value, range2End.Value);
			}
			return false;
		}

		/// <summary>
		/// 比較兩個日期區間是否重疊
		/// </summary>
		/// <param name="range1Start">日期區間1的起始時間</param>
		/// <param name="range1End">日期區間1的結束時間</param>
		/// <param name="range2Start">日期區間2的起始時間</param>
		/// <param name="range2End">日期區間2的結束時間</param>
		/// <returns></returns>
		public static bool IsTwoDateTimesRangeHasUnion(DateTime? range1Start, DateTime? range1End, DateTime range2Start, DateTime range2End)
		{
			if (range1Start.HasValue && range1End.HasValue)
			{
				return IsTwoDateTimesRangeHasUnion(range1Start.Value, range1End.Value, range2Start, range2End);
			}
			return false;
		}

		/// <summary>
		/// 比較兩個日期區間是否重疊
		/// 若有區間相連算重疊，EX: 2015/01/01-2015/01/03, 2015/01/03-2015/01/05 會算重疊
		/// </summary>
		/// <param name="range1Start">日期區間1的起始時間</param>
		/// <param name="range1End">日期區間1的結束時間</param>
		/// <param name="range2Start">日期區間2的起始時間</param>
		/// <param name="range2End">日期區間2的結束時間</param>
		/// <returns></returns>
		public static bool IsTwoDateTimesRangeHasUnion(DateTime range1Start, DateTime range1End, DateTime range2Start, DateTime range2End)
		{
			// An inverted range never overlaps anything.
			if (range1Start > range1End || range2Start > range2End) return false;

			// The three checks cover: range1 starts inside range2, range1 ends inside range2, or
			// range1 encloses range2. Together these catch every overlap, and endpoints that only
			// touch also count.
			if (range1Start.Between(range2Start, range2End)) return true;
			if (range1End.Between(range2Start, range2End)) return true;
			if (range1Start <= range2Start && range1End >= range2End) return true;

			return false;
		}

		/// <summary>
		/// 日期時間格式之取得一天的最開始時間 (EX:2015/01/01 12:00:01 → 2015/01/01 00:00:00)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當天的最開始時間</returns>
		public static DateTime TheBeginningOfDay(this DateTime dt)
		{
			return dt.Date;
		}

		/// <summary>
		/// 日期時間格式之取得一天的最開始時間 (EX:2015/01/01 12:00:01 → 2015/01/01 00:00:00)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當天的最開始時間</returns>
		public static DateTime? TheBeginningOfDay(this DateTime? dt)
		{

			return dt.HasValue ? dt.Value.TheBeginningOfDay() : dt;
		}

		/// <summary>
		/// 日期時間格式之取得一天的最結束時間 (EX:2015/01/01 12:00:01 → 2015/01/01 23:59:59)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當天的最結束時間</returns>
		public static DateTime TheEndOfDay(this DateTime dt)
		{

			// Midnight of the next day minus one second gives 23:59:59. Times later than that
			// within the same second fall after the result.
			return dt.AddDays(1).TheBeginningOfDay().AddSeconds(-1);
		}

		/// <summary>
		/// 日期時間格式之取得一天的最結束時間 (EX:2015/01/01 12:00:01 → 2015/01/01 23:59:59)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當天的最結束時間</returns>
		public static DateTime? TheEndOfDay(this DateTime? dt)
		{

			return dt.HasValue ? dt.Value.TheEndOfDay() : dt;
		}

		/// <summary>
		/// 日期時間格式之取得一個月的第一天 (EX:2015/01/02 14:02:23 → 2015/01/01 00:00:00)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當月的第一天</returns>
		public static DateTime TheBeginningOfMonth(this DateTime dt)
		{

			// The result is midnight on day 1 of the same month, e.g. 2015/01/02 14:02:23 gives
			// 2015/01/01 00:00:00.
			return DateTime.Parse(dt.ToString("yyyy/MM/01")).Date;
		}

		/// <summary>
		/// 日期時間格式之取得一個月的第一天 (EX:2015/01/02 14:02:23 → 2015/01/01 00:00:00)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當月的第一天</returns>
		public static DateTime? TheBeginningOfMonth(this DateTime? dt)
		{

			return dt.HasValue ? dt.Value.TheBeginningOfMonth() : dt;
		}

		/// <summary>
		/// 日期時間格式之取得一個月的最後一天 (EX:2015/01/02 14:02:23 → 2015/01/31 23:59:59)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當月的最後一天</returns>
		public static DateTime TheEndOfMonth(this DateTime dt)
		{

			// Goes to day 1 of the next month, steps back one day, then moves to 23:59:59. So
			// month length and leap years are handled, e.g. 2016/02/10 gives 2016/02/29 23:59:59.
			return dt.AddMonths(1).TheBeginningOfMonth().AddDays(-1).TheEndOfDay();
		}

		/// <summary>
		/// 日期時間格式之取得一個月的最後一天 (EX:2015/01/02 14:02:23 → 2015/01/31 23:59:59)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當月的最後一天</returns>
		public static DateTime? TheEndOfMonth(this DateTime? dt)
		{

			return dt.HasValue ? dt.Value.TheEndOfMonth() : dt;
		}

		/// <summary>
		/// 日期時間格式之取得一個禮拜的第一天(星期一) (EX:2015/01/02 14:02:23 → 2014/12/29 00:00:00)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當周的第一天</returns>
		public static DateTime TheBeginningOfMondayFirstWeek(this DateTime dt)
		{
			var dayOfWeek = (int)dt.DayOfWeek;
			// Sunday (0) is moved to 7 so the week runs Monday to Sunday. The shift is 1 -
			// dayOfWeek, e.g. Friday 2015/01/02 (5) moves back 4 days to Monday 2014/12/29.
			if (dayOfWeek == 0)
			{
				dayOfWeek = 7;
			}

			var result = dt.AddDays(7 - dayOfWeek - 6);
			return new DateTime(result.Year, result.Month, result.Day, 0, 0, 0);
		}

		/// <summary>
		/// 日期時間格式之取得一個禮拜的第一天(星期一) (EX:2015/01/02 14:02:23 → 2014/12/29 00:00:00)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當周的第一天</returns>
		public static DateTime? TheBeginningOfMondayFirstWeek(this DateTime? dt)
		{
			return dt.HasValue ? dt.Value.TheBeginningOfMondayFirstWeek() : dt;
		}

		/// <summary>
		/// 日期時間格式之取得一個禮拜的最後一天(星期天) (EX:2015/01/02 14:02:23 → 2015/01/04 23:59:59)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當周的最後一天</returns>
		public static DateTime TheEndOfMondayFirstWeek(this DateTime dt)
		{
			var dayOfWeek = (int)dt.DayOfWeek;
			if (dayOfWeek == 0)
			{
				dayOfWeek = 7;
			}

			// The shift is 7 - dayOfWeek, e.g. Friday (5) moves forward 2 days to Sunday
			// 2015/01/04, and a Sunday (7) stays on itself.
			var result = dt.AddDays(7 - dayOfWeek);
			return new DateTime(result.Year, result.Month, result.Day, 23, 59, 59);
		}

		/// <summary>
		/// 日期時間格式之取得一個禮拜的最後一天(星期天) (EX:2015/01/02 14:02:23 → 2015/01/04 23:59:59)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當周的最後一天</returns>
		public static DateTime? TheEndOfMondayFirstWeek(this DateTime? dt)
		{

			return dt.HasValue ? dt.Value.TheEndOfMondayFirstWeek() : dt;
		}

		/// <summary>
		/// 日期時間格式之取得一個禮拜的第一天(星期天)(EX:2015/01/02 14:02:23 → 2014/12/28 00:00:00)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當周的第一天</returns>
		public static DateTime TheBeginningOfSundayFirstWeek(this DateTime dt)
		{
			var dayOfWeek = (int)dt.DayOfWeek;
			// The shift is -dayOfWeek, so Sunday stays on itself and Friday 2015/01/02 moves back
			// 5 days to 2014/12/28.
			var result = dt.AddDays(7 - dayOfWeek - 7);
			return new DateTime(result.Year, result.Month, result.Day, 0, 0, 0);
		}

		/// <summary>
		/// 日期時間格式之取得一個禮拜的第一天(星期天)(EX:2015/01/02 14:02:23 → 2014/12/28 00:00:00)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當周的第一天</returns>
		public static DateTime? TheBeginningOfSundayFirstWeek(this DateTime? dt)
		{

			return dt.HasValue ? dt.Value.TheBeginningOfSundayFirstWeek() : dt;
		}

		/// <summary>
		/// 日期時間格式之取得一個禮拜的最後一天(星期六)(EX:2015/01/02 14:02:23 → 2015/01/03 23:59:59)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當周的最後一天</returns>
		public static DateTime TheEndOfSundayFirstWeek(this DateTime dt)
		{
			var dayOfWeek = (int)dt.DayOfWeek;
			// The shift is 6 - dayOfWeek, e.g. Friday 2015/01/02 moves forward 1 day to Saturday
			// 2015/01/03.
			var result = dt.AddDays(7 - dayOfWeek - 1);
			return new DateTime(result.Year, result.Month, result.Day, 23, 59, 59);
		}

		/// <summary>
		/// 日期時間格式之取得一個禮拜的最後一天(星期六)(EX:2015/01/02 14:02:23 → 2015/01/03 23:59:59)
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <returns>指定時間當周的最後一天</returns>
		public static DateTime? TheEndOfSundayFirstWeek(this DateTime? dt)
		{

			return dt.HasValue ? dt.Value.TheEndOfSundayFirstWeek() : dt;
		}

		/// <summary>
		/// 以目前日期為基礎，假使改變某些部分的值的話，回傳結果
		/// EX:之前為2015/01/01，newMonth假設為2，則變更後的回傳為2015/02/01
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <param name="newYear">欲變更當年之值，若null則為目前的</param>
		/// <param name="newMonth">欲變更當月之值，若null則為目前的</param>
		/// <param name="newDay">欲變更當日之值，若null則為目前的</param>
		/// <returns>變更後的日期時間</returns>
		public static DateTime GetNewDateTime(this DateTime dt, int? newYear, int? newMonth, int? newDay)
		{
			DateTime returnValue = dt;
			// A negative or null year keeps the current year. A month outside 1 to 12 or null
			// keeps the current month.
			if (newYear < 0 || newYear == null)
			{
				newYear = dt.Year;
			}

			if (newMonth < 1 || newMonth > 12 || newMonth == null)
			{
				newMonth = dt.Month;
			}

			int days = DateTime.DaysInMonth(newYear.Value, newMonth.Value);
			// The day is capped at the target month's length, e.g. 2015/01/31 with newMonth 2
			// gives 2015/02/28. The time of day is not kept, so the result is at midnight.
			if (newDay == null)
			{
				newDay = dt.Day;
			}
			else if (newDay > days)
			{
				newDay = days;
			}

			// If parsing fails, TryParse sets its out value to DateTime.MinValue, so that is what
			// is returned.
			DateTime.TryParse(string.Format("{0}/{1}/{2}", newYear, newMonth, newDay), out returnValue);

			return returnValue;
		}

		/// <summary>
		/// 以目前日期為基礎，假使改變某些部分的值的話，回傳結果
		/// EX:之前為2015/01/01，newMonth假設為2，則變更後的回傳為2015/02/01
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <param name="newYear">欲變更當年之值，若null則為目前的</param>
		/// <param name="newMonth">欲變更當月之值，若null則為目前的</param>
		/// <param name="newDay">欲變更當日之值，若null則為目前的</param>
		/// <returns>變更後的日期時間</returns>
		public static DateTime? GetNewDateTime(this DateTime? dt, int? newYear, int? newMonth, int? newDay)
		{
			return !dt.HasValue ? dt : dt.Value.GetNewDateTime(newYear, newMonth, newDay);
		}

		/// <summary>
		/// 以目前時間為基礎，假使改變某些部分的值的話，回傳結果
		/// EX:之前為2015/01/01 00:00:00
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <param name="source">來源時間取得時、分</param>
		/// <returns>變更後的日期時間</returns>
		public static DateTime GetNewTime(this DateTime dt, DateTime source)
		{
			return dt.GetNewTime(source.Hour, source.Minute);
		}

		/// <summary>
		/// 以目前時間為基礎，假使改變某些部分的值的話，回傳結果
		/// EX:之前為2015/01/01 00:00:00
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <param name="source">來源時間取得時、分</param>
		/// <returns>變更後的日期時間</returns>
		public static DateTime? GetNewTime(this DateTime? dt, DateTime? source)
		{
			return !dt.HasValue || !source.HasValue ? dt : dt.Value.GetNewTime(source.Value);
		}

		/// <summary>
		/// 以目前時間為基礎，假使改變某些部分的值的話，回傳結果
		/// EX:之前為2015/01/01 00:00:00
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <param name="newHour">欲變更的時</param>
		/// <param name="newMinute">欲變更的分</param>
		/// <returns>變更後的日期時間</returns>
		public static DateTime GetNewTime(this DateTime dt, int? newHour, int? newMinute)
		{
			DateTime returnValue = dt;
			// An hour outside 0 to 23 keeps the current hour. A minute outside 0 to 60, or a null
			// one, keeps the current minute. Seconds are set to 00 and milliseconds are dropped.
			if (newHour < 0 || newHour > 23 || newHour == null)
			{
				newHour = dt.Hour;
			}

			if (newMinute < 0 || newMinute > 60 || newMinute == null)
			{
				newMinute = dt.Minute;
			}

			DateTime.TryParse(string.Format("{0} {1}:{2}:00", dt.ToString("yyyy/MM/dd"), newHour, newMinute), out returnValue);
			return returnValue;
		}

		/// <summary>
		/// 以目前時間為基礎，假使改變某些部分的值的話，回傳結果
		/// EX:之前為2015/01/01 00:00:00
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <param name="newHour">欲變更的時</param>
		/// <param name="newMinute">欲變更的分</param>
		/// <returns>變更後的日期時間</returns>
		public static DateTime? GetNewTime(this DateTime? dt, int? newHour, int? newMinute)
		{
			return !dt.HasValue ? dt : dt.Value.GetNewTime(newHour, newMinute);
		}

		/// <summary>
		/// 以目前時間為基礎，假使改變某些部分的值的話，回傳結果
		/// EX:之前為2015/01/01 00:00:00
		/// </summary>
		/// <param name="dt">指定一個時間</param>
		/// <param name="hhmm">時:分 (EX:18:10)</param>
		/// <returns>變更後的日期時間</returns>
		public static DateTime? GetNewTime(this DateTime? dt, string hhmm)
		{
			if (!dt.HasValue || hhmm.IsNullOrTrimEmpty()) return dt;

			// "18:10" gives 1090 minutes, which splits into hour 18 and minute 10.
			var mins = hhmm.ConvertHHMMToMinutes();
			var hour = mins / 60; mins -= hour * 60;
			return dt.Value.GetNewTime(hour, mins);
		}

		/// <summary>
		/// 顯示該日期星期的中文名稱(星期一, 星期二...) (當數值為null時回傳空白)
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static string GetChineseWeekName(this DateTime? dt)
		{
			return dt != null ? dt.Value.GetChineseWeekName() : string.Empty;
		}

		/// <summary>
		/// 顯示該日期星期的中文名稱(星期一, 星期二...)
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static string GetChineseWeekName(this DateTime dt)
		{
			switch (dt.DayOfWeek)
			{
				case DayOfWeek.Sunday:
					return "週日";

				case DayOfWeek.Monday:
					return "週一";

				case DayOfWeek.Tuesday:
					return "週二";

				case DayOfWeek.Wednesday:
					return "週三";

				case DayOfWeek.Thursday:
					return "週四";

				case DayOfWeek.Friday:
					return "週五";

				case DayOfWeek.Saturday:
					return "週六";

				default:
					return "";
			}
		}

		/// <summary>
		/// 顯示該日期星期的簡短中文名稱(星期一 → 一) 其他部分請參考.GetChineseWeekName() (當數值為null時回傳空白)
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static string GetShortChineseWeekName(this DateTime? dt)
		{
			return dt != null ? dt.Value.GetShortChineseWeekName() : string.Empty;
		}

		/// <summary>
		/// 顯示該日期星期的簡短中文名稱(星期一 → 一) 其他部分請參考.GetChineseWeekName()
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static string GetShortChineseWeekName(this DateTime dt)
		{
			switch (dt.DayOfWeek)
			{
				case DayOfWeek.Sunday:
					return "日";

				case DayOfWeek.Monday:
					return "一";

				case DayOfWeek.Tuesday:
					return "二";

				case DayOfWeek.Wednesday:
					return "三";

				case DayOfWeek.Thursday:
					return "四";

				case DayOfWeek.Friday:
					return "五";

				case DayOfWeek.Saturday:
					return "六";

				default:
					return "";
			}
		}

		/// <summary>
		/// 格式為 20150123080910999 的字串，來源為資料庫最後更新時間
		/// 上傳下載時利用timestamp用途，清楚區分是否一致
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static string GetTimestamp(this DateTime d)
		{
			// This gives 17 digits down to milliseconds, so two values match only if they are
			// equal to the millisecond.
			return d.ToString("yyyyMMddHHmmssfff");
		}

		/// <summary>
		/// 格式為 20150123080910999 的字串，來源為資料庫最後更新時間
		/// 上傳下載時利用timestamp用途，清楚區分是否一致
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static string GetTimestamp(this DateTime? d)
		{
			return d.HasValue ? d.Value.ToString("yyyyMMddHHmmssfff") : string.Empty;
		}

		/// <summary>
		/// 換算為民國年 EX:2017 → 106
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static string ToROCYear(this DateTime d)
		{
			// Minguo year, e.g. 2017 - 1911 = 106.
			return (d.Year - 1911).ToString();
		}

		/// <summary>
		/// 換算為民國年 EX:2017 → 106
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static string ToROCYear(this DateTime? d)
		{
			// Null is read as 0001-01-01, which gives "-1910".
			return (d.GetValueOrDefault().Year - 1911).ToString();
		}

		/// <summary>
		/// 換算為民國年月 EX:2017-01 → 10601
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static string ToROCYearMonth(this DateTime d)
		{
			// The month is padded to two digits, e.g. January 2017 gives "10601".
			return d.ToROCYear() + d.Month.ToString().PadLeft(2, '0');
		}

		/// <summary>
		/// 換算為民國年月 EX:2017-01 → 10601
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static string ToROCYearMonth(this DateTime? d)
		{
			return d.ToROCYear() + d.GetValueOrDefault().Month.ToString().PadLeft(2, '0');
		}

		#endregion DateTime

		#region DateTime Bool

		/// <summary>
		/// 判斷datetime是否為null或預設值
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static bool HasValue(this DateTime? d)
		{
			// Both null and DateTime.MinValue count as no value.
			return d == null ? false : (d == default(DateTime) ? false : true);
		}

		/// <summary>
		/// 判斷datetime是否為null或預設值
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static bool IsNoValue(this DateTime? d)
		{
			return d.HasValue() == false;
		}

		#endregion DateTime Bool

		#region DataTime Week

		/// <summary>
		/// 取得目前時間為年度第幾周 周一到周日為一周
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static int GetWeekOfYearMondayFirst(this DateTime d)
		{
			// With FirstDay, week 1 is the partial week holding January 1, and each later week
			// begins on a Monday. Null input is read as 0001-01-01, which is in week 1.
			return System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);
		}

		/// <summary>
		/// 取得目前時間為年度第幾周 周一到周日為一周
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static int GetWeekOfYearMondayFirst(this DateTime? d)
		{
			return d.GetValueOrDefault().GetWeekOfYearMondayFirst();
		}

		/// <summary>
		/// 取得目前時間為年度第幾周 周日到周六為一周
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static int GetWeekOfYearSundayFirst(this DateTime d)
		{
			return System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
		}

		/// <summary>
		/// 取得目前時間為年度第幾周 周日到周六為一周
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static int GetWeekOfYearSundayFirst(this DateTime? d)
		{
			return d.GetValueOrDefault().GetWeekOfYearSundayFirst();
		}

		#endregion DataTime Week

		/// <summary>
		/// 判斷字串是否為數字
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsInteger(this string v)
		{
			int temp;
			return int.TryParse(v, out temp);
		}

		/// <summary>
		/// 判斷字串是否為數字
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsNumber(this string v)
		{
			decimal temp;
			return decimal.TryParse(v, out temp);
		}

		/// <summary>
		/// 判斷字串是否為時間
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static bool IsDateTime(this string v)
		{
			DateTime temp;
			return DateTime.TryParse(v, out temp);
		}

		/// <summary>
		/// 判斷type類別是否為可變成數字的
		/// </summary>
		/// <param name="t"></param>
		/// <returns></returns>
		public static bool IsNumberProps(this Type t)
		{
			// Only int, float, double and decimal (and their nullables) count. long, short and
			// byte do not.
			return (t == typeof(Int32) || t == typeof(Int32?)) || (t == typeof(float) || t == typeof(float?)) ||
							(t == typeof(double) || t == typeof(double?)) || (t == typeof(decimal) || t == typeof(decimal?));
		}

		/// <summary>
		/// 將字串轉換為 'xxx' 併入List
		/// ex: '11111111-1111-1111-1111-111111111111'
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		public static List<string> QuotedIds(this List<Guid?> ids)
		{
			if (ids == null || ids.Count == 0)
			{
				return new List<string>();
			}
			// Null entries are dropped but Guid.Empty is kept, because the Guid? check treats it
			// as a value.
			return ids.Where(i => i.IsNotNullAndTrimEmpty()).Select(i => $"'{i}'").ToList();
		}

		/// <summary>
		/// 將字串轉換為 'xxx' 併入List
		/// ex: '11111111-1111-1111-1111-111111111111'
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		public static List<string> QuotedIds(this IList<Guid?> ids)
		{
			if (ids == null || ids.Count == 0)
			{
				return new List<string>();
			}
			return ids.Where(i => i.IsNotNullAndTrimEmpty()).Select(i => $"'{i}'").ToList();
		}

		/// <summary>
		/// 將字串轉換為 'xxx' 併入List
		/// ex: '11111111-1111-1111-1111-111111111111'
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		public static List<string> QuotedIds(this List<string> ids)
		{
			if (ids == null || ids.Count == 0)
			{
				return new List<string>();
			}
			// Blank strings are dropped and single quotes are doubled for SQL literals, e.g.
			// O'Brien becomes 'O''Brien'.
			return ids.Where(i => i.IsNotNullAndTrimEmpty()).Select(i => $"'{i.Replace("'", "''")}'").ToList();
		}

		/// <summary>
		/// 將字串轉換為 'xxx' 併入List
		/// ex: '11111111-1111-1111-1111-111111111111'
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		public static List<string> QuotedIds(this IList<string> ids)
		{
			if (ids == null || ids.Count == 0)
			{
				return new List<string>();
			}
			return ids.Where(i => i.IsNotNullAndTrimEmpty()).Select(i => $"'{i.Replace("'", "''")}'").ToList();
		}

		/// <summary>
		/// 將字串轉換為 'xxx' 併入List成為Sql語法可以接受的字串
		/// ex: '11111111-1111-1111-1111-111111111111'
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		public static string SqlInString(this List<Guid?> ids)
		{
			var quotedIds = ids.QuotedIds();
			if (quotedIds == null || quotedIds.Count == 0)
			{
				return "";
			}
			// Items are joined with ", " to fill an IN (...) list. An empty or null list gives "",
			// and the caller must not then emit an empty IN ().
			return string.Join(", ", quotedIds);
		}

		/// <summary>
		/// 將字串轉換為 'xxx' 併入List成為Sql語法可以接受的字串
		/// ex: '11111111-1111-1111-1111-111111111111'
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		public static string SqlInString(this IList<Guid?> ids)
		{
			var quotedIds = ids.QuotedIds();
			if (quotedIds == null || quotedIds.Count == 0)
			{
				return "";
			}
			return string.Join(", ", quotedIds);
		}

		/// <summary>
		/// 將字串轉換為 'xxx' 併入List成為Sql語法可以接受的字串
		/// ex: '11111111-1111-1111-1111-111111111111'
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		public static string SqlInString(this List<string> ids)
		{
			var quotedIds = ids.QuotedIds();
			if (quotedIds == null || quotedIds.Count == 0)
			{
				return "";
			}
			return string.Join(", ", quotedIds);
		}

		/// <summary>
		/// 將字串轉換為 'xxx' 併入List成為Sql語法可以接受的字串
		/// ex: '11111111-1111-1111-1111-111111111111'
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		public static string SqlInString(this IList<string> ids)
		{
			var quotedIds = ids.QuotedIds();
			if (quotedIds == null || quotedIds.Count == 0)
			{
				return "";
			}
			return string.Join(", ", quotedIds);
		}

		/// <summary>
		/// 將數字併入List成為Sql語法可以接受的字串
		/// ex: 1, 2, 3
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		public static string SqlInString(this List<int> ids)
		{

			if (ids == null || ids.Count == 0)
			{
				return "";
			}

			var temp = ids;
			return string.Join(", ", temp);
		}

		/// <summary>
		/// 將數字併入List成為Sql語法可以接受的字串
		/// ex: 1, 2, 3
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		public static string SqlInString(this List<int?> ids)
		{
			if (ids == null || ids.Count == 0)
			{
				return "";
			}
			// Nulls are dropped. If every entry is null, the empty list gives "".
			return ids.Where(id => id.HasValue).Select(id => id.Value).ToList().SqlInString();
		}

		/// <summary>
		/// 判斷集合是否有項目
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="list"></param>
		/// <returns></returns>
		public static bool HasItem<T>(this List<T> list)
		{
			if (list == null) return false;
			return list.Count > 0;
		}

		/// <summary>
		/// 判斷集合是否沒有項目
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="list"></param>
		/// <returns></returns>
		public static bool IsNoItem<T>(this List<T> list)
		{
			if (list == null) return true;
			return list.Count == 0;
		}

		/// <summary>
		/// 判斷集合是否有項目
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="list"></param>
		/// <returns></returns>
		public static bool HasItem<T>(this IEnumerable<T> list)
		{
			if (list == null) return false;
			// Count() walks the whole sequence to test for one item, and it can run a deferred
			// query.
			return list.Count() > 0;
		}

		/// <summary>
		/// 判斷集合是否沒有項目
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="list"></param>
		/// <returns></returns>
		public static bool IsNoItem<T>(this IEnumerable<T> list)
		{
			if (list == null) return true;
			return list.Count() == 0;
		}
	}
}
