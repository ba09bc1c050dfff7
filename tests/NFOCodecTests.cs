using System.IO;
using System.Linq;
using Xunit;

namespace Aldario.Common.NFOCodec.Tests
{
    public class NFOCodecTests
    {
        [Fact]
        public void CodecAddsCyclingKeyBytesModulo256AndDecodeTakesThemOff()
        {
            Assert.Equal("\u0001BD", NFOCode.Codec("\u00ffAB", "\u0002\u0001", true));
            Assert.Equal("\u00ffAB", NFODecode.Combivis5Decode("\u0001BD", "\u0002\u0001"));
        }

        [Fact]
        public void ContentIs1024BytesEndingInChecksumOfTheFirst1022()
        {
            var content = NFOCode.CreateNfoFileContent("Kim Cheolsu", "key");

            Assert.Equal(1024, content.Length);
            Assert.Equal(content.Take(1022).Sum(b => b) & 0xffff, (content[1022] << 8) | content[1023]);
        }

        [Fact]
        public void DecodeNfoReadsTheNameBackAndGivesEmptyForAMissingFile()
        {
            var path = Path.GetTempFileName();
            try
            {
                NFOCode.CreateNfoFile("Lee Sunsin", "SECRET_KEY_PLACEHOLDER", path);

                Assert.Equal("Lee Sunsin", NFODecode.DecodeNfo(path));
                Assert.Equal(string.Empty, NFODecode.DecodeNfo(path + ".missing"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
