/*
 * Hosts a column of MainNavigationItem children in RootGrid and tracks which one is active. When
 * the control loads, it indexes those children by ItemId. The mouse handlers clear hover flags,
 * and on release they call UpdateAllNavigationItems, which marks earlier items visited, flags the
 * chosen one active and raises ActiveNavigationItemChanged with its id and header.
 * SetNavigationItemActive is a separate path that changes only brush, font-weight and arrow
 * properties, in steps driven by chained 200 ms DispatcherTimers. Every method that reads
 * _itemList needs the Loaded handler to have run first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace GarneLio.GTD.PresentationLayer.Navigation
{
    /// <summary>
    /// Interaction logic for MainNavigationControl.xaml
    /// </summary>
    public partial class MainNavigationControl
    {
        /// <summary>
        /// Set only by the constructors and fixed for the life of the control.
        /// </summary>
        private readonly bool _advancedNavigation;

        #region Fields

        /// <summary>
        /// Maps each child item's ItemId to the item. It stays null until
        /// MainNavigationControl_Loaded builds it.
        /// </summary>
        private Dictionary<int, MainNavigationItem> _itemList;
        /// <summary>
        /// Starts false and becomes true once SetNavigationItemActive takes its general branch.
        /// While it is false, a request for item 0 plays the intro styling instead.
        /// </summary>
        private bool _itemActivated;

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the active navigation item changes.
        /// </summary>
        public event EventHandler<ActiveNavigationItemChangedEventArgs> ActiveNavigationItemChanged;
        /// <summary>
        /// Set to true by ShowResultsButton; nothing in this class sets it back.
        /// </summary>
        private bool _showResultsActive;

        #endregion

        #region Constructors

        /// <summary>
        /// The parameterless form leaves advanced navigation off. Both constructors defer building
        /// the item lookup to the Loaded event, because RootGrid's children are read there.
        /// </summary>
        public MainNavigationControl()
        {
            InitializeComponent();
            _advancedNavigation = false;
            try
            {
                Loaded += MainNavigationControl_Loaded;
            }
            catch
            {
                // ignored
            }
        }
        /// <summary>
        /// Same as the default constructor, except the caller chooses the advanced-navigation flag.
        /// </summary>
        public MainNavigationControl(bool advanvedNavigation)
        {
            InitializeComponent();
            _advancedNavigation = advanvedNavigation;
            try
            {
                Loaded += MainNavigationControl_Loaded;
            }
            catch
            {
                // ignored
            }
        }
        #endregion

        #region Public API

        /// <summary>
        /// Sets the navigation item to be active.
        /// </summary>
        /// <param name="itemId">
        /// The identifier of the navigation item to be set active.
        /// </param>
        public void SetNavigationItemActive(int itemId)
        {
            // Ids at or above the item count are ignored. For example, with 5 items, an id of 5
            // returns without any change.
            if(itemId >= _itemList.Count)
                return;
            var item = _itemList[itemId];
            // Each styling step waits this interval, so the steps land at multiples of 200 ms
            // after the call.
            var timerSpan = TimeSpan.FromMilliseconds(200);
            /* All code below to here until the ELSE block is there soley such that when the auto navigation decides
            to navigate to the next item, that it does so in a fancier way, and starts with the first item, because
            normally it would skip it. But you want to see the animation behind it!
             * */
            if (item.ItemId == 0 && _itemActivated == false)
            {
                // Intro path: item 0 is styled active at once, and its arrow and next-part colours
                // are settled four ticks later, about 800 ms after the call. This branch does not
                // set _itemActivated, so every call with id 0 repeats it until the general branch
                // has run.
                var activeItem = _itemList[0];
                activeItem.CategoryBackground = new SolidColorBrush(Color.FromArgb(255, 0x81, 0xa7, 0xb3));
                activeItem.ArrowBackground = item.ItemBackground;
                activeItem.ItemHeaderForeground = Brushes.White;
                activeItem.ItemFontWeight = FontWeights.Bold;
                activeItem.ItemBackground = new SolidColorBrush(Color.FromArgb(255, 0x57, 0x76, 0x81));
                activeItem.NextItemBackground = new SolidColorBrush(Color.FromArgb(255, 0x74, 0x99, 0x9d));
                // Each tick starts the next timer, and only the innermost tick stops the timers it
                // captured. The final step therefore fires after four intervals.
                var timer = new System.Windows.Threading.DispatcherTimer
                {
                    Interval = timerSpan
                };
                timer.Tick += delegate
                {
                    var timer2 = new System.Windows.Threading.DispatcherTimer
                    {
                        Interval = timerSpan
                    };
                    timer2.Tick += delegate
                    {
                        var timer3 = new System.Windows.Threading.DispatcherTimer
                        {
                            Interval = timerSpan
                        };
                        timer3.Tick += delegate
                        {
                            var timer4 = new System.Windows.Threading.DispatcherTimer
                            {
                                Interval = timerSpan
                            };
                            timer4.Tick += delegate
                            {
                                // Final intro step: the arrow and next-part backgrounds take the
                                // item's own background and the arrow is hidden. Then every
                                // captured timer is stopped.
                                timer4.Stop();
                                activeItem.ArrowBackground = item.ItemBackground;
                                activeItem.ItemArrowVisibility = false;
                                activeItem.NextItemBackground = item.ItemBackground;
                                timer3.Stop();
                                timer2.Stop();
                                timer.Stop();
                            };
                            timer4.Start();
                        };
                        timer3.Start();
                    };
                    timer2.Start();
                };
                timer.Start();
            }
            else
            {
                // The previous item, whose arrow is shown first. For id 3 this is item 2; for id
                // 0, Math.Max keeps it at item 0 itself.
                var oldItem = _itemList[Math.Max(0, itemId - 1)];
                var activationTimer = new System.Windows.Threading.DispatcherTimer
                {
                    Interval = timerSpan
                };
                activationTimer.Tick += delegate
                {
                    var timer = new System.Windows.Threading.DispatcherTimer
                    {
                        Interval = timerSpan
                    };
                    // At about 200 ms the previous item's arrow is coloured and made visible, and
                    // activationTimer stops after its single tick.
                    oldItem.ArrowBackground = new SolidColorBrush(Color.FromArgb(255, 0x81, 0xa7, 0xb3));
                    oldItem.ItemArrowVisibility = true;
                    timer.Tick += delegate
                    {
                        var timer2 = new System.Windows.Threading.DispatcherTimer
                        {
                            Interval = timerSpan
                        };
                        timer2.Tick += delegate
                        {
                            var timer3 = new System.Windows.Threading.DispatcherTimer
                            {
                                Interval = timerSpan
                            };
                            timer3.Tick += delegate
                            {
                                // At about 800 ms (four intervals) the target item gets its
                                // category colour, white bold header and arrow colour.
                                item.CategoryBackground = new SolidColorBrush(Color.FromArgb(255, 0x81, 0xa7, 0xb3));
                                item.ArrowBackground = item.ItemBackground;
                                item.ItemHeaderForeground = Brushes.White;
                                item.ItemFontWeight = FontWeights.Bold;
                                // Only a non-last item gets the distinct next-part colour. With 5
                                // items, id 4 is last and reuses its own background instead.
                                if (itemId != _itemList.Count - 1)
                                    item.NextItemBackground = new SolidColorBrush(Color.FromArgb(255, 0x74, 0x99, 0x9d));
                                else
                                    item.NextItemBackground = item.ItemBackground;
                                var timer4 = new System.Windows.Threading.DispatcherTimer
                                {
                                    Interval = timerSpan
                                };
                                timer4.Tick += delegate
                                {
                                    var timer5 = new System.Windows.Threading.DispatcherTimer
                                    {
                                        Interval = timerSpan
                                    };
                                    timer5.Tick += delegate
                                    {
                                        // At about 1200 ms (six intervals) the item background
                                        // changes and the arrow is hidden. A last item borrows the
                                        // previous item's background for its arrow.
                                        item.ItemBackground = new SolidColorBrush(Color.FromArgb(255, 0x57, 0x76, 0x81));
                                        if (itemId != _itemList.Count - 1)
                                            item.ArrowBackground = item.NextItemBackground;
                                        else
                                            item.ArrowBackground = oldItem.ItemBackground;
                                        item.ItemArrowVisibility = false;
                                        // Stops every timer in this chain, innermost first, so
                                        // none of them ticks again.
                                        timer5.Stop();
                                        timer4.Stop();
                                        timer3.Stop();
                                        timer2.Stop();
                                        timer.Stop();
                                    };
                                    timer5.Start();
                                };
                                timer4.Start();
                            };
                            timer3.Start();
                        };
                        timer2.Start();
                    };
                    timer.Start();
                    activationTimer.Stop();
                };
                activationTimer.Start();
                // Set right after scheduling, so from now on a request for item 0 goes through
                // this general branch.
                _itemActivated = true;
            }
        }
        //================================================================================================================
        /// <summary>
        /// Cleans up all event handlers.
        /// </summary>
        public void Dispose()
        {
            // Drops every subscriber at once. Later item changes still update state but notify
            // nobody.
            ActiveNavigationItemChanged = null;
        }
        public void ShowCalculateButton()
        {
        }
        public void ShowResultsButton()
        {
            // Only records the flag; no visual is changed here.
            _showResultsActive = true;
        }
        #endregion

        #region Private Helper API

        /// <summary>
        /// Pairs row index i with RootGrid.Children[i], so RootGrid needs at least as many children
        /// as row definitions. Dictionary.Add throws if two items share an ItemId.
        /// </summary>
        private void MainNavigationControl_Loaded(object sender, EventArgs e)
        {
            _itemList = new Dictionary<int, MainNavigationItem>();

            for (var row = 0; row < RootGrid.RowDefinitions.Count; row++)
            {
                // Rows whose child is not a navigation item are skipped and left out of the
                // lookup.
                if (!(RootGrid.Children[row] is MainNavigationItem))
                    continue;
                var item = RootGrid.Children[row] as MainNavigationItem;
                _itemList.Add(item.ItemId, item);
            }
        }
        /// <summary>
        /// Raises the <see cref="ActiveNavigationItemChanged"/> event when a new item was activated.
        /// Called on item state change (selected / visited).
        /// </summary>
        /// <param name="itemId">
        /// The identifier of the navigation item to be set active.
        /// </param>
        public void UpdateAllNavigationItems(int itemId)
        {
            // Update selected and visited state of all elements.
            int j = 0;
            // Walks rows 1 through Count-3: the loop stops before the last row and skips the
            // second-to-last. With 7 row definitions, rows 1 to 4 are processed with j from 0 to
            // 3.
            for (var row = 1; row < RootGrid.RowDefinitions.Count - 1; row++)
            {
                if (row == RootGrid.RowDefinitions.Count - 2)
                    continue;
                var item = RootGrid.Children[row] as MainNavigationItem;
                // Every item is reset first, then only those with position j below itemId are
                // marked visited. Selecting item 2 therefore leaves items 0 and 1 visited.
                item.SetItemNotVisited();
                if (j < itemId) //if it's not selected, then the item>itemId, because no items after it can be visited
                {
                    item.SetItemVisited();
                }
                // j is the item's position, and SetNavigationItemState reads child j+1, which is
                // the same child as this row. Only the item whose ItemId equals itemId becomes
                // active.
                SetNavigationItemState(j, item.ItemId == itemId);
                j++;
            }
            // Inform observers.
            OnActiveNavigationItemChanged(new ActiveNavigationItemChangedEventArgs(itemId, _itemList[itemId].ItemHeader));
        }
        //================================================================================================================

        private void SetNavigationItemState(int itemId, bool isActive)
        {
            // Activation goes through SetItemActive, while deactivation writes ItemIsActive
            // directly. Both end with the item's active flag set.
            if (isActive)
            {
                // The +1 skips child 0, matching UpdateAllNavigationItems starting at row 1.
                var item = RootGrid.Children[itemId + 1] as MainNavigationItem;
                item.SetItemActive();
            }
            else
            {
                var item = RootGrid.Children[itemId + 1] as MainNavigationItem;
                item.ItemIsActive = false;
            }
        }
        //================================================================================================================

        private void NavigationItem_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Mouse handling is off while the control's Background is the shared
            // Brushes.Transparent instance. This is a reference comparison, so another transparent
            // brush does not count.
            if (this.Background == Brushes.Transparent)
                return;
            // Clears hover highlights on every item before the clicked one becomes the selection.
            foreach(var item in _itemList.Values)
            {
                item.SetHighlightNextItemPartOff();
                item.SetCategoryOff();
            }
            var mainNavigationItem = sender as MainNavigationItem;
            // A click from anything that is not a MainNavigationItem throws, so these handlers
            // must only be attached to navigation items.
            if (null != mainNavigationItem)
                UpdateAllNavigationItems(mainNavigationItem.ItemId);
            else
                throw new InvalidOperationException($"The object '{sender}' is not a" +
                    $" '{nameof(GarneLio.GTD.PresentationLayer.Navigation.MainNavigationItem)}'.");
        }
        /// <summary>
        /// Keeps the hovered item's highlight and category state and clears them on every other
        /// item.
        /// </summary>
        private void NavigationItem_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Background == Brushes.Transparent)
                return;
            var mainNavigationItem = sender as MainNavigationItem;
            foreach(var item in _itemList.Values)
            {
                if(item != mainNavigationItem)
                {
                    item.SetHighlightNextItemPartOff();
                    item.SetCategoryOff();
                }
            }
        }
        //MouseLeave event handler
        private void NavigationItem_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving an item clears the highlight and category flags on all items.
            if (this.Background == Brushes.Transparent)
                return;
            foreach (var item in _itemList.Values)
            {
                item.SetHighlightNextItemPartOff();
                item.SetCategoryOff();
            }
        }
        //================================================================================================================
        /// <summary>
        /// Called when [active navigation item changed].
        /// </summary>
        /// <param name="e">The <see cref="ActiveNavigationItemChangedEventArgs"/> instance containing the event data.</param>
        private void OnActiveNavigationItemChanged(ActiveNavigationItemChangedEventArgs e)
        {
            // Make a temporary copy of the event to avoid possibility of
            // a race condition if the last subscriber unsubscribes
            // immediately after the null check and before the event is raised.
            var handler = ActiveNavigationItemChanged;

            // Event will be null if there are no subscribers
            if (null != handler)
                handler(this, e);
        }
        //================================================================================================================

        #endregion
    }
}
