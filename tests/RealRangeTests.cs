/*
 * Checks that RealRange prints as low..high, equals another only when both bounds match, and gives
 * equal ranges equal hash codes.
 */
using PABCSystem;
using Xunit;

public class RealRangeTests
{
    [Fact]
    public void PrintsBoundsAndEqualsOnlyWhenBothMatch()
    {
        var range = new RealRange(1, 2);
        Assert.Equal("1..2", range.ToString());
        Assert.True(range.Equals(new RealRange(1, 2)));
        Assert.False(range.Equals(new RealRange(0, 2)));
        Assert.False(range.Equals(new RealRange(1, 3)));
        Assert.Equal(range.GetHashCode(), new RealRange(1, 2).GetHashCode());
    }
}
