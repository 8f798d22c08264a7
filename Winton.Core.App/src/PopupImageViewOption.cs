using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Winton.Core.App
{
    /// <summary>
    /// Images for PopupImageView, keyed by local file name with the URL as value, in display order.
    /// ImageIndex is the one shown first (0 when null).
    /// </summary>
    public class PopupImageViewOption
    {
        public string Title { get; set; }

        public Dictionary<string, string> ImageUrls { get; set; } = new Dictionary<string, string>();

        public int? ImageIndex { get; set; }

        /// <summary>
        /// Awaited before the popup closes on cancel.
        /// </summary>
        public Func<Task> OnCancel { get; set; }

        /// <summary>
        /// Builds the toolbar view for the shown image from its index and the viewer's image list.
        /// </summary>
        public Func<int?, ObservableCollection<ImageData>, View> CreateCustomView { get; set; }

        internal Command ClickCommand { get; set; }

        public View DoCreateCustomView(int? imgIndex, ObservableCollection<ImageData> images)
        {
            return CreateCustomView?.Invoke(imgIndex, images);
        }
    }
}
