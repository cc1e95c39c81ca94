using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FileViewer.Views.SettingsForms
{
    /// <summary>
    /// Chooses the filters of the three slots, applied in order; Custom makes a new filter.
    /// Closing only hides the form, so it can be opened again.
    /// </summary>
    public partial class MultipleFilterSelection : Form, IMultipleFilterSelection
    {
        private readonly ComboBox[] slots;

        public event EventHandler OnSelectCustom;
        public event ApplyMultipleFiltersEventHandler ApplyMultipleFilters;

        public MultipleFilterSelection(List<string> filterNames, string[] currentFilterNames)
        {
            InitializeComponent();
            slots = new[] { cmbFilter1, cmbFilter2, cmbFilter3 };
            for (int slot = 0; slot < slots.Length; slot++)
            {
                slots[slot].Items.AddRange(filterNames.ToArray<object>());
                slots[slot].SelectedItem = slot < currentFilterNames.Length ? currentFilterNames[slot] : "None";
            }
            btnCustom.Click += (sender, e) => OnSelectCustom?.Invoke(this, e);
            btnApply.Click += (sender, e) => ApplyMultipleFilters?.Invoke(this,
                new ApplyMultipleFiltersEventArgs(slots.Select(slot => (string)slot.SelectedItem).ToArray()));
            btnClose.Click += (sender, e) => Hide();
            FormClosing += (sender, e) =>
            {
                if (e.CloseReason != CloseReason.UserClosing) return;
                e.Cancel = true;
                Hide();
            };
        }

        /// <summary>
        /// Lists a new custom filter and puts it in the first slot.
        /// </summary>
        public void AddCustomFilter(string filterName)
        {
            AddFilterToList(filterName);
            slots[0].SelectedItem = filterName;
        }

        public void AddFilterToList(string filterName)
        {
            foreach (var slot in slots)
                slot.Items.Add(filterName);
        }
    }
}
