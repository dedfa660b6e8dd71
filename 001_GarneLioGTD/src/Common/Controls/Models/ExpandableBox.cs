using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace GarneLio.GTD.Common.Controls.Models
{
    /// <summary>
    /// Expandable Box is a control that has an arrow up and down at the top right corner. The user
    /// can toggle between the heights by setting the ReducedHeight and ExpandedHeight properties.
    /// </summary>
    public class ExpandableBox : BaseBox, INotifyPropertyChanged
    {
        /// <summary>
        /// This is the Dependency Property definition for the Reduced Height. User can set this
        /// property to set the height to the initial size which will be deprecated when the user
        /// presses the ExpandDown arrow.
        /// </summary>
        public static readonly DependencyProperty ReducedHeightProperty =
        DependencyProperty.Register("ReducedHeight", typeof(double),
            typeof(ExpandableBox), new PropertyMetadata((0.0)));

        /// <summary>
        /// This is the Dependency Property definition for the Expanded Height. User can set this
        /// property to set the height to the after height which will be set after the user presses
        /// the ExpandDown arrow.
        /// </summary>
        public static readonly DependencyProperty ExpandedHeightProperty =
        DependencyProperty.Register("ExpandedHeight", typeof(double),
            typeof(ExpandableBox), new PropertyMetadata((0.0)));

        // Properties
        private bool _isArrowUpVisible;
        private bool _isArrowDownVisible;
        private ICommand _resizeCommand;
        // Events
        /// <summary>
        /// notifies the enabled states of Buttons properly.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        // Static constructor
        static ExpandableBox()
        {
            // Points the default style lookup at ExpandableBox, so WPF applies the theme style
            // keyed by this type rather than the ContentControl one. It runs once, before the
            // first instance is created.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ExpandableBox),
                new FrameworkPropertyMetadata(typeof(ExpandableBox)));
        }

        /// <summary>
        /// Gets or sets the value that determines the reduced height.
        /// </summary>
        public double ReducedHeight
        {
            get
            {
                return ((double)(this.GetValue(ReducedHeightProperty)));
            }
            set
            {
                this.SetValue(ReducedHeightProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value that determines the expanded height.
        /// </summary>
        public double ExpandedHeight
        {
            get
            {
                return ((double)(this.GetValue(ExpandedHeightProperty)));
            }
            set
            {
                this.SetValue(ExpandedHeightProperty, value);
            }
        }

        /// <summary>
        /// Gets/Sets a <see cref="bool"/> that determines the IsArrowUpVisible Property.
        /// IsArrowUpVisible Property will be true when the height is reduced (implies ExpandedHeight
        /// to Reduced Height)
        /// </summary>
        public bool IsArrowUpVisible
        {
            get
            {
                return _isArrowUpVisible;
            }

            private set
            {
                // Raises PropertyChanged only on a real change, so bindings are not refreshed for
                // a repeated value.
                if (_isArrowUpVisible != value)
                {
                    _isArrowUpVisible = value;
                    NotifyPropertyChanged(nameof(IsArrowUpVisible));
                }
            }
        }

        /// <summary>
        /// Gets/Sets a <see cref="bool"/> that determines the IsArrowDownVisible Property.
        /// IsArrowDownVisible Property will be true when the height is expanded (implies ReducedHeight
        /// to Expanded Height)
        /// </summary>
        public bool IsArrowDownVisible
        {
            get
            {
                return _isArrowDownVisible;
            }

            private set
            {
                if (_isArrowDownVisible != value)
                {
                    _isArrowDownVisible = value;
                    NotifyPropertyChanged(nameof(IsArrowDownVisible));
                }
            }
        }

        /// <summary>
        /// Gets the ResizeCommand.
        /// </summary>
        public ICommand ResizeCommand
        {
            get
            {
                return _resizeCommand;
            }
        }

        /// <summary>
        /// To check the arrow is Up is visible in the control or not.
        /// </summary>
        private bool ChangeUpArrowVisibility()
        {
            return true;
        }

        /// <summary>
        /// This event trigers when the Arrow Down button is clicked and the height expands.
        /// </summary>
        private void ArrowClicked_Expand()
        {
            // ExpandedHeight defaults to 0.0, so expanding before it is set collapses the box to
            // zero height.
            this.Height = ExpandedHeight;
            ToggleArrowVisibility();
        }

        /// <summary>
        /// This event trigers when the Arrow down/up button is clicked and the height expands/shrinks.
        /// </summary>
        private void ArrowClicked_Shrink()
        {
            // ReducedHeight also defaults to 0.0, so shrinking before it is set gives zero height
            // too.
            this.Height = ReducedHeight;
            ToggleArrowVisibility();
        }

        /// <summary>
        /// Toggles the visibility of the arrow button whenever one other is clicked.
        /// </summary>
        private void ToggleArrowVisibility()
        {
        }

        /// <summary>
        /// Allows to change the Expanded Height Property.
        /// </summary>
        private void Expanded_Height_Changed(double oldHeight, double newHeight)
        {
            // Follows the new height only while the box sits exactly at the old one, so a height
            // set in another way is kept. Example: with Height 200, a change from 200 to 300 gives
            // 300, but Height 150 stays 150.
            if (Height == oldHeight)
                Height = newHeight;
        }

        /// <summary>
        /// Notifies that property is changed and handles the necessary changes.
        /// </summary>
        private void NotifyPropertyChanged(String property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        /// <summary>
        /// Default Constructor - to be explicit about when to
        /// use ExpandandableBox
        /// </summary>
        public ExpandableBox()
        {
            // The command is built once per instance, so bindings to ResizeCommand always see the
            // same object.
            _resizeCommand = new RelayCommand(ExpandableBoxCommandHandler, CanExecuteResize);
        }

        /// <summary>
        /// A box showing the elements one below the other.
        /// </summary>
        public ExpandableBox(params FrameworkElement[] contentElements) : this()
        {
            var contentPanel = new System.Windows.Controls.StackPanel();
            foreach (FrameworkElement contentElement in contentElements)
                contentPanel.Children.Add(contentElement);
            Content = contentPanel;
        }

        /// <summary>
        /// Handles the Resize Commands.
        /// </summary>
        private void ExpandableBoxCommandHandler(object obj)
        {
            // Enum.Parse accepts a member name or its number as text. A null parameter throws on
            // ToString, and an unknown name throws ArgumentException.
            var currentValue = (int)Enum.Parse(typeof(ArrowDetail), obj.ToString());
            System.Collections.IList arrowList
                = Enum.GetValues(typeof(ArrowDetail));
            // The parsed number is used as an index into Enum.GetValues, which lists members by
            // unsigned magnitude. It shrinks only when the member at that index is -1 and expands
            // in every other case.
            if ((arrowList != null) && (((int)(arrowList[currentValue]) == -1)))
            {
                {
                    ArrowClicked_Shrink();
                }
            }
            else
            {
                ArrowClicked_Expand();
            }

            // Both notifications are raised even when the setters made no change, so bound arrows
            // re-read their state after each resize.
            NotifyPropertyChanged(nameof(IsArrowDownVisible));
            NotifyPropertyChanged(nameof(IsArrowUpVisible));
        }

        /// <summary>
        /// Determines whether the Resize Command can be executed.
        /// </summary>
        private bool CanExecuteResize(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Handles when the control is loaded.
        /// </summary>
        private void ExpandableBox_Loaded(object sender, EventArgs e)
        {
            // Passes 0, which Enum.Parse reads as the numeric value 0 of ArrowDetail.
            ResizeCommand.Execute(0);
        }
    }
}
