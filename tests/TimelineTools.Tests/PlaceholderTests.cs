using System;
using Xunit;

namespace TimelineTools.Tests
{
    public class PlaceholderTests
    {
        [Fact]
        public void StringTablePlaceholderIsGuidText()
        {
            Assert.NotEqual(A.IH.A(1), A.IH.A(2));
            new Guid(A.IH.A(7893));
        }
    }
}
