/*
 * Carries one public flag, FileSaved, which the constructor sets, as the payload of an
 * EventArgs-based event.
 */
using System;

namespace Winton.Core.App.Service
{
    public class WebFileCenterDownloadEventArgs : EventArgs
    {
        public bool FileSaved;

        public WebFileCenterDownloadEventArgs(bool fileSaved) => FileSaved = fileSaved;
    }
}
