/*
 * Wraps a list view of selection items: header clicks become sort requests, and code can ask for
 * an item to be selected. ChangeSelectedItem only stores a pending item. The next SelectionChanged
 * checks it against the loaded list and, if it passes, selects the matching item, records it in
 * SelectedItem and raises ItemSelected. SelectedItem is also refreshed just before each left mouse
 * press. Sorting itself is left to subscribers of OrderEngineListRequested, which receive the
 * clicked column's binding path and the direction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    public partial class SelectionListView : UserControl, INotifyPropertyChanged
    {
        private List<SelectionItem> listViewItems;
        private SelectionItem itemToSelect;
        private GridViewColumnHeader lastSortedHeader;
        /// <summary>
        /// True when the last request was descending. Together with lastSortedHeader it toggles the
        /// direction on repeat clicks.
        /// </summary>
        private bool sortDescending;

        public List<SelectionItem> ListViewItems
        {
            get => this.listViewItems;
            set
            {
                this.listViewItems = value;
                this.OnPropertyChanged(nameof(ListViewItems));
            }
        }

        /// <summary>
        /// The item this control has recorded, as opposed to the list's live selection in
        /// SelectedEngine. The request checks in the selection handler compare against it.
        /// </summary>
        public SelectionItem SelectedItem { get; private set; }

        /// <summary>
        /// The engine selected in the list box itself; setting it selects the item there.
        /// </summary>
        public SelectionItem SelectedEngine
        {
            get => (SelectionItem)this.ItemsListView.SelectedItem;
            set => this.ItemsListView.SelectedItem = value;
        }

        public SelectionListView()
        {
            InitializeComponent();
            this.ItemsListView.SelectionChanged += new SelectionChangedEventHandler(this.ItemsListView_SelectionChanged);
            this.ItemsListView.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(this.ItemsListView_PreviewMouseLeftButtonDown);
            // AddHandler on the list catches Click events that bubble up from any column header.
            this.ItemsListView.AddHandler(GridViewColumnHeader.ClickEvent, new RoutedEventHandler(this.ColumnHeader_Click));
        }

        public void ChangeSelectedItem(SelectionItem selectionItem)
            => this.itemToSelect = selectionItem;

        public void Dispose()
        {
            // Fresh delegate instances still remove the handlers added in the constructor, because
            // delegates for the same method and target compare equal.
            this.ItemsListView.RemoveHandler(GridViewColumnHeader.ClickEvent, new RoutedEventHandler(this.ColumnHeader_Click));
            this.ItemsListView.SelectionChanged -= new SelectionChangedEventHandler(this.ItemsListView_SelectionChanged);
            this.ItemsListView.PreviewMouseLeftButtonDown -= new MouseButtonEventHandler(this.ItemsListView_PreviewMouseLeftButtonDown);
        }

        private void ColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader source = e.OriginalSource as GridViewColumnHeader;
            if (source == null || source.Column == null)
                return;
            // Assumes every column uses a Binding. Its path, for example "Bore", becomes the
            // sort key.
            string binding = ((Binding)source.Column.DisplayMemberBinding).Path.Path;
            // The order is descending only on a repeat click of the same header after an ascending
            // request. Example: clicking Bore three times gives ascending, descending, ascending;
            // clicking another column starts ascending again.
            this.sortDescending = this.lastSortedHeader == source && !this.sortDescending;
            this.lastSortedHeader = source;
            this.OnOrderEngineListRequested(new OrderEngineListRequestedEventArgs(binding, this.sortDescending));
        }

        private void ItemsListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectionItem requested = this.itemToSelect;
            // The pending request is consumed only once items exist, so a request made before the
            // list loads waits for a later selection change. Clearing it before SelectedItem is
            // set below also makes the nested SelectionChanged that this raises return at once.
            if (this.listViewItems != null)
                this.itemToSelect = null;
            // When SelectedItem is set, the request is dropped in four cases. These are: its Id
            // equals the recorded one, its Id is below 1, its Id exceeds the item count, or its
            // Name differs from the item at position Id - 1. For example, Id 3 must match the name
            // of the third item.
            if (this.listViewItems == null || requested == null || this.SelectedItem != null && (requested.Id == this.SelectedItem.Id || requested.Id < 1 || this.listViewItems.Count < requested.Id || requested.Name != this.listViewItems[(int)requested.Id - 1].Name))
                return;
            this.ItemsListView.SelectedItems.Clear();
            this.ItemsListView.SelectedItem = this.listViewItems.FirstOrDefault(item => item.Id == requested.Id);
            this.SelectedItem = (SelectionItem)this.ItemsListView.SelectedItem;
            this.OnItemSelected(new EventArgs());
        }

        /// <summary>
        /// The preview event runs before the list handles the press, so this records the selection
        /// as it stood before the click.
        /// </summary>
        private void ItemsListView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) => this.SelectedItem = (SelectionItem)this.ItemsListView.SelectedItem;

        private void ItemsListView_ItemSelectionChanged(object sender, RoutedEventArgs e)
        {
            if (this.ItemsListView.SelectedItem == null)
                return;
            // The cast yields null when the routed event is not a SelectionChangedEventArgs.
            this.OnItemSelectionChanged(e as SelectionChangedEventArgs);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
            => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public event EventHandler<SelectionChangedEventArgs> ItemSelectionChanged;

        private void OnItemSelectionChanged(SelectionChangedEventArgs e)
        {
            if (this.ItemSelectionChanged == null)
                return;
            this.ItemSelectionChanged(this, e);
        }

        public event EventHandler ItemSelected;

        private void OnItemSelected(EventArgs e)
        {
            if (this.ItemSelected == null)
                return;
            this.ItemSelected(this, e);
        }

        public event EventHandler<OrderEngineListRequestedEventArgs> OrderEngineListRequested;

        private void OnOrderEngineListRequested(OrderEngineListRequestedEventArgs e)
        {
            if (this.OrderEngineListRequested == null)
                return;
            this.OrderEngineListRequested(this, e);
        }
    }
}
