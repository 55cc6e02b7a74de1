/*
 * Checks Factorial at its edges, where negative input and results too large for a long come back
 * as negative codes.
 */
using Xunit;

namespace ProcessKill.Tests
{
    public class FunctionsTests
    {
        [Fact]
        public void FactorialFitsInLongOrSignalsOutOfRange()
        {
            Assert.Equal(1, Functions.Factorial(0));
            Assert.Equal(120, Functions.Factorial(5));
            Assert.Equal(2432902008176640000, Functions.Factorial(20));
            // 21! is larger than long.MaxValue, so -2 marks overflow, kept apart from -1 for
            // negative input.
            Assert.Equal(-2, Functions.Factorial(21));
            Assert.Equal(-1, Functions.Factorial(-1));
        }
    }
}
