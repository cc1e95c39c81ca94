using System;

namespace FileViewer.Views.SettingsForms
{
    /// <summary>
    /// The names of the filters chosen for each slot, in the order they are applied.
    /// </summary>
    public class ApplyMultipleFiltersEventArgs : EventArgs
    {
        public string[] FilterNames { get; }

        public ApplyMultipleFiltersEventArgs(string[] filterNames)
        {
            FilterNames = filterNames;
        }
    }
}
