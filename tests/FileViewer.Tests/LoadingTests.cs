using System.Linq;
using FileViewer.FileParser;
using Xunit;

namespace FileViewer.Tests
{
    public class LoadingTests
    {
        private static short Sample(long n, int column) => (short)((n + 100 * column) % 20000);

        [Fact]
        public void OldFormatWindowRunsOnAcrossTheFileBoundary()
        {
            var files = TestRecordings.WriteOld(TestRecordings.NewFolder(), "MouseLog16", 16, 2, Sample);
            var (form, processor) = TestRecordings.Open(files);
            using (form)
            {
                // 16 columns at 32 kHz: a file is 16.384 s.
                Assert.Equal(32.768f, processor.ControllerModel.FinalTimeInS, 3);
                var filters = processor.ContinuousDataModel.FilterModel.FiltersToApply;
                filters[0] = filters[1];
                processor.ControllerModel.UpdateStartTime(16);

                var channel3 = processor.ContinuousDataModel.DataToDisplay[2];
                Assert.Equal(32000, channel3.Length);
                Assert.Equal(Enumerable.Range(0, 32000).Select(i => Sample(16 * 32000 + i, 2) * 0.2f), channel3);
            }
        }
    }
}
