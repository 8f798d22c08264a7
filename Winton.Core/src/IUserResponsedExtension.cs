using System;

namespace Winton.Core
{
    public static class IUserResponsedExtension
    {
        /// <summary>
        /// 是不是問他的時候user 選擇了 yes
        /// </summary>
        /// <param name="that"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static bool IsUserResonseYes(this IUserResponsed that, string flag)
        {
            if (that.UserResponsed.IsNoItem()) return false;
            var r = that.UserResponsed.Find(c => c.StartsWith(flag + "_"));
            if (r == null) return false;
            int no = 0;
            int.TryParse(r.Replace(flag + "_", ""), out no);
            return (no == 1);
        }


        /// <summary>
        /// 是不是問他的時候user 選擇了 no
        /// </summary>
        /// <param name="that"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static bool IsUserResonseNo(this IUserResponsed that, string flag)
        {
            if (that.UserResponsed.IsNoItem()) return false;
            var r = that.UserResponsed.Find(c => c.StartsWith(flag + "_"));
            if (r == null) return false;
            int no = 0;
            int.TryParse(r.Replace(flag + "_", ""), out no);
            return (no == 0);
        }


        /// <summary>
        /// 是不是使用者沒有選擇 yes
        /// </summary>
        /// <param name="that"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static bool IsUserNotResonseYes(this IUserResponsed that, string flag)
        {
            return !that.IsUserResonseYes(flag);
        }

        /// <summary>
        /// 如果有問過使用者，得到使用者選擇了什麼
        /// </summary>
        /// <param name="that"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static string GetUserPicked(this IUserResponsed that, string flag)
        {
            if (!that.UserResponsed.HasItem()) return string.Empty;
            var r = that.UserResponsed.Find(c => c.StartsWith(flag + "_"));
            if (r == null) return string.Empty;
            return r.Substring(flag.Length + 1);
        }

        /// <summary>
        /// 是不是使用者按了 alert ok
        /// </summary>
        /// <param name="that"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static bool IsAlerted(this IUserResponsed that, string flag) 
        {
            if (that.UserResponsed.IsNoItem()) return false;
            var r = that.UserResponsed.Find(c => c.StartsWith(flag + "_"));
            if (r == null) return false;
            return (r.Replace(flag + "_", "") == true.ToString().ToLower()) ;
        }

        /// <summary>
        /// 是不是使用者已經回應過這個 flag
        /// </summary>
        /// <param name="that"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static bool IsUserResonsed(this IUserResponsed that, string flag)
        {
            if (that.UserResponsed.IsNoItem()) return false;
            return (that.UserResponsed.Find(c => c.StartsWith(flag + "_")) != null);
        }

        /// <summary>
        /// 是不是使用者尚未回應過這個 flag
        /// </summary>
        /// <param name="that"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static bool IsUserNotResonsedYet(this IUserResponsed that, string flag)
        {
            return !that.IsUserResonsed(flag);
        }

    }//class
}//ns
