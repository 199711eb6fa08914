/*
 * Checks that ResetTypeEnum.Month stored through EmumDesc.ToStringDesc as its code text parses
 * back to the same enum and its description.
 */
using CYTELIO.Common;
using CYTELIO.Models;
using Xunit;

namespace CYTELIO.Tests
{
    public class EmumDescTests
    {
        [Fact]
        public void ResetTypeRoundTripsThroughItsStoredCode()
        {
            string stored = EmumDesc.ToStringDesc(ResetTypeEnum.Month);
            Assert.Equal("3", stored);
            Assert.Equal("按月归零", EmumDesc.ToDesc((ResetTypeEnum)int.Parse(stored)));
        }
    }
}
