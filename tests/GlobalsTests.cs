/*
 * Checks the Globals helpers with values worked out by hand. The pack checksum adds the name's
 * character codes, the thousandths of each weight and some small counts, modulo 65536. The image
 * checksums add hex characters or pixel colour values, and an RFID tag number becomes six hex
 * digits.
 */
using System.Drawing;
using PriroZa.COM;
using Xunit;

namespace PriroZa.Tests
{
    public class GlobalsTests
    {
        [Fact]
        public void PackChecksumAddsNameGramsDelayAndImagesModulo65536()
        {
            // 'A' + 'B' + 1250 + 1500 + 100 + 10 + 5 + 3 + 1 + 2 + 3
            Assert.Equal(65 + 66 + 1250 + 1500 + 100 + 10 + 5 + 3 + 1 + 2 + 3, Globals.CheckSumPackConvert("AB", 1.25m, 1.5m, 0.1m, 0.01m, 0.005m, 3, 1, 2, 3));
            // Eight Z's give 720 and each 65 gives 65000, so the sum is 130720, which is 65184
            // modulo 65536.
            Assert.Equal((90 * 8 + 65000 * 2) % 65536, Globals.CheckSumPackConvert("ZZZZZZZZ", 65m, 65m, 0, 0, 0, 0, 0, 0, 0));
        }

        [Fact]
        public void ImageChecksumsOverHexTextAndOverPixels()
        {
            string hex = Globals.toGraderHex(new byte[] { 0x0F, 0xA0 });
            Assert.Equal("0FA0", hex);
            Assert.Equal('0' + 'F' + 'A' + '0', Globals.calculateImageChecksum(hex.ToCharArray()));
            Shed.Ui(() =>
            {
                using (Bitmap bmp = new Bitmap(2, 1))
                {
                    bmp.SetPixel(0, 0, Color.FromArgb(1, 2, 3));
                    bmp.SetPixel(1, 0, Color.FromArgb(10, 20, 30));
                    // The colour channels add up to 1+2+3+10+20+30, which is 66.
                    Assert.Equal(66, Globals.CheckSumImage(bmp));
                }
            });
        }

        [Fact]
        public void RfidTagNumberBecomesItsLowest24BitsInHex()
        {
            Assert.Equal("12D687", Globals.getRFIDHex(1234567));
            // Only the lowest 24 bits are kept, so the leading 1 of 0x1ABCDEF is dropped.
            Assert.Equal("ABCDEF", Globals.getRFIDHex(0x1ABCDEF));
            // Short values are padded with zeros to six digits.
            Assert.Equal("00000A", Globals.getRFIDHex(10));
        }
    }
}
