/*
 * Pins down FrequencyHelper's two frequency routines with table-driven cases: the format and range
 * check, and the adjustment that rewrites a valid value.
 */
using Xunit;
using VALLALIA;

namespace VALLALIA.Tests
{
    public class FrequencyHelperTests
    {
        /// <summary>
        /// With bounds 480 and 400, 400 passes and 480 does not, so the range includes the lower
        /// bound and excludes the upper. A leading dot, a second dot, a letter or an empty string
        /// is a format error.
        /// </summary>
        [Theory]
        [InlineData("438.5", FrequencyHelper.ENUM_FREQ_STATUS.FREQ_OK)]
        [InlineData("400", FrequencyHelper.ENUM_FREQ_STATUS.FREQ_OK)]
        [InlineData(".438", FrequencyHelper.ENUM_FREQ_STATUS.FREQ_FORMAT_ERROR)]
        [InlineData("438.5.1", FrequencyHelper.ENUM_FREQ_STATUS.FREQ_FORMAT_ERROR)]
        [InlineData("438.5a", FrequencyHelper.ENUM_FREQ_STATUS.FREQ_FORMAT_ERROR)]
        [InlineData("", FrequencyHelper.ENUM_FREQ_STATUS.FREQ_FORMAT_ERROR)]
        [InlineData("399.9", FrequencyHelper.ENUM_FREQ_STATUS.FREQ_OUT_RANGE)]
        [InlineData("480", FrequencyHelper.ENUM_FREQ_STATUS.FREQ_OUT_RANGE)]
        public void CheckFreqFormat(string freq, FrequencyHelper.ENUM_FREQ_STATUS expected)
        {
            Assert.Equal(expected, FrequencyHelper.CheckFreqFormat(freq, 480, 400));
        }

        /// <summary>
        /// Results always carry five decimals: 438.00630 and 438.006301 both become 438.00625, and
        /// 438 becomes 438.00000.
        /// </summary>
        [Theory]
        [InlineData("438.00630", "438.00625")]
        [InlineData("438.5", "438.50000")]
        [InlineData("438", "438.00000")]
        [InlineData("438.006301", "438.00625")]
        public void AdjustFrequency(string freq, string expected)
        {
            Assert.Equal(expected, FrequencyHelper.AdjustFrequency(freq));
        }
    }
}
