/*
 * Caches the app platform string from the Xamarin.Forms dependency service on one lazily created
 * shared instance, and passes exceptions to the global exception logger.
 */
using Winton.Core.Base;
using System;

namespace Winton.Core.App
{
    public class AppHelper
    {
        /// <summary>
        /// Lazy's default mode builds only one instance, even on concurrent first access.
        /// </summary>
        private static readonly Lazy<AppHelper> lazy =
            new Lazy<AppHelper>(() => new AppHelper());

        public static AppHelper Instance => lazy.Value;

        string _appplatform;
        public static string AppPlatform
        {
            get
            {
                // The platform is fetched again on each read while the cached value fails
                // IsNullOrTrimEmpty.
                if (Instance._appplatform.IsNullOrTrimEmpty())
                {
                    var lib = Xamarin.Forms.DependencyService.Get<ICommonLib>();
                    Instance._appplatform = lib.GetAppPlatform();
                }
                return Instance._appplatform;
            }
        }

        public static void OnException(Exception ex)
        {
            GlobalExceptionHelper.LogUnhandledException(ex);
        }
    }
}
