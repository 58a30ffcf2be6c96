/*
 * Tests which payment answers IAPPair accepts, each an id and a trade number split by @. The
 * assembly attribute runs the test classes one at a time, since they share the static player loop
 * and save.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class IAPPairTests
{
    [Theory]
    [InlineData("17@12345678901234567890", true)]
    [InlineData("17", false)]
    [InlineData("@12345678901234567890", false)]
    [InlineData("17@00000000000000000000", false)]
    public void OnlyAnOrderWithARealTradeIsValid(string answer, bool valid)
    {
        Assert.Equal(valid, new IAPPair(answer).IsVaild());
    }
}
