using System;
using System.Collections.Generic;

namespace Winton.Core.App
{
    /// <summary>
    /// One call of RemoteHttp: Url is relative to the server, Param is posted as JSON, FileBytes and
    /// FileName carry the file of an upload or receive the bytes of a download.
    /// </summary>
    public class RemoteHttpOptions
    {
        public string Url { get; set; }

        public object Param { get; set; }

        public bool ShowLoading { get; set; }

        /// <summary>
        /// Receives the cookies after a reply that set any.
        /// </summary>
        public Action<Dictionary<string, string>> SetCookies { get; set; }

        public byte[] FileBytes { get; set; }

        public string FileName { get; set; }
    }

    /// <summary>
    /// Options of a call whose reply T may ask the user first (IUserResponse); Param should then be
    /// an IUserResponsed, which carries the answers when the call is posted again.
    /// </summary>
    public class RemoteHttpOptions<T> : RemoteHttpOptions
    {
    }
}
