using System;
using FileViewer.Models;
using FileViewer.Views.SettingsForms;

namespace FileViewer.Presenters
{
    /// <summary>
    /// Joins a filter model to its filter selection form: the form's Custom and Apply go on to the
    /// model, and new filters of the model are listed in the form.
    /// </summary>
    class MultipleFilterPresenter
    {
        private IMultipleFilterSelection View { get; }

        public event EventHandler OpenNewFilterForm;
        public event ApplyMultipleFiltersEventHandler ApplyMultipleFilters;

        public MultipleFilterPresenter(FilterModel model, IMultipleFilterSelection view)
        {
            View = view;
            View.OnSelectCustom += View_OnSelectCustom;
            View.ApplyMultipleFilters += View_ApplyMultipleFilters;
        }

        private void View_OnSelectCustom(object sender, EventArgs e) => OpenNewFilterForm?.Invoke(sender, e);

        private void View_ApplyMultipleFilters(object sender, ApplyMultipleFiltersEventArgs e) => ApplyMultipleFilters?.Invoke(sender, e);

        public void AddFilterOptionToView(string filterName) => View.AddCustomFilter(filterName);

        public void AddImportedFilterToView(string filterName) => View.AddFilterToList(filterName);

        public void OpenMultipleFilterSelection() => View.Show();

        public void Dispose()
        {
            View.OnSelectCustom -= View_OnSelectCustom;
            View.ApplyMultipleFilters -= View_ApplyMultipleFilters;
            View.Dispose();
        }
    }
}
