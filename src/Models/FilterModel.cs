/*
 * Holds the filter chain applied to the data and the pool of filters a user can choose from, and
 * runs the dialogs that change either. The constructor computes coefficients for the preset
 * filters, copies them into FiltersAvailable, and wires up a MultipleFilterPresenter. That
 * presenter's selection events rewrite the FiltersToApply slots by name and raise ApplyFilters.
 * ApplyIntelFilters then passes data through those slots in order, each stage feeding the next.
 * New filters enter the pool from the parameter form or from an XML collection, and both routes
 * build them through InitializeFilter at the model's Frequency. Dispose detaches from and disposes
 * the selection presenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FileViewer.FilterClasses;
using FileViewer.Filters;
using FileViewer.Presenters;
using FileViewer.Views.SettingsForms;
using System.Xml;
using System.IO;

namespace FileViewer.Models
{
    /// <summary>
    /// Model for FilterViewer
    /// It contains all of the filters and filter coefficients used in the program.
    /// </summary>
    public class FilterModel : IFilterModel
    {
        /// <summary>
        /// Slots of the active chain, applied in index order. The constructor keeps the caller's
        /// array itself rather than a copy, so UpdateFiltersToApply writes its changes into that
        /// same array.
        /// </summary>
        public Filter[] FiltersToApply { get; set; }
        /// <summary>
        /// Preset filters whose coefficients are computed once, in the constructor.
        /// </summary>
        public Filter[] FiltersToSetUp { get; set; }
        /// <summary>
        /// Pool searched by name when a selection is applied. It starts as a list of the presets,
        /// grows with custom and imported filters, and is what SaveFilterCollection writes out.
        /// </summary>
        public List<Filter> FiltersAvailable { get; set; }
        /// <summary>
        /// Sampling rate that every filter built by InitializeFilter is designed for.
        /// </summary>
        public float Frequency { get; set; }
        public double MaximumPassbandRipple { get { return 2; } }
        public double MinimumStopBandAttenuationDb { get { return 4; } }
        private const int numberOfFilters = 3;
        /// <summary>
        /// Upper bound for imported frequencies as a fraction of Nyquist: at a 1000 Hz sampling
        /// rate the limit is 0.8 × 500 = 400 Hz.
        /// </summary>
        public const double MaximumPercentOfNyquist = 0.8;
        /// <summary>
        /// Lowest accepted imported cutoff or centre frequency and lowest allowed lower band edge,
        /// used for every pass type and not only for high pass.
        /// </summary>
        public const double HighPassMinimumCutoff = 1.0;
        public const double MinimumBandwidth = 1.0;
        public const double MinimumBandwidthAsPercentOfCenter = 0.2;
        private MultipleFilterPresenter MultipleFilterPresenter { get; set; }
        /// <summary>
        /// Raised after the selection form's choice has been copied into FiltersToApply, so
        /// handlers read the new chain.
        /// </summary>
        public event EventHandler ApplyFilters;

        /// <summary>
        /// Sets up all the available filters, each with their own filter type, filter function and corresponding filter coefficients.
        /// Filters of the same type can be applied sequently. In this design, the filtered data from the first filter is transferred to the
        /// input of the second filter, and so forth. The filter model could be extended to accommodate for more filters if necessary.
        /// </summary>
        public FilterModel(Filter[] defaultFilters, Filter[] presetFilters, float frequency)
        {
            FiltersToApply = defaultFilters;
            FiltersToSetUp = presetFilters;
            Frequency = frequency;
            // Coefficients are computed before any preset can be applied; entries named "None" are
            // skipped.
            SetCoefficients();
            InitializeFiltersAvailableList(presetFilters);

            // Preset names fill the selection list, and the names in the current chain mark what
            // starts out selected.
            string[] filterNames = presetFilters.Select(filter => filter.FilterName).ToArray();
            string[] currentFilter = defaultFilters.Select(filter => filter.FilterName).ToArray();

            //Initialize multiple filter presenter
            MultipleFilterPresenter = new MultipleFilterPresenter(this, 
                new MultipleFilterSelection(filterNames.ToList(), currentFilter));


            // Subscribed only once the presenter exists; Dispose removes these handlers again
            // before disposing it.
            SubscribeToMultipleFilterEvents();
        }
        public void Dispose()
        {
            // Detaches this model's handlers first, mirroring SubscribeToMultipleFilterEvents, and
            // only then disposes the presenter the constructor created.
            UnsubscribeToMultipleFilterEvents();
            MultipleFilterPresenter.Dispose();
        }
        #region FilterApplying
        /// <summary>
        /// Computes filtered data based on the intel filters
        /// </summary>
        /// <param name="dataToFilter">point of data to be filtered</param>
        /// <returns>filtered data</returns>
        public double[] ApplyIntelFilters(double[] dataToFilter)
        {
            //Copy datatofilter to array to prevent confusing reassignment (of values an array type variable is referencing)
            double[] outputValues = new double[dataToFilter.Length];
            dataToFilter.CopyTo(outputValues, 0);

            // Stages run in slot order and each takes the previous stage's output, so the chain is
            // a cascade.
            for (int i = 0; i < FiltersToApply.Length; i++)
            {
                // The first "None" slot ends the chain: with slots [A, None, B] only A runs and B
                // is ignored.
                if (FiltersToApply[i].FilterName.Equals("None"))
                {
                    break;
                }
                else
                {
                    // Each stage returns floats, which are widened back to double here, so values
                    // pass through single precision at every stage.
                    outputValues = ApplySingleIntelFilter(outputValues, i).ToList().ConvertAll<double>(x => x).ToArray();
                }
            }

            return outputValues;
        }
        /// <summary>
        /// Applies a single filter based on the intel filter constructs
        /// </summary>
        /// <param name="dataToFilter">data to be filtered</param>
        /// <param name="filterIndex">index of the computing filter</param>
        /// <returns></returns>
        private float[] ApplySingleIntelFilter(double[] dataToFilter, int filterIndex)
        {
            Filter filter = FiltersToApply[filterIndex];
            // A new IntelFilters instance is set up from the filter's coefficients and cascade
            // count on each call and disposed at the end, so this method keeps no filter object
            // between calls or stages.
            IntelFilters intelFilter = new IntelFilters();
            intelFilter.SetUpIntelFilter(filter.Coefficients, filter.NumberOfCascades);
            // Input is narrowed to float for the filter routine.
            float[] outData = intelFilter.ImplementFilter(dataToFilter.ToList().ConvertAll<float>(x => (float)x).ToArray());
            intelFilter.Dispose();

            return outData;
        }
        #endregion
        #region CustomFilters
        /// <summary>
        /// Unsubscribes to MultipleFilterPresenter events that are needed to support user-defined filter actions
        /// </summary>
        private void UnsubscribeToMultipleFilterEvents()
        {
            MultipleFilterPresenter.OpenNewFilterForm -= MultipleFilterPresenter_OpenNewFilterForm;
            MultipleFilterPresenter.ApplyMultipleFilters -= MultipleFilterPresenter_ApplyMultipleFilters;
        }
        /// <summary>
        /// Subscribes to MultipleFilterPresenter events that are needed to support user-defined filter actions
        /// </summary>
        private void SubscribeToMultipleFilterEvents()
        {
            MultipleFilterPresenter.OpenNewFilterForm += MultipleFilterPresenter_OpenNewFilterForm;
            MultipleFilterPresenter.ApplyMultipleFilters += MultipleFilterPresenter_ApplyMultipleFilters;
        }
        /// <summary>
        /// Event handler for ApplyMultipleFilters. Updates selected filters and raises event to apply filters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MultipleFilterPresenter_ApplyMultipleFilters(object sender, ApplyMultipleFiltersEventArgs e)
        {
            // The chain is updated before ApplyFilters is raised so handlers see the new
            // selection; the presenter is passed on as sender.
            UpdateFiltersToApply(e);
            ApplyFilters?.Invoke(sender, new EventArgs());
        }
        /// <summary>
        /// Updates the list of filters to apply based off of the names sent from the MultipleFilterSelection form
        /// </summary>
        /// <param name="e"></param>
        private void UpdateFiltersToApply(ApplyMultipleFiltersEventArgs e)
        {
            for (int filtId = 0; filtId < FiltersToApply.Length; filtId++)
            {
                // Each slot takes the pool filter whose name matches the same position in
                // e.FilterNames. Find returns the first match, or null when no name matches, and
                // e.FilterNames needs at least as many entries as there are slots.
                FiltersToApply[filtId] = FiltersAvailable.Find(x => x.FilterName.Equals(e.FilterNames[filtId]));
            }
        }
        /// <summary>
        /// Event handler for OpenNewFilterForm. Creates and starts a new FilterParameterPresenter process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MultipleFilterPresenter_OpenNewFilterForm(object sender, EventArgs e)
        {
            // A new parameter form and presenter are created for each request.
            FilterParameterPresenter filterParametersPresenter = new FilterParameterPresenter(this, new FilterParameterForm());
            // Handlers are attached only for the duration of OpenForm, so custom filters added or
            // plotted from that form reach this model. The presenter is unhooked and disposed once
            // the call returns.
            SubscribeToFilterParameterEvents(filterParametersPresenter);
            filterParametersPresenter.OpenForm();
            UnsubscribeToFilterParameterEvents(filterParametersPresenter);
            filterParametersPresenter.Dispose();
        }
        /// <summary>
        /// Subscribes to events required to facilitate setting up custom filters interaction
        /// </summary>
        /// <param name="filterParameterPresenter"></param>
        private void SubscribeToFilterParameterEvents(FilterParameterPresenter filterParameterPresenter)
        {
            filterParameterPresenter.AddCustomFilter += FilterParametersPresenter_AddCustomFilter;
            filterParameterPresenter.PlotCustomFilter += FilterParametersPresenter_PlotCustomFilter;
        }
        /// <summary>
        /// Unsubscribes to events required to facilitate setting up custom filters interaction
        /// </summary>
        /// <param name="filterParameterPresenter"></param>
        private void UnsubscribeToFilterParameterEvents(FilterParameterPresenter filterParameterPresenter)
        {
            filterParameterPresenter.AddCustomFilter -= FilterParametersPresenter_AddCustomFilter;
            filterParameterPresenter.PlotCustomFilter -= FilterParametersPresenter_PlotCustomFilter;
        }
        private void FilterParametersPresenter_PlotCustomFilter(object sender, EventArgsCustomFilter e)
        {
            // The filter is built with coefficients for plotting only and is not added to
            // FiltersAvailable, so previewing never changes the selectable list.
            Filter customFilter = InitializeFilter(e);

            FilterPlotPresenter filterPlotPresenter = new FilterPlotPresenter(this, customFilter);
        }
        private void FilterParametersPresenter_AddCustomFilter(object sender, EventArgsCustomFilter e)
        {
            // Adds the filter to the pool and the selection view. Names are not checked for
            // duplicates on this path, unlike in ImportFilterCollection.
            Filter customFilter = InitializeFilter(e);
            FiltersAvailable.Add(customFilter);
            MultipleFilterPresenter.AddFilterOptionToView(e.FilterName);
        }
        private void InitializeFiltersAvailableList(Filter[] defaultFilters)
        {
            // ToList copies the array into a new list, so adding filters never alters the preset
            // array; the Filter objects themselves are shared.
            FiltersAvailable = defaultFilters.ToList();
        }
        
        /// <summary>
        /// Loops through all of the passed in filters and gets the coefficients for them
        /// </summary>
        private void SetCoefficients()
        {
            // Loops over FiltersToSetUp, not over the filters passed in as the current chain.
            for (int i = 0; i < FiltersToSetUp.Length; i++)
            {
                Filter filter = FiltersToSetUp[i];
                if (!filter.FilterName.Equals("None"))
                {
                    filter.GetCoefficients();
                }
            }
        }
        private Filter InitializeFilter(EventArgsCustomFilter e)
        {
            Filter returnFilter;
            FilterCutoff filterCutoff;

            // Band pass and band stop are described by a centre and a bandwidth; every other pass
            // type uses a single cutoff.
            if (e.FilterPassType == FilterPassType.BandPass || e.FilterPassType == FilterPassType.BandStop)
            {
                filterCutoff = new FilterBandType(e.CenterFrequency, e.Bandwidth, e.FilterPassType);
            }
            else
            {
                filterCutoff = new FilterHighLowPass(e.CutoffFrequency, e.FilterPassType);
            }

            // Filter types without their own case, Bessel included, fall to the default and become
            // Bessel1.
            switch (e.FilterType)
            {
                case FilterType.Butterworth:
                    // Every design uses the model's Frequency, not a rate carried by the event
                    // arguments.
                    returnFilter = new Butterworth(e.FilterName, Frequency, e.Order, filterCutoff);
                    break;
                case FilterType.ChebyshevI:
                    returnFilter = new Chebyshev1(e.PassBandRipple, e.FilterName, Frequency, e.Order, filterCutoff);
                    break;
                case FilterType.ChebyshevII:
                    returnFilter = new Chebyshev2(e.StopBandAttenuationDb, e.FilterName, Frequency, e.Order, filterCutoff);
                    break;
                case FilterType.Elliptic:
                    returnFilter = new Elliptic1(e.Rolloff, e.PassBandRipple, e.FilterName, Frequency, e.Order, filterCutoff);
                    break;
                default:
                    returnFilter = new Bessel1(e.FilterName, Frequency, e.Order, filterCutoff);
                    break;
            }

            // Coefficients are computed before returning, so callers can plot or add the filter at
            // once.
            returnFilter.GetCoefficients();

            return returnFilter;
        }
        /// <summary>
        /// Opens up the filter selection window, allowing the user to get back to it without altering the dataSet display
        /// </summary>
        public void OpenFilterSelection()
        {
            // Reuses the presenter created in the constructor instead of building a new one.
            MultipleFilterPresenter.OpenMultipleFilterSelection();
        }
        /// <summary>
        /// Writes all of the added from in the filter collection to an XML file
        /// Only writes the filters if they are not "Default" or "None"
        /// </summary>
        public void SaveFilterCollection()
        {
            // The suggested name embeds the current time in the pattern yyyy_MM_dd_HH_mm_ss, so
            // repeated saves suggest distinct names.
            string fileName = string.Format("FilterCollection_{0}.xml", DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss"));
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.FileName = fileName;
            // Nothing is written when the dialog is cancelled.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                SaveFilterCollection(fileDialog.FileName);
            }

            fileDialog.Dispose();
        }
        /// <summary>
        /// Writes the filter collection to the given XML file
        /// </summary>
        public void SaveFilterCollection(string fileName)
        {
            // The using block closes the writer, which flushes the file, even if writing throws.
            using (XmlWriter writer = XmlWriter.Create(Path.GetFullPath(fileName)))
            {
                writer.WriteStartElement("Filter_collection");
                double passbandripple, stopbandattenuation, rolloff;
                // Walks the whole pool, so presets, custom filters and imported filters are all
                // saved unless they are named "Default" or "None".
                for (int filterId = 0; filterId < FiltersAvailable.Count; filterId++)
                {
                    Filter filter = FiltersAvailable[filterId];
                    if (!filter.FilterName.Equals("Default") && !filter.FilterName.Equals("None"))
                    {
                        // The FilterType name of the class is written, so ImportFilterCollection
                        // parses it back into the same type.
                        string filterType = (filter is Chebyshev1 ? FilterType.ChebyshevI : filter is Chebyshev2 ? FilterType.ChebyshevII
                            : filter is Elliptic1 ? FilterType.Elliptic : filter is Bessel1 ? FilterType.Bessel : FilterType.Butterworth).ToString();
                        // Fields that do not belong to the filter's type are reset and written as
                        // 0, so every Filter element has the same ten children.
                        passbandripple = stopbandattenuation = rolloff = 0;

                        if (filter is Chebyshev1)
                        {
                            passbandripple = ((Chebyshev1)filter).PassBandRipple;
                        }
                        else if (filter is Chebyshev2)
                        {
                            stopbandattenuation = ((Chebyshev2)filter).StopBandAttenuationDb;
                        }
                        else if (filter is Elliptic1)
                        {
                            passbandripple = ((Elliptic1)filter).PassBandRipple;
                            rolloff = ((Elliptic1)filter).RollOff;
                        }

                        // Child order matters to ImportFilterCollection. Name resets its validity
                        // flag, Filter_type and Filter_pass_type decide how later fields are
                        // checked, and Center_frequency must come before Bandwidth.
                        writer.WriteStartElement("Filter");
                        writer.WriteElementString("Name", filter.FilterName);
                        writer.WriteElementString("Filter_type", filterType);
                        writer.WriteElementString("Filter_pass_type", filter.FilterPassType.ToString());
                        writer.WriteElementString("Order", filter.Order.ToString());
                        // Numbers are written with ToString under the current culture, and the
                        // import parses them under the current culture as well.
                        writer.WriteElementString("Cutoff_frequency", filter.UserRequestedCutoffFrequency.ToString());
                        writer.WriteElementString("Center_frequency", filter.UserRequestedCenterFrequency.ToString());
                        writer.WriteElementString("Bandwidth", filter.UserRequestedBandwidth.ToString());
                        writer.WriteElementString("Passband_Ripple", passbandripple.ToString());
                        writer.WriteElementString("Stopband_Attenuation", stopbandattenuation.ToString());
                        writer.WriteElementString("Roll_off", rolloff.ToString());
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }
        /// <summary>
        /// Imports a filter collection by reading the XML of a saved FilterCollection
        /// </summary>
        /// <param name="samplingFrequency"></param>
        public void ImportFilterCollection(double samplingFrequency)
        {
            OpenFileDialog selectFileDialog = new OpenFileDialog();
            selectFileDialog.Filter = "XML Files|*.xml";
            // Import runs only when a file is chosen; the dialog is disposed either way.
            if (selectFileDialog.ShowDialog() == DialogResult.OK)
            {
                ImportFilterCollection(samplingFrequency, selectFileDialog.FileName);
            }

            selectFileDialog.Dispose();
        }
        /// <summary>
        /// Imports the filter collection of the given XML file
        /// </summary>
        public void ImportFilterCollection(double samplingFrequency, string fileName)
        {
            // These values persist across Filter elements. The XML is read as a flat stream of
            // nodes, and each recognised element updates one of them.
            Filter filter = null;
            string filterName = "";
            FilterType filterType = FilterType.Bessel;
            FilterPassType filterPassType = FilterPassType.LowPass;
            int order = 0;
            double cutoffFrequency = 0, centerFrequency = 0, bandwidth = 0, passbandripple = 0, stopbandattenuation = 0, rolloff = 0;
            bool isEventArgsValid = true;

            using (XmlReader reader = XmlReader.Create(Path.GetFullPath(fileName)))
            {
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        switch(reader.Name)
                        {
                            case "Filter_collection":
                                break;
                            case "Filter":
                                filter = null;
                                break;
                            case "Name":
                                // The name is changed until it is not already in the pool: "Notch"
                                // becomes "Notch1" if taken, then "Notch2", "Notch3" and so on
                                // while each is taken.
                                string tempName = reader.ReadString();

                                //If a filter already contains the same name then add characters to make it unique
                                if (FiltersAvailable.FindIndex(x => x.FilterName == tempName) >= 0)
                                    tempName += "1";

                                int duplicateExtension = 2;
                                while (FiltersAvailable.FindIndex(x => x.FilterName == tempName) >= 0)
                                {
                                    tempName = tempName.Remove(tempName.Length - 1, 1) + duplicateExtension.ToString();
                                    duplicateExtension++;
                                }
                                
                                filterName = tempName;
                                // The validity flag is reset only here, so Name must come first in
                                // each Filter, as SaveFilterCollection writes it.
                                isEventArgsValid = true;
                                break;
                            case "Filter_type":
                                string filtTypeString = reader.ReadString();

                                // The text must match a FilterType member name, as written by
                                // SaveFilterCollection.
                                if (!Enum.TryParse(filtTypeString, out filterType))
                                {
                                    InvalidFilterMessage(filterName, filtTypeString, "Filter type");
                                    isEventArgsValid = false;
                                }
                                break;
                            case "Filter_pass_type":
                                string filtPassTypeString = reader.ReadString();

                                if (!Enum.TryParse(filtPassTypeString, out filterPassType))
                                {
                                    InvalidFilterMessage(filterName, filtPassTypeString, "Filter pass type");
                                    isEventArgsValid = false;
                                }
                                break;
                            case "Order":
                                string orderString = reader.ReadString();
                                int tempOrder;

                                if (int.TryParse(orderString, out tempOrder))
                                {
                                    // Only even orders from 2 to 12 are accepted; 3 or 14, for
                                    // example, rejects the filter.
                                    switch(tempOrder)
                                    {
                                        case 2:
                                        case 4:
                                        case 6:
                                        case 8:
                                        case 10:
                                        case 12:
                                            order = tempOrder;
                                            break;
                                        default:
                                            InvalidFilterMessage(filterName, orderString, "Order");
                                            isEventArgsValid = false;
                                            break;
                                    }
                                }
                                else
                                {
                                    InvalidFilterMessage(filterName, orderString, "Order");
                                    isEventArgsValid = false;
                                }
                                break;
                            case "Cutoff_frequency":
                                string cutoffFreqString = reader.ReadString();
                                double tempCutoff;
                                bool isNumber = double.TryParse(cutoffFreqString, out tempCutoff);

                                // Only low-pass and high-pass filters check and store the cutoff;
                                // for band types the value is read but neither checked nor kept.
                                switch(filterPassType)
                                {
                                    case FilterPassType.LowPass:
                                        // Low and high pass allow from 1 Hz up to 80% of Nyquist.
                                        if (isNumber && tempCutoff >= HighPassMinimumCutoff && tempCutoff <= MaximumPercentOfNyquist * samplingFrequency / 2)
                                            cutoffFrequency = tempCutoff;
                                        else
                                        {
                                            InvalidFilterMessage(filterName, cutoffFreqString, "Cutoff frequency");
                                            isEventArgsValid = false;
                                        }
                                        break;
                                    case FilterPassType.HighPass:
                                        // Same bound as for low pass: at a 2000 Hz sampling rate
                                        // the cutoff must lie between 1 and 0.8 × 1000 = 800 Hz.
                                        if (isNumber && tempCutoff >= HighPassMinimumCutoff && tempCutoff <= MaximumPercentOfNyquist * samplingFrequency / 2)
                                            cutoffFrequency = tempCutoff;
                                        else
                                        {
                                            InvalidFilterMessage(filterName, cutoffFreqString, "Cutoff frequency");
                                            isEventArgsValid = false;
                                        }
                                        break;
                                }
                                break;
                            case "Center_frequency":
                                string centerFreqString = reader.ReadString();
                                double tempCenter;
                                isNumber = double.TryParse(centerFreqString, out tempCenter);
                                // The centre frequency is checked only for band types, against the
                                // same range of 1 Hz to 80% of Nyquist.
                                if (filterPassType == FilterPassType.BandPass || filterPassType == FilterPassType.BandStop)
                                {
                                    if (isNumber && tempCenter >= HighPassMinimumCutoff 
                                        && tempCenter <= MaximumPercentOfNyquist * samplingFrequency / 2)
                                        centerFrequency = tempCenter;
                                    else
                                    {
                                        InvalidFilterMessage(filterName, centerFreqString, "Center frequency");
                                        isEventArgsValid = false;
                                    }
                                }
                                break;
                            case "Bandwidth":
                                string bandwidthString = reader.ReadString();
                                double tempBandwidth;
                                isNumber = double.TryParse(bandwidthString, out tempBandwidth);
                                if (filterPassType == FilterPassType.BandPass || filterPassType == FilterPassType.BandStop)
                                {
                                    // Both band edges must stay in range, using the centre already
                                    // read. Centre 100 Hz with bandwidth 50 Hz gives edges of 75
                                    // and 125 Hz and passes at a 1000 Hz rate. Bandwidth 250 Hz
                                    // puts the lower edge at -25 Hz and is rejected.
                                    if (isNumber && tempBandwidth > 0 && centerFrequency - tempBandwidth / 2 >= HighPassMinimumCutoff
                                        && centerFrequency + tempBandwidth / 2 <= MaximumPercentOfNyquist * samplingFrequency / 2)

                                        bandwidth = tempBandwidth;
                                    else
                                    {
                                        InvalidFilterMessage(filterName, bandwidthString, "Bandwidth");
                                        isEventArgsValid = false;
                                    }
                                }
                                break;
                            case "Passband_Ripple":
                                string passbandrippleString = reader.ReadString();
                                double tempPassband;
                                isNumber = double.TryParse(passbandrippleString, out tempPassband);
                                if (filterType == FilterType.ChebyshevI || filterType == FilterType.Elliptic)
                                {
                                    if (isNumber && tempPassband > 0)
                                        passbandripple = tempPassband;
                                    else
                                    {
                                        InvalidFilterMessage(filterName, passbandrippleString, "Passband ripple");
                                        isEventArgsValid = false;
                                    }
                                }
                                break;
                            case "Stopband_Attenuation":
                                string stopbandatString = reader.ReadString();
                                double tempStop;
                                isNumber = double.TryParse(stopbandatString, out tempStop);
                                // Attenuation is checked and kept only for Chebyshev II filters.
                                if (filterType == FilterType.ChebyshevII)
                                {
                                    if (isNumber && tempStop > 0)
                                        stopbandattenuation = tempStop;
                                    else
                                    {
                                        InvalidFilterMessage(filterName, stopbandatString, "Stopband ripple");
                                        isEventArgsValid = false;
                                    }
                                }
                                break;
                            case "Roll_off":
                                string rolloffString = reader.ReadString();
                                double tempRolloff;
                                isNumber = double.TryParse(rolloffString, out tempRolloff);
                                // Roll-off is read for every filter type, and any number is
                                // accepted.
                                if (isNumber)
                                {
                                        rolloff = tempRolloff;
                                }
                                else
                                {
                                    InvalidFilterMessage(filterName, rolloffString, "Roll off");
                                    isEventArgsValid = false;
                                }
                                break;
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement && reader.Name.Equals("Filter"))
                    {
                        // A Filter is added only if none of its fields was rejected since its
                        // Name. Each rejection has already shown its own message, so one bad
                        // filter can raise several.
                        if (isEventArgsValid)
                        {

                            // The design uses the model's Frequency; samplingFrequency only bounds
                            // the validation above.
                            filter = InitializeFilter(new EventArgsCustomFilter(filterName, filterType, filterPassType, order,
                                cutoffFrequency, centerFrequency, bandwidth, passbandripple, stopbandattenuation, rolloff));

                            // Added to both the pool and the selection view, so it can be chosen
                            // right away.
                            FiltersAvailable.Add(filter);
                            MultipleFilterPresenter.AddImportedFilterToView(filter.FilterName);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Displays an invalid filter message box
        /// </summary>
        /// <param name="filterName">User selected unique name</param>
        /// <param name="invalidValue">Invalid value leading to error</param>
        /// <param name="invalidFeature">Feature that contains the invalid value</param>
        private void InvalidFilterMessage(string filterName, string invalidValue, string invalidFeature)
        {
            // MessageBox.Show blocks until OK is pressed; reading then continues with the next
            // field.
            MessageBox.Show(string.Format("Filter {0} contains invalid value {1} for field {2}. This filter will not be added to the collection"
                , filterName, invalidValue, invalidFeature)
                , "Invalid filter", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        #endregion
    }
}
