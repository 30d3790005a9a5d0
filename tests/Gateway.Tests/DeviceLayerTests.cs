using System.Collections.Generic;
using System.Text;
using Gateway.Device_Classes.Memory_Tools;
using Xunit;

namespace Gateway.Tests
{
    // The tool classes are built as batteryCalculatorForm builds them (no serial port); the probes
    // only open up the protected packet builders and parsers to the tests.
    internal class hadesProbe : HadesTool
    {
        // Device 208 with model 20: one sector of 256 blocks per chip.
        public hadesProbe() : base(208, 20, 0, 0, 0, 0, 0) { }
        public byte[] readBlock(int chip, int sector, int block) { int r, m; return _readBlockCommand(chip, sector, block, out r, out m); }
        public byte[] program() { return programToBytes(); }
        public void parse(byte[] programBlock) { parseProgram(programBlock); }
        public byte[] deviceInformation() { return deviceInformationToBytes(false); }
        public void parseInfo(byte[] block) { parseDeviceInformation(block); }
        public void header(byte[] line, ref bool keepLooking, int block) { parseJobHeader(line, ref keepLooking, 0, 0, block); }
        public List<sample> samples(byte[] block, job myJob) { return parseJobBlock(block, ref myJob, null, null); }
        public byte[] badBlocks(bool[] table) { return badBlockTableToBytes(table); }
        public bool[] parseBadBlocks(byte[] block) { return parseBadBlockTable(block); }
        public byte[] image(calibrationObject calibrations) { return calibrationsToBytes(calibrations); }
        public bool read(byte[] calibrationBlock) { return parseCalibrations(calibrationBlock); }
        public ulong liveTime(byte[] reply) { uint t = 0, p = 0; ulong time = 0; parseSampleBytes(reply, ref t, ref p, ref time); return time; }
    }

    internal class hades2Probe : Hades2Tool
    {
        public hades2Probe() : base(212, 20, 0, 0, 0, 0, 0) { }
        public byte[] readEEPROMByte(int address) { int r, m; return _readEEPROMByteCommand(address, out r, out m); }
        public byte[] program() { return programToBytes(); }
        public void parse(byte[] eeprom) { parseProgram(eeprom); }
    }

    internal class qm200Probe : QM200Tool
    {
        public qm200Probe() : base(178, 22, 0, 0, 0, 0, 0) { }
        public byte[] readBlock(int chip, int sector, int block) { int r, m; return _readBlockCommand(chip, sector, block, out r, out m); }
        public byte[] image(calibrationObject calibrations) { return calibrationsToBytes(calibrations); }
        public bool read(byte[] calibrationBlock) { return parseCalibrations(calibrationBlock); }
    }

    internal class sagaProbe : SagaTool
    {
        public sagaProbe() : base(0, 0, 0, 0, 0, 0, 0) { }
        public byte[] readBlock(int block) { int r, m; return _readBlockCommand(0, 0, block, out r, out m); }
        public int module(byte[] response) { return parseEPCResponse(response).module; }
        public byte[] payload(byte[] response) { return parseEPCResponse(response).payload; }
    }

    internal class ladiesProbe : LadiesTool
    {
        public ladiesProbe() : base(0, 0, 0, 0, 0, 0, 0) { }
        public byte[] readBlock(int chip, int block) { int r, m; return _readBlockCommand(chip, 0, block, out r, out m); }
        public byte[] payload(byte[] response) { return parseLadiesResponse(response).payload; }
    }

    internal class tableProbe : genericCurrentDrawFile
    {
        public tableProbe(string text) { ReadFile(Encoding.ASCII.GetBytes(text)); equalizeArrayListSize(); }
    }

    public class DeviceLayerTests
    {
        private static byte[] slice(byte[] packet, int from, int count)
        {
            byte[] part = new byte[count];
            System.Array.Copy(packet, from, part, 0, count);
            return part;
        }

        private static byte xor(byte[] packet, int from)
        {
            byte sum = 0;
            for (int i = from; i < packet.Length - 1; i++) sum ^= packet[i];
            return sum;
        }

        private static programStep step(double sampleRate, double seconds)
        {
            programStep s = new programStep();
            s.sampleRate = sampleRate;
            s.triggerList.Add(new programStep.SchedulerTrigger(0, seconds, 0));
            return s;
        }

        [Fact]
        public void HadesReadBlockAddressesChipsOneAfterAnother()
        {
            // chip 1 follows the single sector of chip 0: (1 * 256 + 2) * 8192 = 0x204000
            byte[] packet = new hadesProbe().readBlock(1, 0, 2);
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x37, 0x40, 0x07, 0x00, 0x00, 0x20, 0x40, 0x00, 0xA8, 0x55 }, slice(packet, 0, 12));
            Assert.Equal(xor(packet, 2), packet[12]);
        }

        [Fact]
        public void QM200ReadBlockAddressesChipsOneAfterAnother()
        {
            // model 22: two sectors per chip, so chip 1 starts at sector 2: (2 * 256 + 3) * 8192 = 0x406000
            byte[] packet = new qm200Probe().readBlock(1, 0, 3);
            Assert.Equal(new byte[] { 0x37, 0x40, 0x07, 0x00, 0x00, 0x40, 0x60, 0x00 }, slice(packet, 2, 8));
            Assert.Equal(xor(packet, 2), packet[12]);
        }

        [Fact]
        public void SagaReadBlockIsAnEpcFlashReadAndItsReplyParses()
        {
            byte[] packet = new sagaProbe().readBlock(3);
            Assert.Equal(Encoding.ASCII.GetBytes(":EPC"), slice(packet, 0, 4));
            // chip 1, address 3 * 8192, 8192 bytes
            Assert.Equal(new byte[] { 0x01, 0x00, 0x00, 0x60, 0x00, 0x20, 0x00 }, slice(packet, 12, 7));

            byte[] reply = { 0x00, 0x0D, 0x00, 0x01, 0x20, 0x04, 0x00, 0x08, 0x00, 0x00, 0xAA, 0xBB, 0xCC, 0x12, 0x34 };
            Assert.Equal(8196, new sagaProbe().module(reply));
            Assert.Equal(new byte[] { 0xAA, 0xBB, 0xCC }, new sagaProbe().payload(reply));
        }

        [Fact]
        public void LadiesReadBlockSendsChipAndBlockAsOneAddressAndItsReplyParses()
        {
            // wire chip 1 (chip index 0 + 1) in the top nibble, block 5 from bit 8, low byte first
            byte[] packet = new ladiesProbe().readBlock(0, 5);
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x37, 0x07, 0x07, 0x00 }, slice(packet, 0, 6));
            Assert.Equal(new byte[] { 0x00, 0x05, 0x00, 0x10 }, slice(packet, 7, 4));
            Assert.Equal(13, packet.Length);

            byte[] reply = { 0x07, 0x00, 0x05, 0x01, 0x00, 0xAA, 0xBB, 0x12, 0x34 };
            Assert.Equal(new byte[] { 0xAA, 0xBB }, new ladiesProbe().payload(reply));
        }

        [Fact]
        public void HadesProgramBlockParsesBackIntoTheSameSteps()
        {
            hadesProbe tool = new hadesProbe();
            tool.deviceSettings.programSteps = new List<programStep> { step(1, 360), step(10, 720), step(60, 0) };
            tool.deviceSettings.jobNumber = "J42";

            hadesProbe reader = new hadesProbe();
            byte[] block = tool.program();
            reader.parse(block);

            Assert.Equal(3, reader.deviceSettings.programSteps.Count);
            Assert.Equal(360, reader.deviceSettings.programSteps[0].triggerList[0].exitThreshold, 6);
            Assert.Equal(720, reader.deviceSettings.programSteps[1].triggerList[0].exitThreshold, 6);
            Assert.Equal(10, reader.deviceSettings.programSteps[1].sampleRate, 6);
            Assert.Equal(360UL, reader.deviceSettings.programSteps[0].totalSamples);
            Assert.Equal("J42", reader.deviceSettings.jobNumber);
            // Writing the same settings again (a second Write Program) sends the same block.
            Assert.Equal(block, tool.program());
        }

        [Fact]
        public void Hades2ProgramLivesInTheEepromAndParsesBack()
        {
            hades2Probe tool = new hades2Probe();
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x37, 0xBB, 0x05, 0x00, 0x03, 0x08, 0xA8, 0x55 }, slice(tool.readEEPROMByte(0x308), 0, 10));

            tool.deviceSettings.programSteps = new List<programStep> { step(2, 600), step(30, 3600), step(60, 0) };
            tool.deviceSettings.IsRedundant = true;
            tool.deviceSettings.ticketNumber = "T7";
            byte[] eeprom = tool.program();
            Assert.Equal(1024, eeprom.Length);

            hades2Probe reader = new hades2Probe();
            reader.parse(eeprom);
            Assert.Equal(3, reader.deviceSettings.programSteps.Count);
            Assert.Equal(3600, reader.deviceSettings.programSteps[1].triggerList[0].exitThreshold, 6);
            Assert.Equal(120UL, reader.deviceSettings.programSteps[1].totalSamples);
            Assert.True(reader.deviceSettings.IsRedundant);
            Assert.Equal("T7", reader.deviceSettings.ticketNumber);
        }

        [Fact]
        public void DeviceInformationBlockParsesBack()
        {
            hadesProbe tool = new hadesProbe();
            tool.deviceInfo.serialNumber = "QM12345";
            tool.deviceInfo.pressureRating = "10000";
            hadesProbe reader = new hadesProbe();
            reader.parseInfo(tool.deviceInformation());
            Assert.Equal("QM12345", reader.deviceInfo.serialNumber);
            Assert.Equal("10000", reader.deviceInfo.pressureRating);
        }

        [Fact]
        public void JobHeadersSplitMemoryIntoJobs()
        {
            hadesProbe tool = new hadesProbe();
            byte[] header = new byte[64], data = new byte[64], erased = new byte[64];
            for (int i = 0; i < 64; i++) { erased[i] = 0xFF; data[i] = 0x11; header[i] = 0x22; }
            header[0] = 0x37; header[5] = header[6] = header[7] = 0xFF;
            bool keepLooking = true;
            tool.header(header, ref keepLooking, 8);
            tool.header(data, ref keepLooking, 9);
            tool.header(erased, ref keepLooking, 10);

            Assert.False(keepLooking);
            job only = Assert.Single(tool.JobList);
            Assert.Equal(8, only.startBlock);
            Assert.Equal(9, only.endBlock);
            Assert.Equal(2, only.totalBlocks);
        }

        [Fact]
        public void HadesJobBlockParsesIntoSamples()
        {
            byte[] block = new byte[8192];
            for (int i = 0; i < block.Length; i++) block[i] = 0xFF;
            // time 200 ticks (2 s at 100 ticks per second), pressure 0x123456, temperature 0x0A0B0C
            byte[] first = { 0x00, 0xC8, 0x12, 0x34, 0x56, 0x0A, 0x0B, 0x0C };
            first.CopyTo(block, 8);
            job myJob = new job();
            List<sample> samples = new hadesProbe().samples(block, myJob);

            sample s = Assert.Single(samples);
            Assert.Equal(2.0, s.timeStamp_Seconds, 6);
            Assert.Equal(0x123456u, s.rawPressure);
            Assert.Equal(0x0A0B0Cu, s.rawTemperature);
            Assert.Equal(1, myJob.sampleCounter);
        }

        [Fact]
        public void SmoothingWeighsEachMeasuredSampleByItsDistanceFromTheCentre()
        {
            // One 81 psi spike in a flat series spreads as the weights 1, 2, ... 9, ... 1.
            List<sample> samples = new List<sample>();
            for (int i = 0; i < 41; i++)
            {
                sample s = new sample(0);
                s.realPressure = i == 20 ? 81 : 0;
                samples.Add(s);
            }
            new hadesProbe().smoothData(ref samples, 1e9);
            for (int k = -8; k <= 8; k++)
            {
                Assert.Equal(9 - System.Math.Abs(k), samples[20 + k].realPressure, 9);
            }
        }

        [Fact]
        public void BadBlockTableWrittenAndReadKeepsEachBlock()
        {
            hadesProbe tool = new hadesProbe();
            bool[] table = new bool[2 * 256];
            table[tool.getBadBlockTableIndex(0, 0, 9)] = true;
            table[tool.getBadBlockTableIndex(0, 0, 200)] = true;
            bool[] back = tool.parseBadBlocks(tool.badBlocks(table));
            Assert.True(back[9]);
            Assert.True(back[200]);
            Assert.False(back[10]);
            Assert.Equal(256 + 9, tool.getBadBlockTableIndex(1, 0, 9));
        }

        [Fact]
        public void SampleCapacityCountsDataBlocksOfBothChips()
        {
            // (256 blocks - 8 tool blocks) * 2 chips * 1023 samples; redundant mode keeps half
            hadesProbe tool = new hadesProbe();
            Assert.Equal(248UL * 2 * 1023, tool.getSampleCapacity(false));
            Assert.Equal(248UL * 1023, tool.getSampleCapacity(true));
        }

        [Fact]
        public void BatteryUsageComesFromTheCurrentDrawTable()
        {
            // Samples last 2 s at every rate; at 25 degC sampling draws 20 mA and sleeping 0.1 mA.
            tableProbe table = new tableProbe("Test\nDate\nTime:2\nSleep:2\nSample:2\nTransmit:2\n\nT\tSampling\tSleeping\n25\t20\t0.1\n50\t30\t0.2\n");
            double usage = 0, remaining = 0;
            new hadesProbe().calculateBatteryUsage(table, new List<programStep> { step(10, 3600), step(10, 0) }, 25, 1, ref usage, ref remaining);
            // (2 * 20 + 8 * 0.1) mA s per sample * 360 samples / 3600 / 1000 = 0.00408 Ah
            Assert.Equal(0.00408, usage, 8);
            Assert.Equal(100 - 0.408, remaining, 6);

            // A value that does not parse keeps its place, so the rows after it keep their own draws: at 75 degC 40 mA and 0.3 mA.
            tableProbe flawed = new tableProbe("Test\nDate\nTime:2\nSleep:2\nSample:2\nTransmit:2\n\nT\tSampling\tSleeping\n25\t20\t0.1\n50\tx\t0.2\n75\t40\t0.3\n");
            new hadesProbe().calculateBatteryUsage(flawed, new List<programStep> { step(10, 3600), step(10, 0) }, 75, 1, ref usage, ref remaining);
            Assert.Equal(0.00824, usage, 8);
        }

        [Fact]
        public void HadesLiveSampleTimeCountFollowsTheSamplingMode()
        {
            // Time count 1000 in the reply's bytes 8, 7, 6, 9: 1/100 s ticks in fast mode, 2 s ticks in slow mode.
            byte[] reply = { 0x60, 0, 0, 0x40, 0, 0, 0, 0x03, 0xE8, 0 };
            hadesProbe tool = new hadesProbe();
            tool.setTimeSetting(0);
            Assert.Equal(10UL, tool.liveTime(reply));
            tool.setTimeSetting(1);
            Assert.Equal(2000UL, tool.liveTime(reply));
        }
    }
}
