using System;
using GarneLio.GTD.BusinessLayer.Common;
using GarneLio.GTD.DataAccessLayer;

namespace GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController
{
    /// <summary>
    /// Abstract base for the view controllers, which share an input selection and a repository
    /// pool.
    /// </summary>
    public abstract class BaseController
    {
        #region Properties

		/// <summary>
		/// Derived controllers may change availability, while outside code can only read it.
		/// </summary>
		public bool IsControllerAvailable { get; protected set; }
        /// <summary>
        /// Only this base class can assign these two, so derived controllers read them and cannot
        /// replace them. The views read the input selection too.
        /// </summary>
        public InputSelection InputSelection { get; private set; }
        protected RepositoryPool RepositoryPool { get; private set; }

        /// <summary>
        /// The view that shows this controller, set by the view while it is open.
        /// </summary>
        public object View { get; set; }

        #endregion

        #region Constructors

        protected BaseController(
            InputSelection inputSelection,
            RepositoryPool dataRepositoryPool)
        {
            InputSelection = inputSelection;
            RepositoryPool = dataRepositoryPool;
        }

        #endregion

        #region Methods

        protected void Dispose()
        {
            IsControllerAvailable = false;
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised through OnControllerAvailable, which only derived controllers can call.
        /// </summary>
        public event EventHandler ControllerAvailable;

        protected void OnControllerAvailable(
            EventArgs e)
        {
            IsControllerAvailable = true;
            ControllerAvailable?.Invoke(this, e);
        }

        /// <summary>
        /// Raised when the gas fuel settings of the input selection changed.
        /// </summary>
        public event EventHandler GasFuelInfoChanged;

        protected void InformGasFuelInfoChanged()
        {
            GasFuelInfoChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
