namespace GarneLio.GTD.PresentationLayer.Navigation
{
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Input;
    using System.Windows.Controls;

    public partial class MainNavigationItem
    {
        #region Globals

        /// <summary>
        /// Gray until the navigation control assigns the category colour on activation.
        /// </summary>
        public static readonly DependencyProperty CategoryBackgroundProperty = DependencyProperty.Register
        (
            "CategoryBackground",
            typeof(Brush),
            typeof(MainNavigationItem),
            new PropertyMetadata(Brushes.Gray)
        );

        // Dependency property to be set in XAML code
        public static readonly DependencyProperty ItemBackgroundProperty = DependencyProperty.Register
        (
            "ItemBackground",
            typeof(Brush),
            typeof(MainNavigationItem),
            new PropertyMetadata(Application.Current.Resources["itemBackground"])
        );

        /// <summary>
        /// The application resource is read once, when the type's static fields initialize.
        /// Application.Current must already exist then. A missing key gives a null default, and
        /// later resource changes do not update it. All items share the same default brush.
        /// </summary>
        public static readonly DependencyProperty NextItemBackgroundProperty = DependencyProperty.Register
        (
            "NextItemBackground",
            typeof(Brush),
            typeof(MainNavigationItem),
            new PropertyMetadata(Application.Current.Resources["itemBackground"])
        );

        /// <summary>
        /// Same default as ItemBackground, so the arrow starts indistinguishable from the item.
        /// </summary>
        public static readonly DependencyProperty ArrowBackgroundProperty = DependencyProperty.Register
        (
            "ArrowBackground",
            typeof(Brush),
            typeof(MainNavigationItem),
            new PropertyMetadata(Application.Current.Resources["itemBackground"])
        );

        // Dependency property to be set in XAML code
        public static readonly DependencyProperty ItemArrowVisibilityProperty = DependencyProperty.Register
        (
            "ItemArrowVisibility",
            typeof(bool),
            typeof(MainNavigationItem),
            new PropertyMetadata(true)
        );

        // Dependency property to be set in XAML code
        public static readonly DependencyProperty ItemHeaderProperty = DependencyProperty.Register
        (
            "ItemHeader",
            typeof(string),
            typeof(MainNavigationItem),
            new PropertyMetadata("No header text specified.")
        );

        // Dependency property to be set in XAML code
        public static readonly DependencyProperty ItemHeaderForegroundProperty = DependencyProperty.Register
        (
            "ItemHeaderForeground",
            typeof(Brush),
            typeof(MainNavigationItem),
            new PropertyMetadata(Application.Current.Resources["itemHeaderForeground"])
        );

        /// <summary>
        /// The navigation control sets Bold on activation; nothing in this class sets it back.
        /// </summary>
        public static readonly DependencyProperty ItemFontWeightProperty = DependencyProperty.Register
        (
            "ItemFontWeight",
            typeof(FontWeight),
            typeof(MainNavigationItem),
            new PropertyMetadata(FontWeights.Regular)
        );

        // Private flag
        private bool _itemVisited;

        // Private flag
        private bool _itemActive;
        /// <summary>
        /// This and the flags near it are plain fields, so changing them raises no property
        /// notification for bindings or triggers.
        /// </summary>
        private bool _itemHighlighted;
        private bool _highlightNextItemPart;

        #endregion
        // This variable stores the ItemId for the current object instance.
        private int _itemId;
        /// <summary>
        /// Toggled by mouse enter and leave and by SetCategoryOn/Off. It has no getter.
        /// </summary>
        private bool _categoryVisible;

        #region Constructors

        public MainNavigationItem()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        #region ItemBackground

        public Brush CategoryBackground
        {
            get => (Brush)GetValue(CategoryBackgroundProperty);
            set => SetValue(CategoryBackgroundProperty, value);
        }

        public Brush ItemBackground
        {
            get => (Brush)GetValue(ItemBackgroundProperty);
            set => SetValue(ItemBackgroundProperty, value);
        }

        public Brush NextItemBackground
        {
            get => (Brush)GetValue(NextItemBackgroundProperty);
            set => SetValue(NextItemBackgroundProperty, value);
        }

        public Brush ArrowBackground
        {
            get => (Brush)GetValue(ArrowBackgroundProperty);
            set => SetValue(ArrowBackgroundProperty, value);
        }

        public bool ItemArrowVisibility
        {
            get => (bool)GetValue(ItemArrowVisibilityProperty);
            set => SetValue(ItemArrowVisibilityProperty, value);
        }
        #endregion // ItemBackground

        #region ItemHeader
        /// <summary>
        /// Gets or sets the item header of the navigation item.
        /// </summary>
        public string ItemHeader
        {
            get { return (string)GetValue(ItemHeaderProperty); }
            set { SetValue(ItemHeaderProperty, value); }
        }
        #endregion // ItemHeader

        #region ItemHeaderForeground
        /// <summary>
        /// Gets or sets the foreground of the item header.
        /// </summary>
        public Brush ItemHeaderForeground
        {
            get { return (Brush)GetValue(ItemHeaderForegroundProperty); }
            set { SetValue(ItemHeaderForegroundProperty, value); }
        }
        public FontWeight ItemFontWeight
        {
            get { return (FontWeight)GetValue(ItemFontWeightProperty); }
            set { SetValue(ItemFontWeightProperty, value); }
        }
        #endregion // ItemHeaderForeground

        #region ItemVisited
        /// <summary>
        /// Gets or sets a value indicating whether the navigation is visited.
        /// </summary>
        public bool ItemVisited
        {
            get { return _itemVisited; }
            set { _itemVisited = value; }
        }
        #endregion // ItemVisited

        #region ItemIsActive

        /// <summary>
        /// Gets or sets a value indicating whether the navigation is active.
        /// </summary>
        public bool ItemIsActive
        {
            get { return _itemActive; }
            set { _itemActive = value; }
        }
        #endregion // ItemIsActive

        public bool ItemIsHighlighted
        {
            get => _itemHighlighted;
            set => _itemHighlighted = value;
        }
        public bool NextItemPartIsHighlighted
        {
            get => _highlightNextItemPart;
            set => _highlightNextItemPart = value;
        }
        #region ItemId

        /// <summary>
        /// Gets or sets the item identifier.
        /// </summary>
        public int ItemId
        {
            // Plain CLR property, so it can be set in XAML but not bound or styled. The navigation
            // control needs it unique and equal to the step's position.
            get { return _itemId; }
            set { _itemId = value; }
        }
        #endregion // ItemId

        #endregion // Properties

        #region Public methods

        /// <summary>
        /// Set the current navigation item visited.
        /// </summary>
        public void SetItemVisited()
        {
            _itemVisited = true;
        }

        /// <summary>
        /// Set the current navigation item to be unvisited.
        /// </summary>
        public void SetItemNotVisited()
        {
            _itemVisited = false;
        }

        /// <summary>
        /// Set the current navigation item to be the part
        /// before the arrow highlighted.
        /// </summary>
        public void SetHighlightNextItemPartOn()
        {
            _highlightNextItemPart = true;
        }

        /// <summary>
        /// Set the current navigation item not to be the
        /// part before the arrow highlighted.
        /// </summary>
        public void SetHighlightNextItemPartOff()
        {
            _highlightNextItemPart = false;
        }

        public void SetCategoryOff()
        {
            _categoryVisible = false;
        }

        public void SetCategoryOn()
        {
            _categoryVisible = true;
        }

        /// <summary>
        /// Set the current navigation item active.
        /// </summary>
        public void SetItemActive()
        {
            // Only sets the flag. The look of the step comes from the brush properties that the
            // navigation control sets.
            _itemActive = true;
        }
        //================================================================================================================

        #endregion

        #region Private helper methods
        private void Root_OnClick(object sender, RoutedEventArgs e)
        {
            // Marks the item active directly, without going through the navigation control, so its
            // event is not raised.
            _itemActive = true;
        }

        private void ConstructUsercontrol_MouseEnter(object sender, MouseEventArgs e)
        {
            SetCategoryOn();
        }
        private void ConstructUsercontrol_MouseLeave(object sender, MouseEventArgs e)
        {
            // Same effect as SetCategoryOff.
            _categoryVisible = false;
        }
        //================================================================================================================
        #endregion // Private helper methods
    }
}
