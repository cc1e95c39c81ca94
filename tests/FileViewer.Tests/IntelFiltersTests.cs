using FileViewer.FilterClasses;
using Xunit;

namespace FileViewer.Tests
{
    public class IntelFiltersTests
    {
        [Fact]
        public void BiquadFiltersAsByHandAndGoesOnFromTheLastCall()
        {
            // [b0 b1 b2 a0 a1 a2], divided by a0: y[n] = 0.25 x[n] + 0.125 x[n-1] + 0.25 y[n-1].
            var filter = new IntelFilters();
            filter.SetUpIntelFilter(new[] { 0.5, 0.25, 0, 2, -0.5, 0 }, 1);

            Assert.Equal(new[] { 0.25f, 0.1875f, 0.046875f, 0.51171875f }, filter.ImplementFilter(new[] { 1f, 0, 0, 2 }));
            Assert.Equal(new[] { 0.3779296875f }, filter.ImplementFilter(new[] { 0f }));
            filter.Dispose();
        }
    }
}
