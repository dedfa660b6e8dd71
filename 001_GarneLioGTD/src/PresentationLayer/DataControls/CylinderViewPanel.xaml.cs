/*
 * Shows a set of CylinderItem objects sorted by number and turns mouse presses on their
 * CylinderView elements into selection changes. A plain click toggles the clicked item and clears
 * every other selection, while a Ctrl-click only adds the item and never removes one. Either way,
 * SelectionChanged is raised with the clicked item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    public partial class CylinderViewPanel : UserControl, INotifyPropertyChanged
    {
        private ObservableCollection<CylinderItem> _cylinderItems;
        public ObservableCollection<CylinderItem> CylinderItems
        {
            get => _cylinderItems;
            set
            {
                // The notification comes from replacing the whole collection, not its contents, so
                // bindings pick up the new list.
                _cylinderItems = value;
                NotifyPropertyChanged("CylinderItems");
            }
        }

        public CylinderViewPanel()
        {
            InitializeComponent();
        }

        public void ChangeCylinderItems(List<CylinderItem> newCylinderItems)
        {
            // The list is copied, sorted by Number, into a new collection; the caller's list keeps
            // its order.
            CylinderItems = new ObservableCollection<CylinderItem>(newCylinderItems.OrderBy(item => item.Number).ToList());
        }
        
        public void Dispose()
        {
        }
        
        public event EventHandler<CylinderSelectionChangedEventArgs> SelectionChanged;
        void OnSelectionChanged(CylinderSelectionChangedEventArgs e)
        {
            SelectionChanged?.Invoke(this, e);
        }

        private void CylinderItemOnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var cylinderView = (CylinderView)sender;
            // Items are matched by number, so with duplicate numbers only the first one is
            // affected. A click with no matching item does nothing and raises no event.
            var cylinderItem = CylinderItems.FirstOrDefault(item => item.Number == cylinderView.CylinderNumber);
            if (cylinderItem != null)
            {
                bool toggleSelected = !cylinderItem.Selected; 
                bool selecting = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl); // must be before SelectedChanged
                cylinderItem.Selected = toggleSelected;
                if (selecting)
                {
                    // Example: with item 2 selected, a Ctrl-click on 2 toggles it to false and
                    // then sets it back to true. A Ctrl-click on an unselected item 3 then leaves
                    // both 2 and 3 selected.
                    if (toggleSelected == false) // if already selected and selected again with Ctrl, don't change the current selection state
                    {
                        cylinderItem.Selected = true; // re-select (deselect is only toggled via properties page!)
                    }
                } 
                else
                {
                    // Example: with 2 and 3 selected, a plain click on 3 clears both 3 and 2,
                    // while a plain click on 1 selects 1 and clears 2 and 3.
                    var selected = CylinderItems.Where(item => item != cylinderItem && item.Selected == true).ToList();
                    foreach (var item in selected)
                    {
                        item.Selected = false;
                    }
                }
                OnSelectionChanged(new CylinderSelectionChangedEventArgs(cylinderItem));
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    
    /// <summary>
    /// Carries the clicked item. Its Selected value already shows the new state when the event is
    /// raised.
    /// </summary>
    public class CylinderSelectionChangedEventArgs : EventArgs
    {
        public CylinderItem CylinderItem { get; private set; }

        public CylinderSelectionChangedEventArgs(CylinderItem cylinderItem)
        {
            CylinderItem = cylinderItem; 
        }
    }
}
