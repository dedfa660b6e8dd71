using System.ComponentModel;
using System.Linq;
using GarneLio.GTD.Common.DataObjects;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// The condition and part load being edited in the conditions view. It follows the condition
    /// that the controller last reported changed.
    /// </summary>
    public sealed class ConditionModifier : INotifyPropertyChanged
    {
        private AmbientCondition selectedCondition;
        private double numberOfPartLoads;
        private double selectedPartload;

        /// <summary>
        /// Starts on the project's first condition, or on an empty one when it has none, and on its
        /// last part load.
        /// </summary>
        public ConditionModifier(ConditionsController conditionsController)
        {
            selectedCondition = conditionsController.GetConditions().FirstOrDefault() ?? new AmbientCondition();
            numberOfPartLoads = conditionsController.GetPartloads().LastOrDefault();
            conditionsController.ConditionChanged += (sender, e) =>
            {
                if (e.AmbientCondition != null)
                    SelectedCondition = e.AmbientCondition;
            };
        }

        public AmbientCondition SelectedCondition
        {
            get { return selectedCondition; }
            set { selectedCondition = value; OnPropertyChanged(nameof(SelectedCondition)); }
        }

        /// <summary>
        /// Load of the last part load in the list, in percent.
        /// </summary>
        public double NumberOfPartLoads
        {
            get { return numberOfPartLoads; }
            set { numberOfPartLoads = value; OnPropertyChanged(nameof(NumberOfPartLoads)); }
        }

        /// <summary>
        /// The name a new entry takes: that of the selected condition.
        /// </summary>
        public string PartloadName => SelectedCondition?.Name;

        public double SelectedPartload
        {
            get { return selectedPartload; }
            set { selectedPartload = value; OnPropertyChanged(nameof(SelectedPartload)); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
