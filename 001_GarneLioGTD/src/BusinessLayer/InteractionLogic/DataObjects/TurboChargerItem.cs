using System.Collections.Generic;
using GarneLio.GTD.Common.DataObjects;
using GarneLio.GTD.Common.Interfaces;
using GarneLio.GTD.Common.Tools;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    /// <summary>
    /// Holds one turbocharger option for an engine configuration, with its scavenge air cooler and
    /// the unit counts derived from both.
    /// </summary>
    public class TurboChargerItem
    {
        private ITurboChargerField _turboChargerField;
        private List<string> _turboChargerChoice;
        private string _turboChargerStandard;
        private TurboCharger _turboCharger;
        private ScavengeAirCooler _scavengeAirCooler;
        private bool _available;
        private bool _hiddenInField;
        private bool _isFieldType;       
        private bool _selected;
        private int _numberOfTc;
        private int _numberOfSac;
        private string _hideThisOnOption;

        public ITurboChargerField TurboChargerField
        {
            get { return _turboChargerField; }
            set { _turboChargerField = value; }
        }

        public List<string> TurboChargerChoice
        {
            get { return _turboChargerChoice; }
            set { _turboChargerChoice = value; }
        }

        public string TurboChargerStandard
        {
            get { return _turboChargerStandard; }
            set { _turboChargerStandard = value; }
        }

        public TurboCharger TurboCharger
        {
            get { return _turboCharger; }
            set { _turboCharger = value; }
        }

        public ScavengeAirCooler ScavengeAirCooler
        {
            get { return _scavengeAirCooler; }
            set { _scavengeAirCooler = value; }
        }

        public bool Available
        {
            get { return _available; }
            set { _available = value; }
        }

        public bool VisibleInField
        {
            get { return _hiddenInField; }
            set { _hiddenInField = value; }
        }

        public bool IsFieldType
        {
            get { return _isFieldType; }
            set { _isFieldType = value; }
        }
      
        /// <summary>
        /// IsTurboChargerChecked
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        /// <summary>
        /// number of turbocharger 
        /// </summary>
        public int NumberOfTc
        {
            // Any standard other than the two redundant ones reports the number set. Under a
            // redundant standard one unit is left out, but only when a cooler is set. Example:
            // 3 set, redundant standard and a cooler gives 2. Without a cooler the count is 0.
            get
            {
                if (TurboCharger != null)
                {
                    if ((!TurboChargerStandard.LowerCaseEquals(ContractSpecsLiterals.HIGH_EFFICIENCY_REDUNDANT)) &&
                        (!TurboChargerStandard.LowerCaseEquals(ContractSpecsLiterals.LOW_EFFICIENCY_REDUNDANT)))
                        return _numberOfTc;
                    if (ScavengeAirCooler != null)
                        return _numberOfTc - 1;
                }
                return 0;
            }
            set
            {
                _numberOfTc = value;
            }
        }

        /// <summary>
        /// number of scavenge air cooler
        /// 
        /// </summary>
        public int NumberOfSac
        {
            // The number set, and 0 when no cooler is set.
            get
            {
                return ((ScavengeAirCooler != null)) ? 
                    _numberOfSac : 0;
            }
            set 
            { 
                _numberOfSac = value; 
            }
        }

        public string HideThisOnOption
        {
            get { return _hideThisOnOption; }
            set { _hideThisOnOption = value; }
        }

        /// <summary>The id of the turbocharger.</summary>
        public int Id => TurboCharger?.Id ?? 0;

        public string Name => TurboCharger?.Name;

        public bool IsSelected => Selected;

        public int TurboChargerId => Id;

        public int ScavengeAirCoolerId => ScavengeAirCooler?.Id ?? 0;

        /// <summary>The turbocharger as the choice of a configuration.</summary>
        public OptionConfiguration Configuration => new OptionConfiguration(Id, TurboCharger);

        /// <summary>The scavenge air coolers that can go with the turbocharger.</summary>
        public List<ScavengeOptionItem> AvailableScavengeOptions { get; set; } = new List<ScavengeOptionItem>();

        /// <summary>
        /// The corners of the turbocharger field in percent of its greatest speed (X) and power (Y).
        /// </summary>
        public List<System.Windows.Point> VisualPoints
        {
            get
            {
                var visualPoints = new List<System.Windows.Point>();
                var turboChargerField = TurboChargerField as TurboChargerField;
                foreach (var point in turboChargerField?.Points ?? new List<TurboChargerFieldPoint>())
                {
                    visualPoints.Add(new System.Windows.Point(point.Speed / turboChargerField.MaxSpeed * 100, point.Power / turboChargerField.MaxPower * 100));
                }

                return visualPoints;
            }
        }

        /// <summary>The nominal heat of the scavenge air cooler, 0 without one.</summary>
        public int Cooling => (int)(ScavengeAirCooler?.NominalHeat ?? 0);
    }
}
