using System;

namespace FileViewer.Views.SettingsForms
{
    // Delegates must ALWAYS be declared at the namespace level, not within a class.
    public delegate void ApplyMultipleFiltersEventHandler(object sender, ApplyMultipleFiltersEventArgs e);

    /// <summary>
    /// The view that lists filters and applies several of them together.
    /// </summary>
    interface IMultipleFilterSelection
    {
        void Show();
        event EventHandler OnSelectCustom;

        void AddCustomFilter(string filterName);

        /// <summary>
        /// Raised with the chosen filters when the user applies them.
        /// </summary>
        event ApplyMultipleFiltersEventHandler ApplyMultipleFilters;
        void Dispose();
        void AddFilterToList(string filterName);
    }

}
