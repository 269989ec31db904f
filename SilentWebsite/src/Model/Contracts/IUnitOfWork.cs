namespace SilentWebsite.Model.Contracts
{
    /// <summary>
    /// Unit of work contract
    /// </summary>
    /// <typeparam name="T">Entity type</typeparam>
    public interface IUnitOfWork<out T>
    {
        #region Public Methods

        /// <summary>
        /// Commit the changes
        /// </summary>
        /// <returns>Whether the changes were committed</returns>
        bool Commit();

        /// <summary>
        /// Rollback the changes
        /// </summary>
        void Rollback();

        #endregion

        #region Public Properties

        /// <summary>
        /// Entity
        /// </summary>
        T Entity { get; }

        #endregion
    }

    /// <summary>
    /// Status enum
    /// </summary>
    public enum Status
    {
        /// <summary>
        /// Created
        /// </summary>
        Created,

        /// <summary>
        /// Updated
        /// </summary>
        Updated,
        
        /// <summary>
        /// Deleted
        /// </summary>
        Deleted,

        /// <summary>
        /// Completed
        /// </summary>
        Completed,

        /// <summary>
        /// Failed
        /// </summary>
        Failed
    }
}
