/*
 * Carries one custom filter's full parameter set from the filter parameter form or an imported
 * collection to whoever handles the event. It holds fields for frequencies, order, ripple,
 * attenuation and roll off together, whatever FilterType and FilterPassType are chosen.
 */
using System;
using FileViewer.Filters;

namespace FileViewer.Views.SettingsForms
{
    /// <summary>
    /// The parameters of a custom filter, from the filter parameter form or an imported collection.
    /// </summary>
    public class EventArgsCustomFilter : EventArgs
    {
        public string FilterName { get; }
        public FilterType FilterType { get; }
        public FilterPassType FilterPassType { get; }
        public int Order { get; }
        public double CutoffFrequency { get; }
        public double CenterFrequency { get; }
        public double Bandwidth { get; }
        public double PassBandRipple { get; }
        public double StopBandAttenuationDb { get; }
        public double Rolloff { get; }

        /// <summary>
        /// The constructor copies each argument as given, with no checks, so values such as a zero
        /// order or negative frequency pass through unchanged.
        /// </summary>
        public EventArgsCustomFilter(string filterName, FilterType filterType, FilterPassType filterPassType, int order,
            double cutoffFrequency, double centerFrequency, double bandwidth, double passBandRipple, double stopBandAttenuationDb, double rolloff)
        {
            FilterName = filterName;
            FilterType = filterType;
            FilterPassType = filterPassType;
            Order = order;
            CutoffFrequency = cutoffFrequency;
            CenterFrequency = centerFrequency;
            Bandwidth = bandwidth;
            PassBandRipple = passBandRipple;
            StopBandAttenuationDb = stopBandAttenuationDb;
            Rolloff = rolloff;
        }
    }
}
