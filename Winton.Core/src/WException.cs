/*
 * Carries an application error together with a WhenException mode that decides how it is handled.
 * Two read-only properties derive from that mode. MessageAndLogged sets both ReturnMessageToClient
 * and LogException, MessageOnly sets only the first, ErrorPageAndLogged sets only the second, and
 * NotError, UserResponse and Default set neither. Constructors accept one message, a message list
 * joined into Exception.Message, an inner exception, or a UserResponse carried in CustomData.
 */
using System;
using System.Collections.Generic;

namespace Winton.Core
{
    public class WException : Exception
    {
        /// <summary>
        /// Throw Exception時需要的行為
        /// </summary>
        public WExceptionEnum.WhenException WhenException { get; set; }
        /// <summary>
        /// 多個訊息
        /// </summary>
        public List<string> Messages { get; set; }

        /// <summary>
        /// Payload for non-error outcomes: either the UserResponse passed to that constructor or
        /// the object given to NotError.
        /// </summary>
        public object CustomData { get; set; }

        /// <summary>
        /// 把該訊息回覆給client
        /// </summary>
        public bool ReturnMessageToClient
        {
            // Enum values not listed fall to default and yield false, so a new mode is not
            // returned to the client until it is added here.
            get
            {
                var result = false;
                switch (WhenException)
                {
                    case WExceptionEnum.WhenException.MessageOnly:
                    case WExceptionEnum.WhenException.MessageAndLogged:
                        result = true;
                        break;

                    case WExceptionEnum.WhenException.ErrorPageAndLogged:
                    case WExceptionEnum.WhenException.NotError:
                    case WExceptionEnum.WhenException.UserResponse:
                        result = false;
                        break;

                    case WExceptionEnum.WhenException.Default:
                    default:
                        result = false;
                        break;
                }
                return result;
            }
        }
        /// <summary>
        /// 保留該訊息
        /// </summary>
        public bool LogException
        {
            // Same fallback as ReturnMessageToClient: any mode not listed is not logged.
            get
            {
                var result = false;
                switch (WhenException)
                {
                    case WExceptionEnum.WhenException.MessageAndLogged:
                    case WExceptionEnum.WhenException.ErrorPageAndLogged:
                        result = true;
                        break;

                    case WExceptionEnum.WhenException.MessageOnly:
                    case WExceptionEnum.WhenException.NotError:
                    case WExceptionEnum.WhenException.UserResponse:
                        result = false;
                        break;

                    case WExceptionEnum.WhenException.Default:
                    default:
                        result = false;
                        break;
                }
                return result;
            }
        }

        #region constructor

        /// <summary>
        /// Exception.Message is the fixed text "default message", so Message says nothing about the
        /// cause.
        /// </summary>
        public WException(WExceptionEnum.WhenException whenException) : base("default message")
        {
            this.WhenException = whenException;
        }

        public WException(WExceptionEnum.WhenException whenException, string message) : base(message)
        {
            this.WhenException = whenException;
        }

        /// <summary>
        /// Messages ["a", "b"] give Exception.Message "a,b"; a null list gives "no messages" and
        /// leaves Messages null.
        /// </summary>
        public WException(WExceptionEnum.WhenException whenException, List<string> messages)
            : base((messages == null) ? "no messages" : string.Join(",", messages))
        {
            this.WhenException = whenException;
            this.Messages = messages;
        }

        public WException(WExceptionEnum.WhenException whenException, string message, Exception inner)
            : base(message, inner)
        {
            this.WhenException = whenException;
        }

        public WException(WExceptionEnum.WhenException whenException, List<string> messages, Exception inner)
            : base((messages == null) ? "no messages" : string.Join(",", messages), inner)
        {
            this.WhenException = whenException;
            this.Messages = messages;
        }

        /// <summary>
        /// Calls the parameterless Exception constructor, so Message is the framework's default
        /// text; the prompt itself lives in CustomData.
        /// </summary>
        public WException(UserResponse userResponse)
        {
            WhenException = WExceptionEnum.WhenException.UserResponse;
            CustomData = userResponse;
        }

        /// <summary>
        /// Marks a flow-control exit rather than a failure, so it is neither logged nor returned as
        /// a message.
        /// </summary>
        public static WException NotError(object customData)
        {
            return new WException(WExceptionEnum.WhenException.NotError) { CustomData = customData };
        }
        #endregion
    }
}
