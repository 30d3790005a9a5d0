using System;

namespace Gateway
{
    /// <summary>
    /// Packet checksums used by the tool classes. Every packet is built with its checksum slot
    /// already in place at the end, so the append methods fill that slot and return the same
    /// array: one byte for XOR, two bytes for the CRCs.
    /// </summary>
    public class checksum
    {
        /// <summary>
        /// XOR of every byte from startIndex up to the byte before the last, written into the last
        /// byte. Commands pass 2 so the 0xFF 0xFF lead bytes are left out.
        /// </summary>
        public byte[] appendXORchecksum(byte[] packet, int startIndex)
        {
            byte sum = 0;

            for (int i = startIndex; i < packet.Length - 1; i++)
            {
                sum ^= packet[i];
            }

            packet[packet.Length - 1] = sum;

            return packet;
        }

        /// <summary>
        /// True when the last byte equals the XOR of all the bytes before it. Replies are checked
        /// from their 0x37 start byte, the lead bytes already stripped.
        /// </summary>
        public bool checkXOR(byte[] packet)
        {
            if (packet == null || packet.Length < 2)
            {
                return false;
            }

            byte sum = 0;

            for (int i = 0; i < packet.Length - 1; i++)
            {
                sum ^= packet[i];
            }

            return sum == packet[packet.Length - 1];
        }

        /// <summary>
        /// CRC-16/MODBUS (polynomial 0xA001 reflected, initial 0xFFFF) over data[start] to
        /// data[end - 1].
        /// </summary>
        private UInt16 computeCRC16_Modbus(byte[] data, int start, int end)
        {
            UInt16 crc = 0xFFFF;

            for (int i = start; i < end; i++)
            {
                crc ^= data[i];

                for (int bit = 0; bit < 8; bit++)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc = (UInt16)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc = (UInt16)(crc >> 1);
                    }
                }
            }

            return crc;
        }

        /// <summary>
        /// Modbus CRC over packet[startIndex] up to the two last bytes, written into those two
        /// bytes low byte first, as Modbus sends it. EPC commands pass 4 to leave out the preamble.
        /// </summary>
        public byte[] appendCRC16_Modbus(byte[] packet, int startIndex)
        {
            UInt16 crc = computeCRC16_Modbus(packet, startIndex, packet.Length - 2);

            packet[packet.Length - 2] = (byte)(crc & 0xFF);
            packet[packet.Length - 1] = (byte)(crc >> 8);

            return packet;
        }

        /// <summary>
        /// True when the last two bytes, low byte first, hold the Modbus CRC of the bytes before
        /// them. EPC replies are checked without their preamble.
        /// </summary>
        public bool checkCRC16_Modbus(byte[] packet)
        {
            if (packet == null || packet.Length < 3)
            {
                return false;
            }

            UInt16 crc = computeCRC16_Modbus(packet, 0, packet.Length - 2);

            return packet[packet.Length - 2] == (byte)(crc & 0xFF) && packet[packet.Length - 1] == (byte)(crc >> 8);
        }

        /// <summary>
        /// CRC-16/XMODEM (polynomial 0x1021, initial 0) over data from startIndex, leaving out the
        /// last bytesToSkipAtEnd bytes (a stored block passes 6 to leave out its three CRC copies).
        /// </summary>
        public UInt16 computeCRC_XModem(byte[] data, int startIndex, int bytesToSkipAtEnd)
        {
            UInt16 crc = 0;

            for (int i = startIndex; i < data.Length - bytesToSkipAtEnd; i++)
            {
                crc ^= (UInt16)(data[i] << 8);

                for (int bit = 0; bit < 8; bit++)
                {
                    if ((crc & 0x8000) != 0)
                    {
                        crc = (UInt16)((crc << 1) ^ 0x1021);
                    }
                    else
                    {
                        crc = (UInt16)(crc << 1);
                    }
                }
            }

            return crc;
        }

        /// <summary>
        /// True when the last two bytes, high byte first (CRC16High, CRC16Low in the reply parser),
        /// hold the XModem CRC of the bytes before them. LaDIES replies are checked without their
        /// preamble.
        /// </summary>
        public bool checkCRC16_XModem(byte[] packet)
        {
            if (packet == null || packet.Length < 3)
            {
                return false;
            }

            UInt16 crc = computeCRC_XModem(packet, 0, 2);

            return packet[packet.Length - 2] == (byte)(crc >> 8) && packet[packet.Length - 1] == (byte)(crc & 0xFF);
        }
    }
}
