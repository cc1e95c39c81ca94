using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileViewer.Filters;
using FileViewer.Models;
using FileViewer.Presenters;
using FileViewer.Views.SettingsForms;
using Xunit;

namespace FileViewer.Tests
{
    public class FilterTests
    {
        private const float Frequency = 32000;

        /// <summary>
        /// The first array holds the first preset and None twice. None, a 1 Hz high-pass, passes
        /// the test tones of 11 Hz and up almost unchanged.
        /// </summary>
        private static FilterModel Model(params Filter[] presets)
        {
            var none = new Butterworth("None", Frequency, 2, new FilterHighLowPass(1, FilterPassType.HighPass));
            var all = presets.Concat(new[] { none }).ToArray();
            return new FilterModel(new[] { all[0], none, none }, all, Frequency);
        }

        /// <summary>
        /// One second of a unit sine. The first half second is skipped so the start transient is
        /// gone, and the peak of the rest is the gain.
        /// </summary>
        private static double Amplitude(FilterModel model, double toneFrequency)
        {
            var tone = Enumerable.Range(0, 32000).Select(n => Math.Sin(2 * Math.PI * toneFrequency * n / Frequency)).ToArray();
            return model.ApplyIntelFilters(tone).Skip(16000).Max();
        }

        [Fact]
        public void ButterworthLowPassPassesAToneBelowItsCutoffAndDampsOneAbove()
        {
            var model = Model(new Butterworth("Low", Frequency, 4, new FilterHighLowPass(1000, FilterPassType.LowPass)));

            Assert.InRange(Amplitude(model, 200), 0.98, 1.02);
            // 8000 Hz is three octaves above the 1000 Hz cutoff.
            Assert.InRange(Amplitude(model, 8000), 0, 0.01);
        }

        [Fact]
        public void ChebyshevIIHighPassDampsItsStopBandByTheAttenuation()
        {
            var model = Model(new Chebyshev2(40, "High", Frequency, 4, new FilterHighLowPass(1000, FilterPassType.HighPass)));

            // 40 dB is a factor of 0.01, which the test expects, within 5%, at the given 1000 Hz
            // itself. At 440 Hz, deeper in the stop band, the gain is lower still.
            Assert.InRange(Amplitude(model, 1000), 0.0095, 0.0105);
            Assert.InRange(Amplitude(model, 440), 0.0022, 0.0027);
            Assert.InRange(Amplitude(model, 3000), 0.98, 1.02);
        }

        [Fact]
        public void SlowFiltersOfHighOrderAndEllipticBandFiltersOfOrderTwoHaveUnitGainInTheirPassBand()
        {
            // These cutoffs are under a three-hundredth of the 32 kHz rate. 11 Hz lies below the
            // 50 Hz cutoff and the 60 Hz stop band, and the band filters are measured at their
            // centres.
            Assert.InRange(Amplitude(Model(new Butterworth("Low", Frequency, 8, new FilterHighLowPass(50, FilterPassType.LowPass))), 11), 0.98, 1.02);
            Assert.InRange(Amplitude(Model(new Butterworth("Stop", Frequency, 8, new FilterBandType(60, 20, FilterPassType.BandStop))), 11), 0.98, 1.02);
            Assert.InRange(Amplitude(Model(new Butterworth("Band", Frequency, 12, new FilterBandType(100, 50, FilterPassType.BandPass))), 100), 0.98, 1.02);
            Assert.InRange(Amplitude(Model(new Elliptic1(40, 1, "Band", Frequency, 2, new FilterBandType(1000, 200, FilterPassType.BandPass))), 1000), 0.98, 1.02);
        }

        /// <summary>
        /// One line holding every parameter, blank for those a type lacks, so one comparison checks
        /// that each field survives saving and importing.
        /// </summary>
        private static string Describe(Filter filter) =>
            $"{filter.FilterName} {filter.GetType().Name} {filter.FilterPassType} {filter.Order} {filter.UserRequestedCutoffFrequency} {filter.UserRequestedCenterFrequency} " +
            $"{filter.UserRequestedBandwidth} {(filter as Chebyshev1)?.PassBandRipple} {(filter as Chebyshev2)?.StopBandAttenuationDb} {(filter as Elliptic1)?.PassBandRipple} {(filter as Elliptic1)?.RollOff}";

        [Fact]
        public void SavedFiltersOfEveryTypeImportWithTheirParameters()
        {
            var filters = new Filter[]
            {
                new Butterworth("A", Frequency, 4, new FilterHighLowPass(300, FilterPassType.HighPass)),
                new Chebyshev1(0.5, "B", Frequency, 2, new FilterHighLowPass(2000, FilterPassType.LowPass)),
                new Chebyshev2(40, "C", Frequency, 6, new FilterBandType(1000, 400, FilterPassType.BandPass)),
                new Elliptic1(30, 1, "D", Frequency, 4, new FilterBandType(3000, 1000, FilterPassType.BandStop)),
                new Bessel1("E", Frequency, 8, new FilterHighLowPass(50, FilterPassType.HighPass)),
            };
            var saved = Model(filters);
            var file = Path.Combine(TestRecordings.NewFolder(), "filters.xml");
            saved.SaveFilterCollection(file);

            var imported = Model(new Butterworth("Default", Frequency, 2, new FilterHighLowPass(1, FilterPassType.HighPass)));
            imported.ImportFilterCollection(Frequency, file);

            // Imported filters follow the two already there, Default and None.
            Assert.Equal(filters.Select(Describe), imported.FiltersAvailable.Skip(2).Select(Describe));
        }

        [Fact]
        public void ImportDropsAFilterWithAnInvalidFieldAndSaysWhy()
        {
            var file = Path.Combine(TestRecordings.NewFolder(), "filters.xml");
            // Order 3 and a 20000 Hz cutoff, above the 16000 Hz Nyquist frequency of a 32 kHz
            // rate, are refused; Good is kept. Each refusal shows one message.
            File.WriteAllText(file, "<Filter_collection>" +
                "<Filter><Name>Odd</Name><Filter_type>Butterworth</Filter_type><Filter_pass_type>LowPass</Filter_pass_type><Order>3</Order><Cutoff_frequency>100</Cutoff_frequency></Filter>" +
                "<Filter><Name>High</Name><Filter_type>Butterworth</Filter_type><Filter_pass_type>HighPass</Filter_pass_type><Order>4</Order><Cutoff_frequency>20000</Cutoff_frequency></Filter>" +
                "<Filter><Name>Good</Name><Filter_type>Bessel</Filter_type><Filter_pass_type>LowPass</Filter_pass_type><Order>2</Order><Cutoff_frequency>100</Cutoff_frequency></Filter>" +
                "</Filter_collection>");
            var model = Model(new Butterworth("Default", Frequency, 2, new FilterHighLowPass(1, FilterPassType.HighPass)));
            var messages = new List<string>();

            using (TestRecordings.CloseMessageBoxes(messages.Add))
                model.ImportFilterCollection(Frequency, file);

            Assert.Equal(new[] { "Default", "None", "Good" }, model.FiltersAvailable.Select(filter => filter.FilterName));
            Assert.Equal(new[] { "Invalid filter", "Invalid filter" }, messages);
        }

        [Fact]
        public void CustomFilterFormRefusesWhatImportRefuses()
        {
            EventArgsCustomFilter Filter(FilterType type, FilterPassType pass, int order, double cutoff, double center = 0, double bandwidth = 0, double ripple = 0) =>
                new EventArgsCustomFilter("F", type, pass, order, cutoff, center, bandwidth, ripple, 0, 0);

            // InvalidField names an invalid field, or gives null when there is none, matching what
            // the import test drops. A 300 Hz band around 100 Hz would reach -50 Hz, and a
            // ChebyshevI ripple of 0 is refused.
            Assert.Null(FilterParameterPresenter.InvalidField(Filter(FilterType.Butterworth, FilterPassType.HighPass, 4, 300), Frequency));
            Assert.Equal("Order", FilterParameterPresenter.InvalidField(Filter(FilterType.Butterworth, FilterPassType.HighPass, 3, 300), Frequency));
            Assert.Equal("Cutoff frequency", FilterParameterPresenter.InvalidField(Filter(FilterType.Butterworth, FilterPassType.LowPass, 4, 13000), Frequency));
            Assert.Equal("Cutoff frequency", FilterParameterPresenter.InvalidField(Filter(FilterType.Butterworth, FilterPassType.HighPass, 4, 20000), Frequency));
            Assert.Equal("Bandwidth", FilterParameterPresenter.InvalidField(Filter(FilterType.Bessel, FilterPassType.BandPass, 4, 0, 100, 300), Frequency));
            Assert.Equal("Passband ripple", FilterParameterPresenter.InvalidField(Filter(FilterType.ChebyshevI, FilterPassType.LowPass, 4, 1000), Frequency));
        }
    }
}
