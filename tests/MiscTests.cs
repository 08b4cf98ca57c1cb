/*
 * Tests that Misc.Serialize reports its byte count through a pointer, that Misc.Deserialize
 * restores the list, and that null goes through as null.
 */
using System.Collections.Generic;
using Xunit;

namespace IXVIRO.Helper;

public class MiscTests
{
  [Fact]
  public unsafe void SerializeRoundTrips()
  {
    var list = new List<string> { "a", "b" };
    int len;
    byte[] bytes = Misc.Serialize(list, &len);
    Assert.Equal(bytes.Length, len);
    Assert.Equal(list, (List<string>) Misc.Deserialize(bytes));
  }

  [Fact]
  public unsafe void NullGivesNull()
  {
    // Starting at 1 shows that Serialize writes zero for null rather than leaving len untouched.
    int len = 1;
    Assert.Null(Misc.Serialize(null, &len));
    Assert.Equal(0, len);
    Assert.Null(Misc.Deserialize(null));
  }
}
