using System.Text;
using Xunit;

namespace Gateway.Tests
{
    public class ChecksumTests
    {
        private static readonly byte[] check = Encoding.ASCII.GetBytes("123456789");

        [Fact]
        public void XorChecksumFillsTheLastByte()
        {
            // The format flash command of the 0x37 tools: 37^08^03^00^A8^55 = C1.
            byte[] packet = new checksum().appendXORchecksum(new byte[] { 0xFF, 0xFF, 0x37, 0x08, 0x03, 0x00, 0xA8, 0x55, 0x00 }, 2);

            Assert.Equal(0xC1, packet[8]);
            Assert.True(new checksum().checkXOR(new byte[] { 0x37, 0x08, 0x03, 0x00, 0xA8, 0x55, 0xC1 }));
            Assert.False(new checksum().checkXOR(new byte[] { 0x37, 0x08, 0x03, 0x00, 0xA8, 0x55, 0xC0 }));
        }

        [Fact]
        public void Crc16ModbusOfCheckStringIs4B37()
        {
            // Two slots for the CRC at the end, filled low byte first.
            byte[] packet = new byte[check.Length + 2];
            check.CopyTo(packet, 0);

            new checksum().appendCRC16_Modbus(packet, 0);

            Assert.Equal(0x37, packet[9]);
            Assert.Equal(0x4B, packet[10]);
            Assert.True(new checksum().checkCRC16_Modbus(packet));
            packet[0] ^= 1;
            Assert.False(new checksum().checkCRC16_Modbus(packet));
        }

        [Fact]
        public void CrcXModemOfCheckStringIs31C3()
        {
            Assert.Equal(0x31C3, new checksum().computeCRC_XModem(check, 0, 0));

            // Trailing bytes are left out, as a stored block leaves out its CRC copies.
            byte[] packet = new byte[check.Length + 2];
            check.CopyTo(packet, 0);
            packet[9] = 0x31;
            packet[10] = 0xC3;
            Assert.Equal(0x31C3, new checksum().computeCRC_XModem(packet, 0, 2));
            Assert.True(new checksum().checkCRC16_XModem(packet));
        }
    }
}
