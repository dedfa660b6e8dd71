using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;
using GarneLio.GTD.Common;
using GarneLio.GTD.Common.Utils;

namespace GarneLio.GTD.PresentationLayer.DataControls
{
    /// <summary>
    /// Adds a brush for drawing an item. The panel itself stores items as TurboChargerItem.
    /// </summary>
    public class TurboChargerItemExtended : TurboChargerItem
    {
        public Brush TurboChargerBrush { get; set; }

        /// <summary>
        /// Takes over the turbocharger, cooler and field of the item and whether it is chosen.
        /// </summary>
        public TurboChargerItemExtended(TurboChargerItem turboChargerItem)
        {
            TurboChargerField = turboChargerItem.TurboChargerField;
            TurboCharger = turboChargerItem.TurboCharger;
            ScavengeAirCooler = turboChargerItem.ScavengeAirCooler;
            Selected = turboChargerItem.Selected;
        }

        /// <summary>
        /// The outline of the field on the turbocharger overview.
        /// </summary>
        public System.Windows.Shapes.Polyline PolyLine { get; } = new System.Windows.Shapes.Polyline();

        /// <summary>
        /// The name of the turbocharger beside its field.
        /// </summary>
        public TextBlock ExtendLabel { get; } = new TextBlock();

        /// <summary>
        /// Names the field and puts the label at its first corner, in the coordinates of the outline.
        /// </summary>
        public void SetLabelCoordinate(double minValueXAxis, double rangeXAxis, double minValueYAxis, double rangeYAxis)
        {
            var corner = VisualPoints.FirstOrDefault();
            ExtendLabel.Text = Name;
            ExtendLabel.Margin = new Thickness(corner.X * (rangeXAxis / 100) + minValueXAxis, corner.Y * (rangeYAxis / 100) + minValueYAxis, 0, 0);
        }
    }

    /// <summary>
    /// Interaction logic for TurboChargerPanel.xaml
    /// </summary>
    public partial class TurboChargerPanel : INotifyPropertyChanged
    {
        public ObservableCollection<TurboChargerItem> TurboChargerItems { get; set; }
        
        private TurboChargerItem _selectedTurboCharger;
        private readonly bool _defaultItemColorIsBlue;

        public event EventHandler<TurboChargerSelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<TurboChargerSizeChangedEventArgs> SizeChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        public TurboChargerPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Method to change the elements there are shown in the control.
        /// </summary>
        /// <param name="newItems"></param>
        /// <returns>Cooling load of the engines</returns>
        public int ChangeTurboChargers(IEnumerable<TurboChargerItem> newItems)
        {
            // Each call replaces the collection and rebinds the list, with items ordered by name.
            // A null newItems throws ArgumentNullException from OrderBy.
            TurboChargerItems = new ObservableCollection<TurboChargerItem>(newItems.OrderBy(t => t.Name));

            TurboChargerListView.ItemsSource = TurboChargerItems;

            // Returns the cooling sum of the selected items only, and 0 when none is selected.
            // Example: selected items with cooling 120 and 80 give 200.
            return TurboChargerItems.Where(turboChargerItem => turboChargerItem.IsSelected).Sum(turboChargerItem => turboChargerItem.Cooling);
        }

        /// <summary>
        /// Called on dispose.
        /// </summary>
        public void Dispose()
        {
            // nop;
        }

        private void OnSelectionChanged(TurboChargerSelectionChangedEventArgs e)
        {
            // The Undefined id suppresses the event. IndividualTcs and every other id raise it
            // alike.
            switch (e.TurboChargerId)
            {
                case TurboChargersConst.Numbering.Undefined:
                    {
                        return;
                    }
                case TurboChargersConst.Numbering.IndividualTcs:
                    {
                        SelectionChanged?.Invoke(this, e);

                        break;
                    }
                default:
                    {
                        SelectionChanged?.Invoke(this, e);

                        break;
                    }
            }
        }

        private void OnSizeChanged(TurboChargerSizeChangedEventArgs e)
        {
            SizeChanged?.Invoke(this, e);
        }

        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedTurboCharger = TurboChargerListView.SelectedItem as TurboChargerItem;

            // SelectedItem is null when the selection is cleared, and no event is raised then.
            if (selectedTurboCharger == null)
                return;

            // Only fire event if a new item is selected.
            if (selectedTurboCharger == _selectedTurboCharger) return;

            // Remembered so that a later change landing on the same item raises no second event.
            _selectedTurboCharger = selectedTurboCharger;

            OnSelectionChanged(new TurboChargerSelectionChangedEventArgs(
                _selectedTurboCharger.TurboChargerId,
                _selectedTurboCharger.ScavengeAirCoolerId));
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Signals the name UpdateRemarkColumn, which is not a property of this panel, so only
            // listeners that watch for that name react.
            OnPropertyChanged("UpdateRemarkColumn");
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class TurboChargerSelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the id of the selected turbocharger.
        /// </summary>
        public int TurboChargerId { get; private set; }
        public int ScavengeAirCoolerId { get; private set; }
        
        public TurboChargerSelectionChangedEventArgs(int turboChargerId, int scavengeAirCoolerId)
        {
            TurboChargerId = turboChargerId;
            ScavengeAirCoolerId = scavengeAirCoolerId;
        }
    }

    public class TurboChargerSizeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the name of the selected turbocharger.
        /// </summary>
        public string TurboChargerName { get; private set; }

        public TurboChargerSizeChangedEventArgs(string turboChargerName)
        {
            TurboChargerName = turboChargerName;
        }
    }
}
