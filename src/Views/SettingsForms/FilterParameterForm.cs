/*
 * Collects a custom filter's name, type, pass type, order and six numeric parameters and passes
 * them on through events. The constructor fills the combo boxes from the FilterType and
 * FilterPassType names and a fixed list of even orders. It preselects Butterworth, high pass and
 * order 4, then wires each button. Add and Plot both read the fields at click time through
 * ReadFilter, so each event carries the values shown at that moment.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FileViewer.Filters;

namespace FileViewer.Views.SettingsForms
{
    /// <summary>
    /// The parameters of a custom filter; Add puts it in the filter lists and Plot shows its
    /// response. A field left empty counts as 0.
    /// </summary>
    public partial class FilterParameterForm : Form, IFilterParameterForm
    {
        public event NewCustomFilterHandler AddCustomFilter;
        public event NewCustomFilterHandler PlotCustomFilter;
        public event EventHandler CleanupOnFormClosing;

        public FilterParameterForm()
        {
            InitializeComponent();
            cmbFilterType.Items.AddRange(Enum.GetNames(typeof(FilterType)));
            cmbPassType.Items.AddRange(Enum.GetNames(typeof(FilterPassType)));
            cmbOrder.Items.AddRange(new object[] { 2, 4, 6, 8, 10, 12 });
            cmbFilterType.SelectedItem = FilterType.Butterworth.ToString();
            cmbPassType.SelectedItem = FilterPassType.HighPass.ToString();
            cmbOrder.SelectedItem = 4;
            btnAdd.Click += (sender, e) => AddCustomFilter?.Invoke(this, ReadFilter());
            btnPlot.Click += (sender, e) => PlotCustomFilter?.Invoke(this, ReadFilter());
            btnClose.Click += (sender, e) => Close();
            FormClosing += (sender, e) => CleanupOnFormClosing?.Invoke(this, e);
        }

        private EventArgsCustomFilter ReadFilter()
        {
            // The six boxes are read in the order the EventArgsCustomFilter arguments take them. A
            // blank box gives 0, and text that doesn't parse in the current culture gives NaN, so
            // "1,5" reads as 1.5 only where the comma is the decimal separator.
            var numbers = new[] { txtCutoffFrequency, txtCenterFrequency, txtBandwidth, txtPassBandRipple, txtStopBandAttenuation, txtRollOff }
                .Select(box => string.IsNullOrWhiteSpace(box.Text) ? 0
                    : double.TryParse(box.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out var value) ? value : double.NaN).ToArray();
            // The order cast works because the order items were added as boxed ints.
            return new EventArgsCustomFilter(txtFilterName.Text.Trim(), (FilterType)Enum.Parse(typeof(FilterType), (string)cmbFilterType.SelectedItem),
                (FilterPassType)Enum.Parse(typeof(FilterPassType), (string)cmbPassType.SelectedItem), (int)cmbOrder.SelectedItem,
                numbers[0], numbers[1], numbers[2], numbers[3], numbers[4], numbers[5]);
        }
    }
}
