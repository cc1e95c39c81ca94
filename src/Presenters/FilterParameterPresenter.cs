using System.Windows.Forms;
using FileViewer.Filters;
using FileViewer.Models;
using FileViewer.Views.SettingsForms;

namespace FileViewer.Presenters
{
    /// <summary>
    /// Runs the custom filter form for a filter model: a filter is passed on to be added or plotted
    /// only when the model would take it, else a message names the field at fault.
    /// </summary>
    class FilterParameterPresenter
    {
        private FilterModel Model { get; }
        private IFilterParameterForm Form { get; }

        public event NewCustomFilterHandler AddCustomFilter;
        public event NewCustomFilterHandler PlotCustomFilter;

        public FilterParameterPresenter(FilterModel model, IFilterParameterForm form)
        {
            Model = model;
            Form = form;
            Form.AddCustomFilter += Form_AddCustomFilter;
            Form.PlotCustomFilter += Form_PlotCustomFilter;
        }

        /// <summary>
        /// Shows the form until it is closed.
        /// </summary>
        public void OpenForm() => Form.ShowDialog();

        private void Form_AddCustomFilter(object sender, EventArgsCustomFilter e)
        {
            var fault = InvalidField(e, Model.Frequency) ?? (Model.FiltersAvailable.Exists(filter => filter.FilterName == e.FilterName) ? "Name (already used)" : null);
            if (fault == null) AddCustomFilter?.Invoke(this, e);
            else ShowFault(fault);
        }

        private void Form_PlotCustomFilter(object sender, EventArgsCustomFilter e)
        {
            var fault = InvalidField(e, Model.Frequency);
            if (fault == null) PlotCustomFilter?.Invoke(this, e);
            else ShowFault(fault);
        }

        private static void ShowFault(string field) =>
            MessageBox.Show(string.Format("The filter has an invalid value for field {0}.", field), "Invalid filter", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        /// <summary>
        /// The field that an imported filter would be refused for, or null: an even order from 2 to
        /// 12; frequencies from HighPassMinimumCutoff up to MaximumPercentOfNyquist of the Nyquist
        /// frequency; a band that lies within them; a positive ripple or attenuation where the
        /// filter type uses it.
        /// </summary>
        internal static string InvalidField(EventArgsCustomFilter e, double samplingFrequency)
        {
            var maximumFrequency = FilterModel.MaximumPercentOfNyquist * samplingFrequency / 2;
            var isBand = e.FilterPassType == FilterPassType.BandPass || e.FilterPassType == FilterPassType.BandStop;
            if (string.IsNullOrEmpty(e.FilterName)) return "Name";
            if (e.Order < 2 || e.Order > 12 || e.Order % 2 != 0) return "Order";
            if (!isBand && !(e.CutoffFrequency >= FilterModel.HighPassMinimumCutoff && e.CutoffFrequency <= maximumFrequency)) return "Cutoff frequency";
            if (isBand && !(e.CenterFrequency >= FilterModel.HighPassMinimumCutoff && e.CenterFrequency <= maximumFrequency)) return "Center frequency";
            if (isBand && !(e.Bandwidth > 0 && e.CenterFrequency - e.Bandwidth / 2 >= FilterModel.HighPassMinimumCutoff && e.CenterFrequency + e.Bandwidth / 2 <= maximumFrequency))
                return "Bandwidth";
            if ((e.FilterType == FilterType.ChebyshevI || e.FilterType == FilterType.Elliptic) && !(e.PassBandRipple > 0)) return "Passband ripple";
            if (e.FilterType == FilterType.ChebyshevII && !(e.StopBandAttenuationDb > 0)) return "Stopband ripple";
            if (double.IsNaN(e.Rolloff) || (e.FilterType == FilterType.Elliptic && !(e.Rolloff > 0))) return "Roll off";
            return null;
        }

        public void Dispose()
        {
            Form.AddCustomFilter -= Form_AddCustomFilter;
            Form.PlotCustomFilter -= Form_PlotCustomFilter;
            Form.Dispose();
        }
    }
}
