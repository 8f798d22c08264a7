/*
 * Minimal INotifyPropertyChanged base. OnPropertyChanged raises PropertyChanged, using the
 * caller's member name by default, and returns quietly when no handler is attached.
 */
using Winton.Core.Base ;
using Winton.Apos.Service.Pcl;
using Winton.Lanvivex.Service.Pcl;

using System.Runtime.CompilerServices;
using System.ComponentModel;
using Xamarin.Forms;

namespace Winton.Core.App
{
    public class ObservableViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            if (PropertyChanged == null)
            {
                return;
            }

            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
