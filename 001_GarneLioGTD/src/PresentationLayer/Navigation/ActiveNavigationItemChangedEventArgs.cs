namespace GarneLio.GTD.PresentationLayer.Navigation
{
    using System;

    /// <summary>
    /// Provides data for the event raised when the active navigation item changes.
    /// </summary>
    public class ActiveNavigationItemChangedEventArgs : EventArgs
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ActiveNavigationItemChangedEventArgs"/> class.
        /// </summary>
        /// <param name="itemId">
        /// The identifier of the new active navigation item.
        /// </param>
        /// <param name="itemHeader">
        /// The header of the new active navigation item.
        /// </param>
        public ActiveNavigationItemChangedEventArgs(int itemId, string itemHeader)
        {
            // Stored as given. The id is not checked against the steps that exist.
            ItemId = itemId;
            // May be null. It comes from the item's ItemHeader, whose default is a placeholder
            // text. Both setters are private, so values are fixed after construction.
            ItemHeader = itemHeader;
        }

        #endregion

        #region Properties

        #region public int ItemId {get; private set;}
        /// <summary>
        /// Gets the identifier of the new active navigation item.
        /// </summary>
        public int ItemId { get; private set; }
        #endregion // public int ItemId {get; private set;}

        #region public string ItemHeader {get; private set;}
        /// <summary>
        /// Gets the header of the new active navigation item.
        /// </summary>
        public string ItemHeader { get; private set; }
        #endregion // public string ItemHeader {get; private set;}
        #endregion // Properties
    }
}
