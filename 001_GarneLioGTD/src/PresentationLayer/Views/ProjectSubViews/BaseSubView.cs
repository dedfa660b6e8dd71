using System;
using System.Windows.Controls;

namespace GarneLio.GTD.PresentationLayer.Views.ProjectSubViews
{
    /// <summary>
    ///     The base class for all the views.
    /// </summary>
    public class BaseSubView : UserControl
    {
        #region Fields

        private int _controlId;

        #endregion

        #region Constructors

        /// <summary>
        ///     Constructor
        /// </summary>
        public BaseSubView()
        {
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="controlId"></param>
        public BaseSubView(int controlId)
        {
            // Id can only be set through this constructor. The parameterless constructor leaves it
            // at 0.
            Id = controlId;
        }

        #endregion

        #region Events


        /// <summary>
        ///     Event fired when the view is initialized
        /// </summary>
        public event EventHandler ViewInitialized;

        /// <summary>
        ///     Raises the view initialized event
        /// </summary>
        /// <param name="e"></param>
        protected void OnViewInitialized(EventArgs e)
        {
            // With no subscribers the event is null, so raising it unchecked would throw.
            if (ViewInitialized != null)
                // trigger the event
                ViewInitialized(this, e);
        }


        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the control id.
        /// </summary>
        public int Id
        {
            get => _controlId;
            // The private setter fixes the id once construction ends.
            private set => _controlId = value;
        }

        #endregion
    }
}
