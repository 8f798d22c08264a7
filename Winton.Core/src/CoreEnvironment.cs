/*
 * Static gateway to one application-wide ICoreEnvironment implementation that supplies debug mode,
 * culture, translations, decimal scales and the current user id. RegisterHelper must run at
 * startup before the other calls. Every getter except IsDebug throws when nothing is registered,
 * while IsDebug then reports false.
 */
namespace Winton.Core
{
    public class CoreEnvironment
    {
         /// <summary>
         /// The setter is internal, so outside this assembly RegisterHelper is the only way to
         /// replace the instance; a later registration overwrites the earlier one.
         /// </summary>
         public static ICoreEnvironment Instance { get; internal set;}

         public static void RegisterHelper(ICoreEnvironment  helper)
         {
             Instance = helper;
         }

         public static bool IsDebug()
         {
             // The null-conditional makes the result null when nothing is registered, and IsTrue
             // turns that into false instead of throwing.
             return (Instance?.IsDebug()).IsTrue();
         }

         public static string GetCulture()
         {
             if (Instance == null)
                 throw new System.Exception("CoreEnvironment.Instance 是 null, 必須要在 app start 的時候註冊 CoreEnvironment.RegisterHelper()");
             return Instance.GetCulture();
         }

         public static string TranslateFieldName(string tableName, string field, string displayName)
         {
             if (Instance == null)
                 throw new System.Exception("CoreEnvironment.Instance 是 null, 必須要在 app start 的時候註冊 CoreEnvironment.RegisterHelper()");
             return Instance.TranslateFieldName(tableName,field, displayName);
         }

         public static string Translate(string key)
         {
             if (Instance == null)
                 throw new System.Exception("CoreEnvironment.Instance 是 null, 必須要在 app start 的時候註冊 CoreEnvironment.RegisterHelper()");
             return Instance.Translate(key);
         }

         public static int GetDecimalScale(string scaleType)
         {
             if (Instance == null)
                 throw new System.Exception("CoreEnvironment.Instance 是 null, 必須要在 app start 的時候註冊 CoreEnvironment.RegisterHelper()");
             return Instance.GetDecimalScale(scaleType);
         }

         public static string GetUserId()
         {
             if (Instance == null)
                 throw new System.Exception("CoreEnvironment.Instance 是 null, 必須要在 app start 的時候註冊 CoreEnvironment.RegisterHelper()");
             return Instance.GetUserId();
         }
    }

}
