/*
 * Maps a message to the current culture by finding its position in the traditional Chinese table
 * and reading the same position from the simplified Chinese or English table. Messages come back
 * unchanged when there is no environment, for ZH-TW, for other cultures, or when not found, except
 * that ZH-CN then falls back to CoreEnvironment.Translate.
 */
namespace Winton.Lanvivex.Resource
{
    using System;
    using Winton.Core;

    public class Msg
    {
        /// <summary>
        /// Lazy with its default mode builds each table once, thread-safely, on first access.
        /// </summary>
        private static readonly Lazy<Msg_Tw> lazyTw = new Lazy<Msg_Tw>(() =>
        {
            return new Msg_Tw();
        });
        private static readonly Lazy<Msg_Cn> lazyCn = new Lazy<Msg_Cn>(() =>
        {
            return new Msg_Cn();
        });
        private static readonly Lazy<Msg_En> lazyEn = new Lazy<Msg_En>(() =>
        {
            return new Msg_En();
        });

        private static Msg_Cn InstanceCn
        {
            get
            {
                return lazyCn.Value;
            }
        }

        private static Msg_Tw InstanceTw
        {
            get
            {
                return lazyTw.Value;
            }
        }

        private static Msg_En InstanceEn
        {
            get
            {
                return lazyEn.Value;
            }
        }

        public static string Get(string value)
        {
            if (CoreEnvironment.Instance == null)
                return value;
            // Upper-casing makes the culture checks ignore case, so zh-cn matches ZH-CN.
            var culture = CoreEnvironment.Instance.GetCulture().ToUpper();
            if (culture == "ZH-TW")
                return value;
            var index = InstanceTw.Index(value);
            if (index == -1)
            {
                if (culture == "ZH-CN")
                    return CoreEnvironment.Translate(value);
                return value;
            }
            switch (culture)
            {
                case "ZH-CN":
                    return InstanceCn.Get(index);
                case "EN-US":
                    return InstanceEn.Get(index);
                default:
                    return value;
            }
        }
    }
}
