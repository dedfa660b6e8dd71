/*
 * Drives a process footer with back and next buttons and a running count of application messages.
 * After ActiveMessageHandling subscribes to the shared MessageServices instance, each added or
 * removed message updates _footerInfoItems (lists keyed by MessageType), recounts the total,
 * rebuilds the hover tooltip and refreshes the footer text. All of this work is marshalled onto
 * the UI thread with Dispatcher.Invoke. DeactivateMessageHandling detaches and resets the list and
 * count, and Dispose also drops the button subscribers before doing the same. Button clicks are
 * only forwarded as BackButtonClicked and NextButtonClicked events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Windows.Controls;
using GarneLio.GTD.Tools.Messaging;

namespace GarneLio.GTD.PresentationLayer.Navigation
{
    public partial class ProcessFooter
    {
        /// <summary>
        /// Starts with empty message state; nothing is received until ActiveMessageHandling is
        /// called.
        /// </summary>
        public ProcessFooter()
        {
            InitializeComponent();
            // Unloading (a tab switch) keeps the subscribers; the owner calls Dispose.
            _isShowingNumberOfMessages = false;
        }
        /// <summary>
        /// Defaults to false, so the back button starts unavailable unless set.
        /// </summary>
        public static readonly DependencyProperty BackButtonIsAvailableProperty = DependencyProperty.Register
        (
            "BackButtonIsAvailable",
            typeof(bool),
            typeof(ProcessFooter),
            new PropertyMetadata(false)
        );
        /// <summary>
        /// Defaults to true, so the next button starts available.
        /// </summary>
        public static readonly DependencyProperty NextButtonIsAvailableProperty = DependencyProperty.Register
        (
            "NextButtonIsAvailable",
            typeof(bool),
            typeof(ProcessFooter),
            new PropertyMetadata(true)
        );

        private void OnPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Cached total across all message types. It is recomputed after every add or remove and
        /// reset to 0 when the list is cleared.
        /// </summary>
        private int _numberOfMessages;
        /// <summary>
        /// One list per message type present. A type's key is removed when its last message goes,
        /// so the tooltip shows only types that currently have messages.
        /// </summary>
        private Dictionary<MessageType, List<FooterInfoItem>> _footerInfoItems = new Dictionary<MessageType, List<FooterInfoItem>>();
        private bool _isShowingNumberOfMessages;

        public bool BackButtonIsAvailable
        {
            get => (bool)GetValue(BackButtonIsAvailableProperty);
            set => SetValue(BackButtonIsAvailableProperty, value);
        }

        public bool NextButtonIsAvailable
        {
            get => (bool)GetValue(NextButtonIsAvailableProperty);
            set => SetValue(NextButtonIsAvailableProperty, value);
        }
        public void ActiveMessageHandling()
        {
            // MessageServices.Instance is shared, so these handlers see messages from the whole
            // application.
            var ibExMessageServices = MessageServices.Instance;
            // Each call adds another subscription. Calls must be paired one-to-one with
            // DeactivateMessageHandling, or every message will be handled more than once.
            ibExMessageServices.MessageAdded += IbExMessageServices_MessageAdded;
            ibExMessageServices.MultiMessageAdded += IbExMessageServices_MultiMessageAdded; 
            ibExMessageServices.MessageRemoved += IbExMessageServices_MessageRemoved;
        }

        public void DeactivateMessageHandling()
        { 
            var ibExMessageServices = MessageServices.Instance;
            ibExMessageServices.MessageAdded -= IbExMessageServices_MessageAdded;
            ibExMessageServices.MultiMessageAdded -= IbExMessageServices_MultiMessageAdded;
            ibExMessageServices.MessageRemoved -= IbExMessageServices_MessageRemoved;
            // After detaching, the list and count are reset and the footer text is redrawn as 0.
            ClearMessageListAndToolTip();
            UpdateMessageFooter();
        }

        /// <summary>
        /// Called by the owner when it closes. It ends with DeactivateMessageHandling, which clears the list and
        /// tooltip again.
        /// </summary>
        public void Dispose()
        {
            // Dispatcher.Invoke runs synchronously, so the tooltip is gone before the list is
            // cleared.
            Dispatcher.Invoke (() =>
            {
                MessageStack.ToolTip = null;
            });
            // Clears the lists but not _numberOfMessages. The count is zeroed only when
            // DeactivateMessageHandling runs ClearMessageListAndToolTip at the end of this method.
            _footerInfoItems.Clear ();
            UpdateMessageFooter ();
            // Setting the events to null drops every external subscriber to the buttons.
            NextButtonClicked = null;
            BackButtonClicked = null;
            DeactivateMessageHandling();
        }

        private void ClearMessageListAndToolTip()
        {
            // The tooltip belongs to a UI element, so it is removed on the dispatcher thread.
            Dispatcher.Invoke(() =>
            {
                MessageStack.ToolTip = null;
            });
            try
            {
                // Any exception while resetting is swallowed, so the method always returns
                // normally.
                _footerInfoItems.Clear();
                _numberOfMessages = 0;
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
            }
            
            
        }
        /// <summary>
        /// Builds the tooltip from scratch each time: a bold white label, followed by one line per
        /// message type showing its count and icon. Lines appear in the dictionary's enumeration
        /// order.
        /// </summary>
        private void CreateMessageInfoToolTip()
        {
            // ToolTip stack

            // Add "Messages: " string to tool tip stack.
            var messageCountTextBlock = new TextBlock
            {
                Inlines =
                    {
                        new Run
                        {
                            Foreground = Brushes.White,
                            FontWeight = FontWeights.Bold,
                            Text = $"{Properties.ProcessFooter.Messages}: "
                        }
                    }
            };

            // foreach part of the notification list add message icon(s) and text
            foreach (var infoItem in _footerInfoItems)
            {
                // Inner block for one message type, nested inside the label block. A type outside
                // the four cases below adds an empty block.
                var message = new TextBlock();
                var numberOfMessages   = 0;

                // Get the correct image source for message icon by checking the message type.
                switch(infoItem.Key)
                {
                    // The four cases differ only in icon file and Tag. Each writes the list's
                    // size, for example "3 x" for three messages, then a 10×10 icon and a line
                    // break.
                    case MessageType.Development:
                        numberOfMessages   = infoItem.Value.Count;
                        message.Inlines.Add(new Run(numberOfMessages + " x")
                        {
                            Foreground = Brushes.White,
                        });
                        // The pack URI loads the icon from the application assembly's embedded
                        // resources.
                        var debugImage = new Image
                        {
                            Source = new BitmapImage(new Uri("pack://application:,,,/GarneLio.GTD;component/Resources/Debug_Icon.png", UriKind.Absolute)),
                            Width = 10,
                            Height = 10,
                            VerticalAlignment = VerticalAlignment.Center,
                            HorizontalAlignment = HorizontalAlignment.Center,
                            Tag = MessageType.Development
                        };
                        message.Inlines.Add(debugImage);
                        message.Inlines.Add(new LineBreak());
                    break;

                    case MessageType.Information:
                        numberOfMessages = infoItem.Value.Count;
                        message.Inlines.Add(new Run(numberOfMessages + " x")
                        {
                            Foreground = Brushes.White,
                        });
                        var infoImage = new Image
                        {
                            Source = new BitmapImage(new Uri("pack://application:,,,/GarneLio.GTD;component/Resources/Info_Icon.png", UriKind.Absolute)),
                            Width = 10,
                            Height = 10,
                            VerticalAlignment = VerticalAlignment.Center,
                            HorizontalAlignment = HorizontalAlignment.Center,
                            Tag = MessageType.Information
                        };
                        message.Inlines.Add(infoImage);
                        message.Inlines.Add(new LineBreak());
                    break;

                    case MessageType.Warning:
                        numberOfMessages = infoItem.Value.Count;
                        message.Inlines.Add(new Run(numberOfMessages + " x")
                        {
                            Foreground = Brushes.White,
                        });
                        var warningImage = new Image
                        {
                            Source = new BitmapImage(new Uri("pack://application:,,,/GarneLio.GTD;component/Resources/Warning_Icon.png", UriKind.Absolute)),
                            Width = 10,
                            Height = 10,
                            VerticalAlignment = VerticalAlignment.Center,
                            HorizontalAlignment = HorizontalAlignment.Center,
                            Tag = MessageType.Warning
                        };
                        message.Inlines.Add(warningImage);
                        message.Inlines.Add(new LineBreak());
                    break;

                    case MessageType.Error:
                        numberOfMessages = infoItem.Value.Count;
                        message.Inlines.Add(new Run(numberOfMessages + " x")
                        {
                            Foreground = Brushes.White,
                        });
                        var errorImage = new Image
                        {
                            Source = new BitmapImage(new Uri("pack://application:,,,/GarneLio.GTD;component/Resources/Error_Icon.png", UriKind.Absolute)),
                            Width = 10,
                            Height = 10,
                            VerticalAlignment = VerticalAlignment.Center,
                            HorizontalAlignment = HorizontalAlignment.Center,
                            Tag = MessageType.Error
                        };
                        message.Inlines.Add(errorImage);
                        message.Inlines.Add(new LineBreak());
                    break;
                }

                // Nesting each type's block inline keeps all lines inside the single tooltip
                // content.
                messageCountTextBlock.Inlines.Add(message);
            }
            // Add tool stack to tool tip
            var toolTip = new ToolTip
            {
                Background = new SolidColorBrush(Color.FromArgb(128, 128, 128, 128)),
                BorderBrush = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255)),
                HasDropShadow = false,
                Content = messageCountTextBlock,
                Placement = System.Windows.Controls.Primitives.PlacementMode.Relative,
                // ReSharper disable once CompareOfFloatsByEqualityOperator
                VerticalOffset = Root.Height == 32 ? 16 : 40 - Root.Height / 2,
                // ReSharper disable once CompareOfFloatsByEqualityOperator
                HorizontalOffset = Root.Width == 460 ? $"{Properties.ProcessFooter.Messages}:".Length * 2.17 : $"{Properties.ProcessFooter.Messages}:".Length * 3.5
            };
            // The tooltip opens relative to the stack. Its vertical offset is 16 when Root.Height
            // is 32, otherwise 40 minus half the height: 48 gives 16 and 60 gives 10. The
            // horizontal offset is the label's length times 2.17 when Root.Width is 460, otherwise
            // times 3.5, so a 9-character label gives 19.53 or 31.5. Assigning it replaces any
            // earlier tooltip.
            MessageStack.ToolTip = toolTip;
        }
        //================================================================================================================
        private void UpdateMessageFooter()
        {
            // Runs on the UI thread. One box shows the localized label and the other shows the
            // cached count, for example "5" for five messages.
            Dispatcher.Invoke(() =>
            {
                // update number of messages text block
                NumberOfMessagesBox.Text = GarneLio.GTD.PresentationLayer.Properties.ProcessFooter.Messages;
                AfterNumberOfMessagesBox.Text = Convert.ToString(_numberOfMessages);
            });

        }

        private void UpdateMessageCanvas(Color colorDarkTheme, Color colorBrightTheme)
        {
            // Skips the work until the text box has been initialized.
            if (!NumberOfMessagesBox.IsInitialized)
                return;

            // TransformToAncestor requires NumberOfMessagesBox to be inside this control's visual
            // tree.
            var stackPointTransform = NumberOfMessagesBox.TransformToAncestor(this).Transform(new Point(0, 0));
            var stackSizeProvider = NumberOfMessagesBox;
            var stackSize = new Size(stackSizeProvider.ActualWidth, stackSizeProvider.ActualHeight);

            var brushBrightTheme = new SolidColorBrush(colorBrightTheme);
            // Freezing makes the brush immutable and usable from any thread, so it can be handed
            // into the Invoke lambda. Only the bright-theme colour is applied here.
            brushBrightTheme.Freeze();

            Dispatcher.Invoke(() =>
            {
                MessageCanvas.Background = brushBrightTheme;
            });
        }
        //================================================================================================================

        // event handler for when an user control instance gets disposed properly
        private void ProcessFooter_Unloaded(object sender, EventArgs e)
        {
            // Dispose detaches from the message service and clears the button events. This footer
            // receives nothing more until ActiveMessageHandling and new subscriptions are set up
            // again.
            Dispose();
        }
        //================================================================================================================

        // Events
        private void IbExMessageServices_MessageAdded(object sender, MessageAddedEventArgs e)
        {
            // ensure this method get executed on the UI thread
            Dispatcher.Invoke(() =>
            {
                // add message to dictionary
                if (!_footerInfoItems.ContainsKey(e.TheMessageType))
                    _footerInfoItems.Add(e.TheMessageType, new List<FooterInfoItem>());
                // A list for a message type is created the first time that type arrives.
                var newFooterInfoItem = new FooterInfoItem { Message = e.TheMessage };
                _footerInfoItems[e.TheMessageType].Add(newFooterInfoItem);

                // The total is summed over every type's list, so 2 warnings and 1 error give 3.
                _numberOfMessages = _footerInfoItems.Values.Sum(list => list.Count);

                // create dynamic mouse-over message info window
                CreateMessageInfoToolTip ();
                // The tooltip is rebuilt before the footer text changes, so both reflect the same
                // count.
                UpdateMessageFooter();
            });
        }

        /// <summary>
        /// Forwards each message through the single-message handler with a null sender. Each one
        /// runs its own dispatcher call, so N messages rebuild the tooltip N times.
        /// </summary>
        private void IbExMessageServices_MultiMessageAdded(object sender, MultiMessageAddedEventArgs e)
        {
            foreach (var em in e.MessageList)
            {
                // Duplicates are not filtered, so the same message sent twice is counted twice.
                IbExMessageServices_MessageAdded(null, em);
            }
        }
        private void IbExMessageServices_MessageRemoved(object sender, MessageRemovedEventArgs e)
        {
            // ensure this method get executed on teh Ui thread
            Dispatcher.Invoke(() =>
            {
                // search and remove message to dictionary
                if (!_footerInfoItems.ContainsKey(e.TheMessageType))
                    return;
                // Equals matches by value, and RemoveAll drops every matching entry, so duplicates
                // of one message are all removed together.
                _footerInfoItems[e.TheMessageType].RemoveAll(item => Equals(item.Message, e.TheMessage));

                // Recounted before the empty-list check. Removing an empty list does not change
                // the sum.
                _numberOfMessages = _footerInfoItems.Values.Sum(list => list.Count);

                // Dropping an emptied type keeps the tooltip free of "0 x" lines.
                if (_footerInfoItems[e.TheMessageType].Count == 0)
                    _footerInfoItems.Remove(e.TheMessageType);


                // create dynamix mouse-over message info window
                CreateMessageInfoToolTip();
                // Refreshes the footer text to the new total after the tooltip is rebuilt.
                UpdateMessageFooter();
            });
        }
        //================================================================================================================

        // flag MessageControl as shown
        private bool _isInitialized;
        /// <summary>
        /// Occurs when the back button has been clicked.
        /// </summary>
        public event EventHandler<RoutedEventArgs> BackButtonClicked;
        //================================================================================================================

        /// <summary>
        /// Called when [back button clicked].
        /// </summary>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnBackButtonClicked(RoutedEventArgs e)
        {
            // Make a temporary copy of the event to avoid possibility of
            // a race condition if the last subscriber unsubscribes
            // immediately after the null check and before the event is raised.
            var handler = BackButtonClicked;

            // Event will be null if there are no subscribers
            if (null != handler)
                handler(this, e);
        }
        /// <summary>
        /// Occurs when the next button has been clicked.
        /// </summary>
        public event EventHandler<RoutedEventArgs> NextButtonClicked;
        //================================================================================================================

        /// <summary>
        /// Called when [next button clicked].
        /// </summary>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnNextButtonClicked(RoutedEventArgs e)
        {
            // Make a temporary copy of the event to avoid possibility of
            // a race condition if the last subscriber unsubscribes
            // immediately after the null check and before the event is raised.
            var handler = NextButtonClicked;

            // Event will be null if there are no subscribers
            if (null != handler)
                handler(this, e);
        }
        /// <summary>
        /// Forwards the click, with its original event data, to BackButtonClicked subscribers.
        /// </summary>
        private void BackButton_OnClick(object sender, RoutedEventArgs e)
        {
            OnBackButtonClicked(e);
        }
        /// <summary>
        /// Forwards the click, with its original event data, to NextButtonClicked subscribers.
        /// </summary>
        private void NextButton_OnClick(object sender, RoutedEventArgs e)
        {
            OnNextButtonClicked(e);
        }

        private void MessageStack_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled stops the routed mouse-down from bubbling to parent
            // elements.
            e.Handled = true;
        }

        private void Root_OnMouseEnter(object sender, MouseEventArgs e)
        {
            // Returns early while the message count is being shown; otherwise the handler has no
            // further effect.
            if (_isShowingNumberOfMessages)
                return;
        }
    }
}
