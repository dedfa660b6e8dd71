/*
 * Draws each turbocharger item as a coloured polyline with a label, mapping its percent points
 * onto canvas coordinates. It places the rating field as a filled shape on a separate canvas. The
 * bound TurboChargerItems collection is rebuilt on every update, and that is why its setter raises
 * PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.PresentationLayer
{
    /// <summary>
    /// Interaction logic for TurboChargerWindow.xaml
    /// </summary>
    public partial class TurboChargerWindow : Window, INotifyPropertyChanged
    {
        private ObservableCollection<DataControls.TurboChargerItemExtended> _turboChargerItems;
        /// <summary>
        /// Brushes are taken by item position, so there must be at least as many brushes as
        /// turbocharger items.
        /// </summary>
        private readonly List<System.Windows.Media.Brush> _lineBrushes = TurboChargerWindowData.XAxisLineBrushes();

        public ObservableCollection<DataControls.TurboChargerItemExtended> TurboChargerItems
        {
            get { return _turboChargerItems; }
            set
            {
                _turboChargerItems = value;
                // The collection is replaced rather than changed, so bindings only pick up the new
                // instance through this notification.
                RaisePropertyChanged(nameof(this.TurboChargerItems)); // important !!                
            }
        }

        public TurboChargerWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the turbocharger fields of the configuration. Their points, in percent, are drawn
        /// on the 400 x 400 canvas with the y axis pointing up; behind them the configuration's
        /// rating field, in percent of the fields' greatest speed and (engine) power alike.
        /// </summary>
        public TurboChargerWindow(ConfigurationController configurationController) : this()
        {
            // Takes the first item whose field is a TurboChargerField; First throws if there is
            // none.
            var field = configurationController.TurboChargerItems.Select(item => item.TurboChargerField).OfType<TurboChargerField>().First();
            var cylinders = configurationController.CurrentConfiguration.Cylinders.First().Key;
            // Scales each corner onto the 400-pixel canvas, with total power counted as power
            // times the cylinder key. Example: a corner at the maximum speed and maximum total
            // power lands at (400, 0), the top right, and zero speed and power land at (0, 400),
            // the bottom left.
            var corners = configurationController.GetRatingField(configurationController.CurrentConfiguration).Select(item => new Point(item.Speed / field.MaxSpeed * 400, 400 - (item.Power * cylinders / field.MaxPower * 400))).ToList();
            // Starts the figure at the first corner and draws stroked lines through the rest. The
            // figure is closed, so it can be filled, and it needs at least one corner.
            var ratingField = new System.Windows.Media.PathGeometry(new[] { new System.Windows.Media.PathFigure(corners.First(), corners.Skip(1).Select(corner => new System.Windows.Media.LineSegment(corner, true)), true) });
            // A minimum of 400 with a range of -400 turns the y axis upward. Example: point (50,
            // 25) maps to x = 50 * 4 + 0 = 200 and y = 25 * -4 + 400 = 300.
            UpdateTurboChargerFields(configurationController.TurboChargerItems, ratingField, 0, 400, 400, -400);
        }

        public void UpdateRatingField(System.Windows.Shapes.Path ratingField)
        {
            // A WPF element can have only one parent panel, so the path is detached from the other
            // canvas before it is added here.
            TurboChargerFieldsCanvas.Children.Remove(ratingField);

            // Clearing first keeps a single rating field shown after repeated updates.
            RatingFieldCanvas.Children.Clear();
            RatingFieldCanvas.Children.Add(ratingField);
        }

        public void UpdateTurboChargerFields(List<TurboChargerItem> currentTurboChargerItems, System.Windows.Media.PathGeometry ratingField, double minValueXAxis, double rangeXAxis, double minValueYAxis, double rangeYAxis)
        {
            TurboChargerItems = new ObservableCollection<DataControls.TurboChargerItemExtended>();

            int i = 0; //using the counter outside the foreach loop in order to pass through indexes correctly to the ItemsSource;
            foreach (var itm in currentTurboChargerItems)
            {
                var turboChargerItemExtended = new DataControls.TurboChargerItemExtended(itm);

                //Create a bindable Polyline with the visual points
                foreach (var point in itm.VisualPoints)
                {
                    // Percent 0 maps to the axis minimum and percent 100 to the minimum plus the
                    // range.
                    var machineBoundsX = point.X * (rangeXAxis / 100) + minValueXAxis;
                    var machineBoundsY = point.Y * (rangeYAxis / 100) + minValueYAxis;

                    turboChargerItemExtended.PolyLine.Points.Add(new System.Windows.Point(machineBoundsX, machineBoundsY));
                }

                turboChargerItemExtended.PolyLine.Stroke = _lineBrushes[i];
                turboChargerItemExtended.ExtendLabel.Foreground = _lineBrushes[i];

                // The label is placed with the same axis mapping as its polyline.
                turboChargerItemExtended.SetLabelCoordinate(minValueXAxis, rangeXAxis, minValueYAxis, rangeYAxis);
                TurboChargerItems.Add(turboChargerItemExtended); //Single item representing a Turbo Charger with a Label and a Polyline

                i += 1;
            }

            // The rating field is wrapped in a light blue filled Path before it is shown.
            UpdateRatingField(new System.Windows.Shapes.Path { Fill = System.Windows.Media.Brushes.LightBlue, Data = ratingField });
        }

        private void GeneralCsvButton_Copy_Click(object sender, RoutedEventArgs e)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the same local-copy pattern as the preferences window, so a handler removed between
        /// the check and the call cannot cause a null invoke.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
