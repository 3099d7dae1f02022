namespace KentanFutan.Tests
{
    using Xunit;

    public class LibraryTests
    {
        [Fact]
        public void Placeholder() { Assert.True(true); }
    }
}
