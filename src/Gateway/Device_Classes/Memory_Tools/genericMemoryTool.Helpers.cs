/*
 * Helpers for a memory-tool device class. The main ones build a calibration image and step
 * backward through chip/sector/block addresses. Others work out sample capacity from the memory
 * geometry and bad-block table, trim reply packets, sort integers, and estimate battery use for a
 * sampling program from current-draw tables. Most methods share the geometry fields numberOfChips,
 * numberOfSectors, numberOfBlocks and dataStartBlock, which also drive capacity and bad-block
 * counting. Several virtual members here return fixed values or do nothing, so an override
 * supplies any device-specific behaviour. calculateTotalSampleCapacity depends on the virtual
 * calculateSampleCapacity and on summarizeBadBlocks, so an override of the former changes the
 * total.
 */
namespace Gateway.Device_Classes.Memory_Tools
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;

    public partial class genericMemoryTool
    {
        /// <summary>
        /// Serialises both coefficient sets of toolPolyCal into a flash image of text fields, each
        /// ending in CR LF, and returns an empty array when toolPolyCal is null. The pressure
        /// section is padded with 0xff up to 8 pages. The temperature section follows, padded up to
        /// 3 bytes short of 16 pages, and three fixed bytes close it. For example, with a pageSize
        /// of 256 the pressure section fills 2048 bytes and the whole image is 4096 bytes, as long
        /// as neither section's text overflows its space.
        /// </summary>
        protected virtual byte[] calibrationCoefficientFileToBytes(calibrationObject calibrationObject)
        {
            // Grows as fields are appended. Its count at each stage is what the page padding below
            // is measured against.
            List<byte> imageBytes = new List<byte>();
            if (calibrationObject.toolPolyCal != null)
            {
                // The image opens with one 0xff byte; the char round-trip leaves the value 0xff.
                imageBytes.Add((byte) Convert.ToChar(0xff));
                byte[] fieldBytes = this.myTypeConversion.StringToByteArray(calibrationObject.toolPolyCal.PressureCoefficients.serialNumber);
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                // A single space (0x20) separates the serial number from the calibration date on
                // the header line, and CR LF ends that line.
                imageBytes.Add(0x20);
                // The date uses the invariant culture with the shared short-date format, so the
                // text does not change with the machine's regional settings.
                fieldBytes = this.myTypeConversion.StringToByteArray(calibrationObject.toolPolyCal.PressureCoefficients.calibrationDate.ToString(deviceResource.standardShortDateFormat, CultureInfo.InvariantCulture));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                // CT and CU are already strings and go in unchanged. The numeric fields after them
                // are formatted with englishCanadaCultureInfo so the decimal separator is fixed.
                fieldBytes = this.myTypeConversion.StringToByteArray(calibrationObject.toolPolyCal.PressureCoefficients.CT);
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(calibrationObject.toolPolyCal.PressureCoefficients.CU);
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                // The order NT, PT, MT, FTO, NP, PP, MP, FPO, then the coefficient table, then
                // span, zero, TMIN, TMAX, PMIN, PMAX must match whatever reads this image back.
                // Reordering any append shifts every later field.
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.NT, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.PT, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.MT, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.FTO, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.NP, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.PP, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.MP, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.FPO, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                // The table holds (NT + 1) * (NP + 1) values, one per line; NT = 2 and NP = 3
                // gives 12 lines. The coefficients array needs at least that many entries, or
                // indexing throws.
                double[] coefficients = calibrationObject.toolPolyCal.PressureCoefficients.coefficients;
                for (int j = 0; j < ((calibrationObject.toolPolyCal.PressureCoefficients.NT + 1) * (calibrationObject.toolPolyCal.PressureCoefficients.NP + 1)); j++)
                {
                    fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(coefficients[j], this.englishCanadaCultureInfo));
                    foreach (byte fieldByte in fieldBytes)
                    {
                        imageBytes.Add(fieldByte);
                    }
                    imageBytes.Add((byte) Convert.ToChar(13));
                    imageBytes.Add((byte) Convert.ToChar(10));
                }
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.span, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.zero, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.TMIN, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.TMAX, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.PMIN, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.PressureCoefficients.PMAX, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                // The section closes by repeating its calibration date and the serial number, each
                // on its own line.
                fieldBytes = this.myTypeConversion.StringToByteArray(calibrationObject.toolPolyCal.PressureCoefficients.calibrationDate.ToString(deviceResource.standardShortDateFormat, CultureInfo.InvariantCulture));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(calibrationObject.toolPolyCal.PressureCoefficients.serialNumber);
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                // Pads with 0xff until the image is 8 * pageSize bytes long. If the pressure text
                // is already that long or longer, nothing is added and the temperature section
                // starts right after it.
                int count = imageBytes.Count;
                for (int i = count; i < (8 * this.pageSize); i++)
                {
                    imageBytes.Add(0xff);
                }
                // The temperature header uses the pressure set's serial number together with the
                // temperature set's own calibration date.
                fieldBytes = this.myTypeConversion.StringToByteArray(calibrationObject.toolPolyCal.PressureCoefficients.serialNumber);
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add(0x20);
                fieldBytes = this.myTypeConversion.StringToByteArray(calibrationObject.toolPolyCal.TemperatureCoefficients.calibrationDate.ToString(deviceResource.standardShortDateFormat, CultureInfo.InvariantCulture));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(calibrationObject.toolPolyCal.TemperatureCoefficients.CT);
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(calibrationObject.toolPolyCal.TemperatureCoefficients.CU);
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.NT, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.PT, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.MT, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.FTO, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.NP, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.PP, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.MP, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.FPO, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                // Same table rule as the pressure section, using the temperature set's NT and NP.
                coefficients = calibrationObject.toolPolyCal.TemperatureCoefficients.coefficients;
                for (int j = 0; j < ((calibrationObject.toolPolyCal.TemperatureCoefficients.NT + 1) * (calibrationObject.toolPolyCal.TemperatureCoefficients.NP + 1)); j++)
                {
                    fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(coefficients[j], this.englishCanadaCultureInfo));
                    foreach (byte fieldByte in fieldBytes)
                    {
                        imageBytes.Add(fieldByte);
                    }
                    imageBytes.Add((byte) Convert.ToChar(13));
                    imageBytes.Add((byte) Convert.ToChar(10));
                }
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.span, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.zero, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.TMIN, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.TMAX, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.PMIN, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(Convert.ToString(calibrationObject.toolPolyCal.TemperatureCoefficients.PMAX, this.englishCanadaCultureInfo));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                fieldBytes = this.myTypeConversion.StringToByteArray(calibrationObject.toolPolyCal.TemperatureCoefficients.calibrationDate.ToString(deviceResource.standardShortDateFormat, CultureInfo.InvariantCulture));
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                // The temperature section's closing serial line is again taken from the pressure
                // coefficients.
                fieldBytes = this.myTypeConversion.StringToByteArray(calibrationObject.toolPolyCal.PressureCoefficients.serialNumber);
                foreach (byte fieldByte in fieldBytes)
                {
                    imageBytes.Add(fieldByte);
                }
                imageBytes.Add((byte) Convert.ToChar(13));
                imageBytes.Add((byte) Convert.ToChar(10));
                // Pads with 0xff until three bytes short of 16 pages, so the three trailing bytes
                // written next end the image exactly on the 16-page boundary.
                count = imageBytes.Count;
                for (int i = count; i < ((16 * this.pageSize) - 3); i++)
                {
                    imageBytes.Add(0xff);
                }
                // The last three bytes are written as they stand: 0xfc, 14, 0xff.
                imageBytes.Add(0xfc);
                imageBytes.Add(14);
                imageBytes.Add(0xff);
            }
            return imageBytes.ToArray();
        }

        /// <summary>
        /// Returns false unless both objects are non-null. When datFileCompatible is set, the
        /// dat-file comparison alone decides and the coefficient flag is not consulted. Otherwise,
        /// with coefficientFileCompatible set and both toolPolyCal present, the result is true only
        /// if the pressure and the temperature coefficient sets both match. Any other combination
        /// returns false.
        /// </summary>
        protected virtual bool compareCalibrations(calibrationObject calibrationObject1, calibrationObject calibrationObject2)
        {
            bool calibrationsMatch = false;
            if ((calibrationObject1 != null) && (calibrationObject2 != null))
            {
                if (this.datFileCompatible)
                {
                    return calibrationObject1.compareDatFiles(calibrationObject1.datFile, calibrationObject2.datFile);
                }
                if (this.coefficientFileCompatible && ((calibrationObject1.toolPolyCal != null) && (calibrationObject2.toolPolyCal != null)))
                {
                    // Pressure is compared first; a mismatch returns false right away and the
                    // temperature sets are never compared.
                    if (!calibrationObject1.compareCoefficientObjects_PT(calibrationObject1.toolPolyCal.PressureCoefficients, calibrationObject2.toolPolyCal.PressureCoefficients))
                    {
                        return calibrationsMatch;
                    }
                    if (calibrationObject1.compareCoefficientObjects_PT(calibrationObject1.toolPolyCal.TemperatureCoefficients, calibrationObject2.toolPolyCal.TemperatureCoefficients))
                    {
                        calibrationsMatch = true;
                    }
                }
            }
            return calibrationsMatch;
        }

        /// <summary>
        /// Moves the address one block back. Sector 0 of every chip counts as starting at
        /// dataStartBlock, so stepping back from (chip, 0, dataStartBlock) jumps to the last block
        /// of the previous chip's last sector. The very first data address (0, 0, dataStartBlock)
        /// is left unchanged. So is any address that fits no branch, such as a block index at or
        /// above numberOfBlocks, or a sector-0 block below dataStartBlock.
        /// </summary>
        protected virtual void getPreviousChipSectorBlock(ref int chip, ref int sector, ref int block)
        {
            if ((chip != 0) || ((sector != 0) || (block != this.dataStartBlock)))
            {
                // Example with numberOfBlocks 64 and dataStartBlock 2: (0,0,5) becomes (0,0,4),
                // (0,3,0) becomes (0,2,63), and (1,0,2) becomes (0, numberOfSectors - 1, 63).
                if (((chip == 0) && ((sector == 0) && (block > this.dataStartBlock))) && (block < this.numberOfBlocks))
                {
                    block--;
                }
                else if ((chip == 0) && ((sector > 0) && (block == 0)))
                {
                    sector--;
                    block = this.numberOfBlocks - 1;
                }
                else if ((chip == 0) && ((sector > 0) && ((block > 0) && (block < this.numberOfBlocks))))
                {
                    block--;
                }
                else if ((chip > 0) && ((sector == 0) && (block == this.dataStartBlock)))
                {
                    chip--;
                    sector = this.numberOfSectors - 1;
                    block = this.numberOfBlocks - 1;
                }
                else if ((chip > 0) && ((sector == 0) && ((block > this.dataStartBlock) && (block < this.numberOfBlocks))))
                {
                    block--;
                }
                else if ((chip > 0) && ((sector > 0) && (block == 0)))
                {
                    sector--;
                    block = this.numberOfBlocks - 1;
                }
                else if ((chip > 0) && ((sector > 0) && ((block > 0) && (block < this.numberOfBlocks))))
                {
                    block--;
                }
            }
        }

        /// <summary>
        /// Ignores the response and always marks the device settings as contiguous.
        /// </summary>
        protected virtual void setMemoryMode(byte[] response)
        {
            this.deviceSettings.IsContiguous = true;
        }

        /// <summary>
        /// Returns 0xff whatever memoryMode is passed.
        /// </summary>
        protected virtual byte lookupMemoryMode(bool memoryMode)
        {
            return 0xff;
        }

        /// <summary>
        /// Leaves all three ref values exactly as the caller passed them.
        /// </summary>
        protected virtual void parseSampleBytes(byte[] response, ref uint rawTemperature, ref uint rawPressure, ref ulong timeCount)
        {
        }

        /// <summary>
        /// Reports no address as a tool data block.
        /// </summary>
        protected virtual bool isToolDataBlock(int chip, int sector, int block)
        {
            return false;
        }

        /// <summary>
        /// Counts usable data blocks, then multiplies by totalSamplesPerBlock. Each chip gives
        /// every block of every sector except the blocks below dataStartBlock in sector 0. Every
        /// chip-set entry after the first adds one whole chip with no reserved blocks. Example: 64
        /// blocks, dataStartBlock 2, 4 sectors, 2 chips gives (62 + 192) * 2 = 508. One chip set of
        /// 3 entries adds 2 * 256 = 512, for 1020 blocks in total.
        /// </summary>
        protected virtual ulong calculateSampleCapacity()
        {
            int dataBlocks = 0;
            int extraChipBlocks = 0;
            dataBlocks = ((this.numberOfBlocks - this.dataStartBlock) + ((this.numberOfSectors - 1) * this.numberOfBlocks)) * this.numberOfChips;
            for (int i = 0; i < this.chipSetList.Count; i++)
            {
                // Starting j at 1 skips the first entry of each set, since that chip is already
                // counted through numberOfChips.
                for (int j = 1; j < this.chipSetList[i].Count; j++)
                {
                    extraChipBlocks += this.numberOfBlocks * this.numberOfSectors;
                }
            }
            dataBlocks += extraChipBlocks;
            return (Convert.ToUInt64(this.totalSamplesPerBlock) * Convert.ToUInt64(dataBlocks));
        }

        /// <summary>
        /// Subtracts the non-critical bad blocks, times totalSamplesPerBlock, from the virtual
        /// capacity. Bad blocks that fall in tool-details blocks are not subtracted. Because
        /// critical blocks are a subset of all bad blocks, the difference is never negative. With
        /// no bad-block table, the full capacity is returned.
        /// </summary>
        protected ulong calculateTotalSampleCapacity()
        {
            ulong totalBadBlocks;
            ulong criticalBadBlocks;
            this.summarizeBadBlocks(this.mainBadBlockTable, out totalBadBlocks, out criticalBadBlocks);
            return (this.calculateSampleCapacity() - ((totalBadBlocks - criticalBadBlocks) * Convert.ToUInt64(this.totalSamplesPerBlock)));
        }

        /// <summary>
        /// In redundant mode the stored capacity is divided by memoryCapacityDivider_Backup using
        /// integer division, so 1001 samples with a divider of 2 gives 500. Otherwise the stored
        /// value is returned unchanged.
        /// </summary>
        public virtual ulong getSampleCapacity(bool redundantMode)
        {
            if (redundantMode)
            {
                return (this.sampleCapacity / ((ulong)((long)this.memoryCapacityDivider_Backup)));
            }
            return this.sampleCapacity;
        }

        /// <summary>
        /// Walks every chip, sector and block and maps each one through getBadBlockTableIndex into
        /// the flat table. It counts the true entries and, among those, the ones isToolDetailsBlock
        /// marks as critical. A null table returns both counts as zero. The table must cover every
        /// index the mapping produces.
        /// </summary>
        public void summarizeBadBlocks(bool[] badBlockTable, out ulong totalBadBlocks, out ulong criticalBadBlocks)
        {
            int badBlockTableIndex = 0;
            totalBadBlocks = 0L;
            criticalBadBlocks = 0L;
            if (badBlockTable == null)
            {
                return;
            }
            for (int i = 0; i < this.numberOfChips; i++)
            {
                for (int j = 0; j < this.numberOfSectors; j++)
                {
                    for (int k = 0; k < this.numberOfBlocks; k++)
                    {
                        badBlockTableIndex = this.getBadBlockTableIndex(i, j, k);
                        if (badBlockTable[badBlockTableIndex])
                        {
                            totalBadBlocks += 1L;
                            if (this.isToolDetailsBlock(i, j, k))
                            {
                                criticalBadBlocks += 1L;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compares elapsed local time with the expiry period in fractional days. An age exactly
        /// equal to calibrationExpirationDays still counts as valid. With a limit of 365, an age of
        /// 365.5 days sets the expired flag.
        /// </summary>
        protected void updateCalibrationExpiryStatus()
        {
            TimeSpan span = DateTime.Now - this.calibrationInfo.calibrationDate;
            if (span.TotalDays <= this.calibrationExpirationDays)
            {
                this.calibrationExpired = false;
            }
            else
            {
                this.calibrationExpired = true;
            }
        }

        /// <summary>
        /// The counter overload only sets a status message when formatRepliesFlag_Counter is off.
        /// It never touches the success or failure counters.
        /// </summary>
        protected virtual void processFormatFlashResponse(byte[] bytePacket, ref int formatSuccessCounter, ref int formatFailCounter, ref string statusMessage)
        {
            if (!this.formatRepliesFlag_Counter)
            {
                statusMessage = "This Device does not support format responses";
            }
        }

        /// <summary>
        /// The boolean overload follows the same pattern using formatRepliesFlag_Boolean.
        /// operationComplete and operationSuccess are left as passed.
        /// </summary>
        protected virtual void processFormatFlashResponse(byte[] bytePacket, ref bool operationComplete, ref bool operationSuccess, ref string statusMessage)
        {
            if (!this.formatRepliesFlag_Boolean)
            {
                statusMessage = "This Device does not support format responses";
            }
        }

        /// <summary>
        /// Always reports a failed RTC test and leaves statusMessage unchanged.
        /// </summary>
        protected virtual bool processDiagnostic_RTCTest(byte[] bytePacket, ref string statusMessage)
        {
            return false;
        }

        /// <summary>
        /// Copies every byte except the last, so a 10-byte packet yields 9. An empty packet gives a
        /// negative array length, which array creation rejects with OverflowException.
        /// </summary>
        protected virtual byte[] parseReadBlock(byte[] bytePacket)
        {
            byte[] buffer = new byte[bytePacket.Length - 1];
            for (int i = 0; i < (bytePacket.Length - 1); i++)
            {
                buffer[i] = bytePacket[i];
            }
            return buffer;
        }

        /// <summary>
        /// Drops the first four bytes and the last byte. A 12-byte packet yields bytes 4 through
        /// 10, seven in all. Packets shorter than five bytes produce a negative array length.
        /// </summary>
        protected virtual byte[] parseReadLine(byte[] bytePacket)
        {
            byte[] buffer = new byte[bytePacket.Length - 5];
            for (int i = 4; i < (bytePacket.Length - 1); i++)
            {
                buffer[i - 4] = bytePacket[i];
            }
            return buffer;
        }

        /// <summary>
        /// Uses the same trimming as parseReadLine: skip four leading bytes, drop the last byte,
        /// keeping Length - 5 bytes.
        /// </summary>
        protected virtual byte[] parseReadEEPROMByte(byte[] bytePacket)
        {
            byte[] buffer = new byte[bytePacket.Length - 5];
            for (int i = 4; i < (bytePacket.Length - 1); i++)
            {
                buffer[i - 4] = bytePacket[i];
            }
            return buffer;
        }

        /// <summary>
        /// Uses the same trimming as parseReadBlock: everything except the final byte.
        /// </summary>
        protected virtual byte[] parseReadEntireEEPROM(byte[] bytePacket)
        {
            byte[] buffer = new byte[bytePacket.Length - 1];
            for (int i = 0; i < (bytePacket.Length - 1); i++)
            {
                buffer[i] = bytePacket[i];
            }
            return buffer;
        }

        /// <summary>
        /// Skips four leading bytes and drops the last byte, the same as the line and EEPROM-byte
        /// readers.
        /// </summary>
        protected virtual byte[] parseGetSample(byte[] bytePacket)
        {
            byte[] buffer = new byte[bytePacket.Length - 5];
            for (int i = 4; i < (bytePacket.Length - 1); i++)
            {
                buffer[i - 4] = bytePacket[i];
            }
            return buffer;
        }

        /// <summary>
        /// Does nothing; no voltage values are computed or changed for any job index.
        /// </summary>
        protected virtual void calculateVoltages(int jobIndex)
        {
        }

        /// <summary>
        /// Clears the acknowledgement and initial-RTC flags and empties globalTempList, putting the
        /// exchange state back to its starting values.
        /// </summary>
        public void resetCommunicationStates()
        {
            this.ackState = false;
            this.initialRTCResponseRecieved = false;
            this.globalTempList.Clear();
        }

        /// <summary>
        /// Concatenates the inner lists from startIndex onward, ignoring earlier ones, and then
        /// sorts the result ascending with duplicates kept. Example: [[9],[3,1],[2]] with
        /// startIndex 1 gives [1,2,3]. A startIndex at or past the end returns an empty list.
        /// </summary>
        protected List<int> combineAndSortIntegerLists(List<List<int>> myList, int startIndex)
        {
            List<int> listToSort = new List<int>();
            for (int i = startIndex; i < myList.Count; i++)
            {
                foreach (int value in myList[i])
                {
                    listToSort.Add(value);
                }
            }
            this.sortIntegerList(listToSort);
            return listToSort;
        }

        /// <summary>
        /// Returns false at the first byte that differs from emptyValue. The end index is clamped
        /// to block.Length - 1, so the block's final byte is never compared. Example: a 10-byte
        /// block, start 6 and length 4 checks only indices 6, 7 and 8. An empty range returns true.
        /// </summary>
        protected bool isEmptySample(byte[] block, byte emptyValue, int startIndex, int sampleLength)
        {
            bool isEmpty = true;
            int endIndex = startIndex + sampleLength;
            if (endIndex > (block.Length - 1))
            {
                endIndex = block.Length - 1;
            }
            for (int i = startIndex; i < endIndex; i++)
            {
                if (block[i] != emptyValue)
                {
                    return false;
                }
            }
            return isEmpty;
        }

        /// <summary>
        /// Bubble sort, ascending, in place. Each outer pass carries the largest remaining value to
        /// lastIndex, so comparisons grow quadratically with the count. The same list instance is
        /// returned, so callers can ignore the return value.
        /// </summary>
        protected List<int> sortIntegerList(List<int> listToSort)
        {
            int lastIndex;
            int index;
            int swap;
            int count = listToSort.Count;
            for (lastIndex = count - 1; lastIndex >= 0; lastIndex--)
            {
                for (index = 1; index <= lastIndex; index++)
                {
                    if (listToSort[index - 1] > listToSort[index])
                    {
                        swap = listToSort[index - 1];
                        listToSort[index - 1] = listToSort[index];
                        listToSort[index] = swap;
                    }
                }
            }
            return listToSort;
        }

        /// <summary>
        /// Maps pressure to a threshold by band: up to 6000 gives 0.5, above 6000 up to 10000 gives
        /// 2.0, and anything higher gives 3.0. 8000 yields 2.0. A NaN pressure fails both
        /// comparisons and also yields 3.0.
        /// </summary>
        public double calculateDeviceThresholdValue(double pressure)
        {
            double thresholdValue = 0.0;
            if (pressure <= 6000.0)
            {
                return 0.5;
            }
            if ((6000.0 < pressure) && (pressure <= 10000.0))
            {
                return 2.0;
            }
            thresholdValue = 3.0;
            return thresholdValue;
        }

        /// <summary>
        /// Replaces currentDrawFilesList with a new ArrayList holding one instance of each of the
        /// seven current-draw file types, always in this order.
        /// </summary>
        protected void loadCurrentDrawFiles()
        {
            this.currentDrawFilesList = new ArrayList();
            Quartz200CurrentDrawFile file = new Quartz200CurrentDrawFile();
            this.currentDrawFilesList.Add(file);
            HadesCurrentDrawFile file2 = new HadesCurrentDrawFile();
            this.currentDrawFilesList.Add(file2);
            CustomPulseCurrentDrawFile file3 = new CustomPulseCurrentDrawFile();
            this.currentDrawFilesList.Add(file3);
            HalfInchCurrentDrawFile file4 = new HalfInchCurrentDrawFile();
            this.currentDrawFilesList.Add(file4);
            Laf6CurrentDrawFile file5 = new Laf6CurrentDrawFile();
            this.currentDrawFilesList.Add(file5);
            Laf8CurrentDrawFile file6 = new Laf8CurrentDrawFile();
            this.currentDrawFilesList.Add(file6);
            Hades2CurrentDrawFile file7 = new Hades2CurrentDrawFile();
            this.currentDrawFilesList.Add(file7);
        }

        /// <summary>
        /// Rounds the temperature with Math.Round's default to-even rule, so 24.5 becomes 24 and
        /// 25.5 becomes 26. It then looks for an exact entry in TemperatureArray and returns the
        /// sampling current at the same index, rounded to six decimals. With no matching entry it
        /// returns 0.0. TemperatureArray and CurrentDrawSamplingArray must line up by index.
        /// </summary>
        private double getSamplingPowerDraw(genericCurrentDrawFile myCurrentDrawFile, double jobTemperature)
        {
            double currentDraw = 0.0;
            jobTemperature = Math.Round(jobTemperature);
            for (int i = 0; i < myCurrentDrawFile.TemperatureArray.Count; i++)
            {
                if (jobTemperature == myCurrentDrawFile.TemperatureArray[i])
                {
                    currentDraw = Math.Round(myCurrentDrawFile.CurrentDrawSamplingArray[i], 6);
                    break;
                }
            }
            return currentDraw;
        }

        /// <summary>
        /// Same lookup as the sampling version, but reads CurrentDrawSleepingArray at the matching
        /// temperature index. It also returns 0.0 when the temperature is not in the table.
        /// </summary>
        private double getSleepingPowerDraw(genericCurrentDrawFile myCurrentDrawFile, double jobTemperature)
        {
            double currentDraw = 0.0;
            jobTemperature = Math.Round(jobTemperature);
            for (int i = 0; i < myCurrentDrawFile.TemperatureArray.Count; i++)
            {
                if (jobTemperature == myCurrentDrawFile.TemperatureArray[i])
                {
                    currentDraw = Math.Round(myCurrentDrawFile.CurrentDrawSleepingArray[i], 6);
                    break;
                }
            }
            return currentDraw;
        }

        /// <summary>
        /// Sums the charge used by each duration-triggered step and writes the total, together with
        /// the percentage of batteryCapacity left. A job temperature above MaxTemperature shows an
        /// error and leaves both ref values untouched. Any exception is swallowed, and because the
        /// ref values are only written after the loop, an exception inside it also leaves them
        /// unchanged.
        /// </summary>
        public virtual void calculateBatteryUsage(genericCurrentDrawFile myCurrentDrawFile, List<programStep> programList, double jobTemperature, double batteryCapacity, ref double batteryUsage, ref double batteryRemaining)
        {
            try
            {
                if (jobTemperature <= myCurrentDrawFile.MaxTemperature)
                {
                    double sampleOnSeconds;
                    double stepSeconds = 1.0;
                    double percentRemaining = 0.0;
                    double totalUsage = 0.0;
                    double sampleIntervalSeconds = 0.0;
                    double samplingCurrent = 0.0;
                    double sleepingCurrent = 0.0;
                    double sleepSeconds = 0.0;
                    double chargePerSample = 0.0;
                    double sampleCount = 0.0;
                    double stepCharge = 0.0;
                    double stepChargeMilliampHours = 0.0;
                    double stepChargeAmpHours = 0.0;
                    double capacity = 0.0;
                    programStep step = null;
                    programStep.SchedulerTrigger trigger = null;
                    // The loop stops one short of the end, so the last program step is never
                    // included in the estimate.
                    for (int i = 0; i < (programList.Count - 1); i++)
                    {
                        step = programList[i];
                        if (step.triggerList.Count <= 0)
                        {
                            continue;
                        }
                        // Only the first trigger is checked. A step counts only when that trigger
                        // is a duration, and its exitThreshold is then used as the step length in
                        // seconds.
                        trigger = step.searchTrigger(0);
                        if (trigger.type != (int)triggerTypes.Duration)
                        {
                            continue;
                        }
                        // Chooses the awake time per sample from the rate band: 5 s and up uses
                        // SampleDuration[3], 2 to 5 uses [2], 1 to 2 uses [1], and below 1 uses
                        // [0]. In each band the awake time is the smaller of the rate and that
                        // limit. So a 10 s rate with SampleDuration[3] = 2 stays awake 2 s.
                        if ((step.sampleRate >= 5.0) && (step.sampleRate < myCurrentDrawFile.SampleDuration[3]))
                        {
                            sampleOnSeconds = step.sampleRate;
                        }
                        else if ((step.sampleRate >= 5.0) && (step.sampleRate >= myCurrentDrawFile.SampleDuration[3]))
                        {
                            sampleOnSeconds = myCurrentDrawFile.SampleDuration[3];
                        }
                        else if ((step.sampleRate >= 2.0) && (step.sampleRate < 5.0) && (step.sampleRate < myCurrentDrawFile.SampleDuration[2]))
                        {
                            sampleOnSeconds = step.sampleRate;
                        }
                        else if ((step.sampleRate >= 2.0) && (step.sampleRate < 5.0) && (step.sampleRate >= myCurrentDrawFile.SampleDuration[2]))
                        {
                            sampleOnSeconds = myCurrentDrawFile.SampleDuration[2];
                        }
                        else if ((step.sampleRate >= 1.0) && (step.sampleRate < 2.0) && (step.sampleRate < myCurrentDrawFile.SampleDuration[1]))
                        {
                            sampleOnSeconds = step.sampleRate;
                        }
                        else if ((step.sampleRate >= 1.0) && (step.sampleRate < 2.0) && (step.sampleRate >= myCurrentDrawFile.SampleDuration[1]))
                        {
                            sampleOnSeconds = myCurrentDrawFile.SampleDuration[1];
                        }
                        else if (step.sampleRate < myCurrentDrawFile.SampleDuration[0])
                        {
                            sampleOnSeconds = step.sampleRate;
                        }
                        else
                        {
                            sampleOnSeconds = myCurrentDrawFile.SampleDuration[0];
                        }
                        stepSeconds = trigger.exitThreshold;
                        sampleIntervalSeconds = step.sampleRate;
                        // A rate of zero or less shows an invalid-rate error and stops the loop.
                        // Usage summed from earlier steps is still written out afterwards.
                        if (sampleIntervalSeconds > 0.0)
                        {
                            samplingCurrent = this.getSamplingPowerDraw(myCurrentDrawFile, jobTemperature);
                            sleepingCurrent = this.getSleepingPowerDraw(myCurrentDrawFile, jobTemperature);
                            // Example: a 10 s interval with 2 s awake, sampling current 20 and
                            // sleeping current 0.1 gives 40 + 0.8 = 40.8 per sample. A 3600 s step
                            // has 360 samples, so 14688. Dividing by 3600 gives 4.08, and dividing
                            // by 1000 gives 0.00408 added to the total.
                            sleepSeconds = sampleIntervalSeconds - sampleOnSeconds;
                            chargePerSample = (sampleOnSeconds * samplingCurrent) + (sleepSeconds * sleepingCurrent);
                            sampleCount = stepSeconds / sampleIntervalSeconds;
                            stepCharge = sampleCount * chargePerSample;
                            stepChargeMilliampHours = stepCharge / 3600.0;
                            stepChargeAmpHours = stepChargeMilliampHours / 1000.0;
                            totalUsage += stepChargeAmpHours;
                            continue;
                        }
                        this.setMessageBoxMessageText(Gateway.languageResource.str_InvalidSampleRate, messageBoxMessageIndex.showError);
                        break;
                    }
                    // The remaining figure is 100 minus usage as a percentage of capacity, so
                    // 0.00408 against a capacity of 1.0 leaves 99.592. A capacity of zero yields
                    // an infinite or NaN result rather than an exception.
                    batteryUsage = totalUsage;
                    capacity = batteryCapacity;
                    percentRemaining = 100.0 - ((totalUsage / capacity) * 100.0);
                    batteryRemaining = percentRemaining;
                }
                else
                {
                    // An over-temperature job only shows this error message; no usage figures are
                    // calculated.
                    this.setMessageBoxMessageText(Gateway.languageResource.str_exceededToolTemperature, messageBoxMessageIndex.showError);
                }
            }
            catch
            {
            }
        }
    }
}
