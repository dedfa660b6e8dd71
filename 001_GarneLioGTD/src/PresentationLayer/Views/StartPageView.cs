using System.Windows.Controls;

namespace GarneLio.GTD.PresentationLayer.Views
{
    /// <summary>
    /// Stand-in for the start page a loading view may hand over; this program has none, so the
    /// application view never shows one.
    /// </summary>
    public class StartPageView : UserControl
    {
    }

    /// <summary>
    /// Stand-in for the main view a loading view may hand over; this program has none.
    /// </summary>
    public class MainView : UserControl
    {
        /// <summary>Closes the assistance balloon for user-defined parameters; there is none.</summary>
        public void CloseUserDefinedParameterAssitance()
        {
        }
    }

    /// <summary>
    /// Stand-in for the menu of a main view, whose items show the program's settings; this
    /// program has no such view, so none is found and nothing is updated.
    /// </summary>
    public class MainMenu : Menu
    {
        public void UpdateAutoUpdate()
        {
        }

        public void UpdateLicensingInformation()
        {
        }

        public void UpdateAftertreatmentType()
        {
        }

        public void UpdateShowFuelOilType()
        {
        }

        public void UpdateChargeAirPressureReference()
        {
        }

        public void UpdateShowAdditionalInformation()
        {
        }

        public void UpdateCompareShaftPower()
        {
        }
    }
}
