/*
 * Builds user-facing prompts whose numeric Code tells the client which interaction to show: 0
 * alert, 1 confirm, 2 pick-one, 3 pick-one dialog, 4 upgrade notice, 5 yes/no and 6 custom. Each
 * New* factory returns the bare object, and its paired method wraps that result in an anonymous
 * object with a single UserResponse property. ApiReturn and ToJson produce the same wrapper. The
 * Is* predicates read Code back on a received instance, and ResponseFlag travels with the prompt
 * so the caller can tell which question was answered.
 */
using System.Collections.Generic;

namespace Winton.Core
{
    public class UserResponse
    {
        #region propery
        /// <summary>
        /// Kind of prompt. The factories below set a fixed number per kind and the Is* methods
        /// compare against the same numbers, so changing one value means changing both sides.
        /// </summary>
        public int Code { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Caller-chosen tag sent with the prompt. Alert and Customize default it to an empty
        /// string, while the confirm, pick and yes/no factories require it.
        /// </summary>
        public string ResponseFlag { get; set; }
        /// <summary>
        /// Choices for codes 2 and 3; the other factories leave it null.
        /// </summary>
        public List<TextValueModel> Options { get; set; }
        public object CustomData { get; set; }
        #endregion

        #region code - Alert
        public static UserResponse NewAlert(string message, string responseFlag = "", string title = "")
        {
            return new UserResponse
            {
                Code = 0,
                Title = title,
                Message = message,
                ResponseFlag = responseFlag
            };
        }
        /// <summary>
        /// Wraps the alert as { UserResponse = alert } for serialization.
        /// </summary>
        public static object Alert(string message, string responseFlag = "", string title = "")
        {
            var result = NewAlert(message, responseFlag, title);
            return new { UserResponse = result };
        }
        #endregion
        #region code - Confirm
        public static UserResponse NewConfirm(string message, string responseFlag, string title = "")
        {
            return new UserResponse
            {
                Code = 1,
                Title = title,
                Message = message,
                ResponseFlag = responseFlag
            };
        }
        public static object Confirm(string message, string responseFlag, string title = "")
        {
            var result = NewConfirm(message, responseFlag, title);
            return new { UserResponse = result };
        }
        #endregion
        #region code - PickOne
        /// <summary>
        /// Options is stored by reference, so later changes to the list show up in the response.
        /// </summary>
        public static UserResponse NewPickOne(string message, string responseFlag, List<TextValueModel> options, string title = "")
        {
            return new UserResponse
            {
                Code = 2,
                Title = title,
                Message = message,
                ResponseFlag = responseFlag,
                Options = options
            };
        }
        public static object PickOne(string message, string responseFlag, List<TextValueModel> options, string title = "")
        {
            var result = NewPickOne(message, responseFlag, options, title);
            return new { UserResponse = result };
        }
        #endregion
        #region code - PickOneDialog
        public static UserResponse NewPickOneDialog(string message, string responseFlag, List<TextValueModel> options, string title = "")
        {
            return new UserResponse
            {
                Code = 3,
                Title = title,
                Message = message,
                ResponseFlag = responseFlag,
                Options = options
            };
        }

        public static object PickOneDialog(string message, string responseFlag, List<TextValueModel> options, string title = "")
        {
            var result = NewPickOneDialog(message, responseFlag, options, title);
            return new { UserResponse = result };
        }
        #endregion
        #region code - NeedUpgradeApp
        /// <summary>
        /// Unlike the other factories, this returns an anonymous object rather than a UserResponse.
        /// It carries IsEnterpriseVersion and EnterpriseUpgradeUrl but no ResponseFlag, Options or
        /// CustomData, and it cannot be passed to ApiReturn.
        /// </summary>
        public static object NewNeedUpgradeApp(string message, bool? isEnterpriseVersion, string enterpriseUpgradeUrl, string title = "")
        {
            return new { Code = 4, Title = title, Message = message, IsEnterpriseVersion = isEnterpriseVersion, EnterpriseUpgradeUrl = enterpriseUpgradeUrl };
        }
        public static object NeedUpgradeApp(string message, bool? isEnterpriseVersion, string enterpriseUpgradeUrl, string title = "")
        {
            var result = NewNeedUpgradeApp(message, isEnterpriseVersion, enterpriseUpgradeUrl, title);
            return new { UserResponse = result };
        }
        #endregion
        #region code - YesOrNo
        public static UserResponse NewYesOrNo(string message, string responseFlag, string title = "")
        {
            return new UserResponse
            {
                Code = 5,
                Title = title,
                Message = message,
                ResponseFlag = responseFlag
            };
        }
        public static object YesOrNo(string message, string responseFlag, string title = "")
        {
            var result = NewYesOrNo(message, responseFlag, title);
            return new { UserResponse = result };
        }
        #endregion

        #region code - Customize
        /// <summary>
        /// Leaves Title and Message null; the whole payload goes in CustomData, whose shape is up
        /// to the caller.
        /// </summary>
        public static UserResponse NewCustomize(string flag = "", object data = null)
        {
            return new UserResponse
            {
                Code = 6,
                ResponseFlag = flag,
                CustomData = data
            };
        }
        public static object Customize(string flag = "", object data = null)
        {
            var result = NewCustomize(flag, data);
            return new { UserResponse = result };
        }
        #endregion
        #region code - ApiReturn
        /// <summary>
        /// Wraps an already built UserResponse, for callers that created it with a New* factory and
        /// adjusted it first.
        /// </summary>
        public static object ApiReturn(UserResponse userResponse)
        {
            return new { UserResponse = userResponse };
        }
        #endregion

        #region IsAlert / IsConfirm / IsPickOne
        public bool IsAlert()
        {
            return Code == 0;
        }
        public bool IsConfirm()
        {
            return Code == 1;
        }
        public bool IsPickOne()
        {
            return Code == 2;
        }
        public bool IsNeedUpgradeApp()
        {
            return Code == 4;
        }
        public bool IsYesOrNo()
        {
            return Code == 5;
        }
        public bool IsCustomized()
        {
            return Code == 6;
        }
        #endregion

        /// <summary>
        /// Produces the same wrapper as ApiReturn(this).
        /// </summary>
        public object ToJson()
        {
            return new { UserResponse = this };
        }
    }
}
