using ixnotia.Http.Helper;
using Xunit;

namespace Backend.Tests
{
    public class IxnotiaTests
    {
        [Fact]
        public void DesRoundTripWithOwnAndDefaultKey()
        {
            string enc = DESEncrypt.Encrypt("hello 数据", "k3y!");
            Assert.NotEqual("hello 数据", enc);
            Assert.Equal("hello 数据", DESEncrypt.Decrypt(enc, "k3y!"));
            Assert.Equal("abc", DESEncrypt.Decrypt(DESEncrypt.Encrypt("abc")));
        }
    }
}
