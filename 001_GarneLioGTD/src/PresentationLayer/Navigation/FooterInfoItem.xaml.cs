/*
 * Holds a user control that exposes an application message and a brush for that message's type as
 * bindable properties. Each setter stores its value and then raises PropertyChanged with the
 * property's name, so bindings in the control's markup refresh.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GarneLio.GTD.Tools.Messaging;

namespace GarneLio.GTD.PresentationLayer.Navigation
{
    /// <summary>
    /// Interaction logic for FooterInfoItem.xaml
    /// </summary>
    public partial class FooterInfoItem : UserControl, INotifyPropertyChanged
    {
        private ApplicationMessage _message;
        private Brush _messageTypeBrush;
        public ApplicationMessage Message
        {
            get { return _message; }
            // The notification is raised on every assignment, even when the same message is
            // assigned again.
            set { _message = value; OnPropertyChanged(); }
        }

        public Brush MessageTypeBrush
        {
            get { return _messageTypeBrush; }
            set { _messageTypeBrush = value; OnPropertyChanged(); }
        }
        
        private readonly Dictionary<MessageType, SolidColorBrush> _messageTypeToBrushMap = new Dictionary<MessageType, SolidColorBrush>();
        public FooterInfoItem()
        {
            InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The compiler fills in the calling property's name, so setters call this without
        /// arguments; nothing is raised while no handler is subscribed.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
