using System;
using Winton.Core.App;

namespace Winton.Core.Base
{
    /// <summary>
    /// Writes an unhandled exception to the crash log (WLogApp.GetFatalLogFilePath), which
    /// WLogApp.CrashToServer sends on a later start.
    /// </summary>
    public static class GlobalExceptionHelper
    {
        public static void LogUnhandledException(Exception ex)
        {
            try
            {
                var commlib = Xamarin.Forms.DependencyService.Get<ICommonLib>();
                commlib.WriteAllText(WLogApp.GetFatalLogFilePath(), string.Format("{0:yyyy-MM-dd HH:mm:ss}\r\n{1}", DateTime.Now, ex));
            }
            catch (Exception)
            {
                // Logging a crash must not raise another one.
            }
        }
    }
}
