namespace Portfolio.Presenters.Interfaces
{
    using Portfolio.IViews;

    /// <summary>
    /// Interfejs Presentera
    /// </summary>
    interface IDefaultPresenter
    {
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        void Initialize();
    }
}
