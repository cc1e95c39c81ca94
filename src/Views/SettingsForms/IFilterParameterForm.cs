/*
 * Modal filter parameter form contract: two events carry an EventArgsCustomFilter,
 * CleanupOnFormClosing signals closing, and Dispose frees the form.
 */
using System;
using System.Windows.Forms;

namespace FileViewer.Views.SettingsForms
{
    /// <summary>
    /// Defines the filter parameter form
    /// </summary>
    internal interface IFilterParameterForm
    {
        event NewCustomFilterHandler AddCustomFilter;

        event NewCustomFilterHandler PlotCustomFilter;

        event EventHandler CleanupOnFormClosing;

        DialogResult ShowDialog();

        void Dispose();
    }

}
