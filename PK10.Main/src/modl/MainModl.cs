/*
 * View model of Login and MainWindow: whether their settings popup is open.
 */
using System.ComponentModel;

namespace PK10.Main.modl
{
    public class MainModl : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private bool popupIsOpen;
        public bool PopupIsOpen
        {
            get { return popupIsOpen; }
            set
            {
                if (popupIsOpen == value) return;
                popupIsOpen = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PopupIsOpen)));
            }
        }
    }
}
