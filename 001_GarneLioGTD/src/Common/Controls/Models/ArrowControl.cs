/*
 * A user control with three boolean dependency properties: one shows the up arrow, one shows the
 * down arrow and one enables hit testing on the arrows. It also has a brush that notifies on
 * change and two commands meant for mouse enter and mouse leave. Each command is built lazily as a
 * RelayCommand whose execute and can-execute delegates pass through private wrapper methods to the
 * handlers below.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace GarneLio.GTD.Common.Controls.Models
{
    public class ArrowControl : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// Plain backing field for ArrowBrush; bindings learn of changes through PropertyChanged
        /// rather than through the dependency property system.
        /// </summary>
        private Brush _ArrowBrush;
        private ICommand _MouseEnterCommand;
        private ICommand _MouseLeaveCommand;
        public static readonly DependencyProperty ArrowDownVisibleProperty;
        public static readonly DependencyProperty ArrowUpVisibleProperty;
        public static readonly DependencyProperty IsArrowHitTestVisibleProperty;
        public event PropertyChangedEventHandler PropertyChanged;
        public bool ArrowDownVisible { get { return (bool)GetValue(ArrowDownVisibleProperty); } set { SetValue(ArrowDownVisibleProperty, value); } }
        public bool ArrowUpVisible { get { return (bool)GetValue(ArrowUpVisibleProperty); } set { SetValue(ArrowUpVisibleProperty, value); } }
        public bool IsArrowHitTestVisible { get { return (bool)GetValue(IsArrowHitTestVisibleProperty); } set { SetValue(IsArrowHitTestVisibleProperty, value); } }
        public Brush ArrowBrush { get { return _ArrowBrush; } set { _ArrowBrush = value; OnPropertyChanged(nameof(ArrowBrush)); } }
        /// <summary>
        /// The command is created on first read and then cached, so every binding gets the same
        /// instance. Its can-execute delegate returns true through CanOnMouseMoveOver.
        /// </summary>
        public ICommand MouseEnterCommand { get { return _MouseEnterCommand ?? (_MouseEnterCommand = new RelayCommand(RelayCommandForMainInfo, RelayCommandCanExecuteForMainInfo)); } }
        public ICommand MouseLeaveCommand { get { return _MouseLeaveCommand ?? (_MouseLeaveCommand = new RelayCommand(RelayCommandForMiniInfo, RelayCommandCanExecuteForMiniInfo)); } }
        
        /// <summary>
        /// Runs once, before any instance exists, so the dependency property identifiers are
        /// registered before the property wrappers use them.
        /// </summary>
        static ArrowControl()
        {
            ArrowDownVisibleProperty = DependencyProperty.Register("ArrowDownVisible", typeof(bool), typeof(ArrowControl), new PropertyMetadata(false));
            ArrowUpVisibleProperty = DependencyProperty.Register("ArrowUpVisible", typeof(bool), typeof(ArrowControl), new PropertyMetadata(false));
            IsArrowHitTestVisibleProperty = DependencyProperty.Register("IsArrowHitTestVisible", typeof(bool), typeof(ArrowControl), new PropertyMetadata(false));
            // Makes WPF look up the default style keyed by the ArrowControl type, instead of the
            // style UserControl would inherit.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ArrowControl), new FrameworkPropertyMetadata(typeof(ArrowControl)));
        }

        private bool CanOnMouseMoveOver() { return true; }
        private void OnMouseMoveOverCommand() { }
        private bool CanOnMouseLeaveCommand() { return true; }
        private void OnMouseLeaveCommand() { }

        /// <summary>
        /// The parameter carries the name of the changed property, not its value.
        /// </summary>
        private void OnPropertyChanged(string newValue) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(newValue)); }

        public ArrowControl()
        {
        }

        private void RelayCommandForMainInfo(object param) { OnMouseMoveOverCommand(); }
        private bool RelayCommandCanExecuteForMainInfo(object param) { return CanOnMouseMoveOver(); }
        private void RelayCommandForMiniInfo(object param) { OnMouseLeaveCommand(); }
        private bool RelayCommandCanExecuteForMiniInfo(object param) { return CanOnMouseLeaveCommand(); }
    }
}
