/*
 * Erases device memory blocks while keeping the other blocks that share their erase chunk, and
 * reads tool data and job headers from the device over a COM port. To erase within a chunk of
 * eraseBlockChunk blocks, the code first reads every other block of the chunk into BackupLine
 * lists. It then sends one erase command and calls _restoreBlocks to write the non-blank lines
 * back. The tool-data reads share one pattern: read the same block through the first chip of each
 * chip set, judge each copy valid or not, parse the first valid copy, and, when validating, set
 * the primary, backup and mirrored flags. Most methods take channelOpen: when it is false they
 * open the port and close it on every exit, and they pass true to their helpers so the port is
 * reused. Decoded results land in shared fields such as jobList, totalJobBlocks and the OK flags,
 * while return values only report success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace Gateway.Device_Classes.Memory_Tools
{
    public partial class genericMemoryTool
    {
        # region Erase Functions

        /// <summary>
        /// Erases the chunk holding one block and restores the chunk's other blocks. Unless
        /// forceErase is set, the block is read first, and if every byte is 0xFF nothing is erased
        /// and the result is true. When eraseBlockChunk is above 1, each other block of the chunk
        /// is read into BackupLine entries before the erase. The target block gets all-0xFF blank
        /// placeholder lines so that line positions stay aligned for _restoreBlocks. A failed port
        /// open, a failed read or a failed erase command gives false.
        /// </summary>
        protected bool _eraseBlock_Single(int comPortNumber, int chip, int sector, int block, bool forceErase, bool channelOpen)
        {
            bool returned = false;
            // Rounds block down to the first block of its chunk; for example, block 13 with
            // eraseBlockChunk 4 gives (13 / 4) * 4 = 12, so the backup covers blocks 12 to 15.
            int startEraseBlock = (block / eraseBlockChunk) * eraseBlockChunk;
            byte[] block_Data = null;
            bool blockContainsData = false;
            // Running line number across all blocks of the chunk, never reset per block, so the
            // second block's first line gets index blockSize / lineSize.
            int backupLineIndex = 0;
            BackupLine backupLine = new BackupLine();
            List<BackupLine> restoreLines = new List<BackupLine>();
            bool channelReady = false;

            // Progress is counted in chunk blocks: one step per block handled in the backup loop
            // and one more after the erase command.
            float erasePercent = (float)eraseBlockChunk;
            float erasePercentIndex = 0;

            // A port the caller already holds is reused and left open; otherwise it is opened here
            // and must be closed on every return path below.
            if (channelOpen)
            {
                channelReady = true;
            }
            else
            {
                channelReady = openComPort(comPortNumber, true);
            }

            // If the port cannot be opened, nothing is read or erased and the result stays false.
            if (channelReady)
            {
                if (!forceErase)
                {
                    if (_readBlock(comPortNumber, chip, sector, block, ref block_Data, true))
                    {
                        // One byte other than 0xFF marks the block as holding data; an all-0xFF
                        // block is taken as already erased, and the scan stops at the first such
                        // byte.
                        for (int i = 0; i < block_Data.Length; i++)
                        {
                            if (block_Data[i] != 0xFF)
                            {
                                blockContainsData = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Closes only a port this call opened, so a caller that passed channelOpen
                        // keeps its connection.
                        if (!channelOpen)
                        {
                            closeComPort();
                        }

                        return false;
                    }
                }
                else
                {
                    // forceErase skips the blank check and erases whatever the block holds.
                    blockContainsData = true;
                }

                if (blockContainsData)
                {
                    // With eraseBlockChunk of 1 there are no neighbours to keep, so restoreLines
                    // stays empty and _restoreBlocks later loops zero times and returns true.
                    if (eraseBlockChunk > 1)
                    {
                        restoreLines = new List<BackupLine>();
                        updateProgressBar(0);

                        for (int block_Index = startEraseBlock; block_Index < (startEraseBlock + eraseBlockChunk); block_Index++)
                        {
                            // The block being erased is not read; its lines are filled with 0xFF
                            // and flagged blank, so _restoreBlocks skips them while each block
                            // still contributes the same number of lines.
                            if (block_Index == block)
                            {
                                backupLine = new BackupLine();
                                backupLine.byteList = new byte[lineSize];
                                backupLine.lineIndex = 0;

                                // Splits blockSize bytes into lines of lineSize. A new BackupLine
                                // starts at every multiple of lineSize and the previous one is
                                // queued, except at byte 0 where the pre-made line is simply
                                // replaced. For example, blockSize 2048 and lineSize 512 give four
                                // lines.
                                for (int byteFakeIndex = 0; byteFakeIndex < blockSize; byteFakeIndex++)
                                {
                                    if (byteFakeIndex % lineSize == 0)
                                    {
                                        if (byteFakeIndex > 0)
                                        {
                                            restoreLines.Add(backupLine);
                                        }

                                        backupLine = new BackupLine();
                                        backupLine.byteList = new byte[lineSize];
                                        backupLine.lineIndex = backupLineIndex;

                                        backupLineIndex++;

                                        backupLine.blankLine = true;

                                        backupLine.byteList[(byteFakeIndex % lineSize)] = 0xFF;
                                    }
                                    else
                                    {
                                        backupLine.byteList[(byteFakeIndex % lineSize)] = 0xFF;
                                    }
                                }

                                // Queues the block's last line, which the loop leaves pending
                                // because no later multiple of lineSize pushes it.
                                restoreLines.Add(backupLine);
                            }
                            else
                            {
                                // Neighbouring blocks are read so their content can be written
                                // back once the chunk has been erased.
                                if (_readBlock(comPortNumber, chip, sector, block_Index, ref block_Data, true))
                                {
                                    backupLine = new BackupLine();
                                    backupLine.byteList = new byte[lineSize];
                                    backupLine.lineIndex = 0;

                                    for (int byteRealIndex = 0; byteRealIndex < blockSize; byteRealIndex++)
                                    {
                                        if (byteRealIndex % lineSize == 0)
                                        {
                                            if (byteRealIndex > 0)
                                            {
                                                restoreLines.Add(backupLine);
                                            }

                                            backupLine = new BackupLine();
                                            backupLine.byteList = new byte[lineSize];
                                            backupLine.lineIndex = backupLineIndex;

                                            backupLineIndex++;

                                            // A line starts blank and becomes non-blank as soon as
                                            // any of its bytes differs from 0xFF.
                                            backupLine.blankLine = true;

                                            // If the read returned fewer than blockSize bytes, the
                                            // missing tail is padded with 0xFF so each line still
                                            // has lineSize bytes.
                                            if (byteRealIndex < block_Data.Length)
                                            {
                                                if (block_Data[byteRealIndex] != 0xFF)
                                                {
                                                    backupLine.blankLine = false;
                                                }
                                                backupLine.byteList[byteRealIndex % lineSize] = block_Data[byteRealIndex];
                                            }
                                            else
                                            {
                                                backupLine.byteList[byteRealIndex % lineSize] = 0xFF;
                                            }
                                        }
                                        else
                                        {
                                            if (byteRealIndex < block_Data.Length)
                                            {
                                                if (block_Data[byteRealIndex] != 0xFF)
                                                {
                                                    backupLine.blankLine = false;
                                                }
                                                backupLine.byteList[byteRealIndex % lineSize] = block_Data[byteRealIndex];
                                            }
                                            else
                                            {
                                                backupLine.byteList[byteRealIndex % lineSize] = 0xFF;
                                            }
                                        }
                                    }

                                    restoreLines.Add(backupLine);

                                }
                                else
                                {
                                    // A failed backup read aborts before any erase command is
                                    // sent, so the chunk on the device is left as it was.
                                    updateProgressBar(0);

                                    if (!channelOpen)
                                    {
                                        closeComPort();
                                    }

                                    return false;
                                }
                            }


                            erasePercentIndex++;
                            // Percent is blocks handled over eraseBlockChunk; for example, 2 of 4
                            // blocks give (2 / 4) * 100 = 50.
                            updateProgressBar(Convert.ToInt16((erasePercentIndex / erasePercent) * 100));
                        }
                    }

                    // The erase command names the target block, while the backup above covers
                    // every block of the chunk around it.
                    if (!_sendData(comPortNumber, _eraseSectorCommand(chip, sector, block, out responseTypeEnumeration, out bytesToExpect), "Erase Block", responseWaitTime, 0, maxMessageRetries, true))
                    {
                        updateProgressBar(0);

                        if (!channelOpen)
                        {
                            closeComPort();
                        }

                        return false; 
                    }


                    // Counts the erase command as one more progress step after the per-block
                    // backup steps.
                    erasePercentIndex++;
                    updateProgressBar(Convert.ToInt16((erasePercentIndex / erasePercent) * 100));

                    // Only the target block is listed as erased, so _restoreBlocks writes back
                    // every other block of the chunk.
                    int[] erasedBlocks = new int[] { block };

                    // restoreLines runs block by block from startEraseBlock, which is the order
                    // _restoreBlocks uses to map each line back to a block, page and line.
                    returned = _restoreBlocks(comPortNumber, chip, sector, erasedBlocks, mainBadBlockTable, restoreLines, true);

                    // The progress bar is cleared once the restore has run, whether or not it
                    // succeeded.
                    updateProgressBar(0);
                }
                else
                {
                    // The block is already blank and the erase was not forced, so the call
                    // succeeds without touching the device.
                    returned = true;
                }

                // Reached on both the blank-block path and the erase path; the early returns above
                // close the port themselves.
                if (!channelOpen)
                {
                    closeComPort();
                }
            }

            return returned;
        }

        /// <summary>
        /// Erases several blocks in the chunk that holds the lowest of them, backing up and
        /// restoring the chunk's unselected blocks. Unlike _eraseBlock_Single, there is no blank
        /// check, and the erase command is sent for the chunk's first block. Backup, erase, restore
        /// and failure handling otherwise follow the same order as _eraseBlock_Single.
        /// </summary>
        protected bool _eraseBlock_Selected(int comPortNumber, int chip, int sector, int[] blocks, bool channelOpen)
        {
            bool returned = true;
            // Starts at int.MaxValue so that the first entry of blocks always becomes the running
            // minimum.
            int startEraseBlock = int.MaxValue;
            byte[] block_Data = null;
            int backupLineIndex = 0;
            BackupLine backupLine = new BackupLine();
            List<BackupLine> restoreLines = new List<BackupLine>();
            bool channelReady = false;

            float erasePercent = (float)eraseBlockChunk;
            float erasePercentIndex = 0;

            if (channelOpen)
            {
                channelReady = true;
            }
            else
            {
                channelReady = openComPort(comPortNumber, true);
            }

            if (channelReady)
            {
                // Finds the lowest selected block, which decides which chunk is backed up and
                // erased.
                for (int i = 0; i < blocks.Length; i++)
                {
                    if (blocks[i] < startEraseBlock)
                    {
                        startEraseBlock = blocks[i];
                    }
                }

                // Aligns the lowest selected block to its chunk start; for example, blocks {9, 10}
                // with eraseBlockChunk 8 give 8, so blocks 8 to 15 are covered.
                startEraseBlock = (startEraseBlock / eraseBlockChunk) * eraseBlockChunk;

                // With a chunk of one block there is nothing else to keep, so the backup is
                // skipped and restoreLines stays empty.
                if (eraseBlockChunk > 1)
                {
                    restoreLines = new List<BackupLine>();
                    updateProgressBar(0);

                    for (int block_Index = startEraseBlock; block_Index < (startEraseBlock + eraseBlockChunk); block_Index++)
                    {
                        // Selected blocks get blank 0xFF placeholder lines, and unselected blocks
                        // of the chunk are read so they can be restored.
                        if (blocks.Contains(block_Index))
                        {
                            backupLine = new BackupLine();
                            backupLine.byteList = new byte[lineSize];

                            backupLine.lineIndex = 0;

                            for (int byteFakeIndex = 0; byteFakeIndex < blockSize; byteFakeIndex++)
                            {
                                if (byteFakeIndex % lineSize == 0)
                                {
                                    if (byteFakeIndex > 0)
                                    {
                                        restoreLines.Add(backupLine);
                                    }

                                    backupLine = new BackupLine();
                                    backupLine.byteList = new byte[lineSize];
                                    backupLine.lineIndex = backupLineIndex;

                                    backupLineIndex++;

                                    backupLine.blankLine = true;

                                    backupLine.byteList[(byteFakeIndex % lineSize)] = 0xFF;
                                }
                                else
                                {
                                    backupLine.byteList[(byteFakeIndex % lineSize)] = 0xFF;
                                }
                            }

                            restoreLines.Add(backupLine);
                        }
                        else
                        {
                            // A failed read aborts before the erase command is sent, leaving the
                            // chunk unchanged.
                            if (_readBlock(comPortNumber, chip, sector, block_Index, ref block_Data, true))
                            {
                                backupLine = new BackupLine();
                                backupLine.byteList = new byte[lineSize];
                                backupLine.lineIndex = 0;

                                for (int byteRealIndex = 0; byteRealIndex < blockSize; byteRealIndex++)
                                {
                                    if (byteRealIndex % lineSize == 0)
                                    {
                                        if (byteRealIndex > 0)
                                        {
                                            restoreLines.Add(backupLine);
                                        }

                                        backupLine = new BackupLine();
                                        backupLine.byteList = new byte[lineSize];
                                        backupLine.lineIndex = backupLineIndex;

                                        backupLineIndex++;

                                        backupLine.blankLine = true;

                                        if (byteRealIndex < block_Data.Length)
                                        {
                                            if (block_Data[byteRealIndex] != 0xFF)
                                            {
                                                backupLine.blankLine = false;
                                            }
                                            backupLine.byteList[byteRealIndex % lineSize] = block_Data[byteRealIndex];
                                        }
                                        else
                                        {
                                            backupLine.byteList[byteRealIndex % lineSize] = 0xFF;
                                        }
                                    }
                                    else
                                    {
                                        if (byteRealIndex < block_Data.Length)
                                        {
                                            if (block_Data[byteRealIndex] != 0xFF)
                                            {
                                                backupLine.blankLine = false;
                                            }
                                            backupLine.byteList[byteRealIndex % lineSize] = block_Data[byteRealIndex];
                                        }
                                        else
                                        {
                                            backupLine.byteList[byteRealIndex % lineSize] = 0xFF;
                                        }
                                    }
                                }

                                restoreLines.Add(backupLine);

                            }
                            else
                            {
                                updateProgressBar(0);

                                if (!channelOpen)
                                {
                                    closeComPort();
                                }

                                return false;
                            }
                        }


                        erasePercentIndex++;
                        updateProgressBar(Convert.ToInt16((erasePercentIndex / erasePercent) * 100));
                    }
                }

                // The erase is addressed to startEraseBlock, the chunk's first block, rather than
                // to any one selected block.
                if (!_sendData(comPortNumber, _eraseSectorCommand(chip, sector, startEraseBlock, out responseTypeEnumeration, out bytesToExpect), "Erase Block", responseWaitTime, 0, maxMessageRetries, true))
                {
                    updateProgressBar(0);

                    if (!channelOpen)
                    {
                        closeComPort();
                    }

                    return false;
                }


                erasePercentIndex++;
                updateProgressBar(Convert.ToInt16((erasePercentIndex / erasePercent) * 100));

                // Passing the whole selection makes _restoreBlocks skip every selected block and
                // write back only the rest of the chunk.
                returned = _restoreBlocks(comPortNumber, chip, sector, blocks, mainBadBlockTable, restoreLines, true);

                updateProgressBar(0);

                if (!channelOpen)
                {
                    closeComPort();
                }
            }

            return returned;
        }

        /// <summary>
        /// Sends one erase command for block, with no backup and no restore, so other data in its
        /// erase chunk is not preserved by this method. Returns false when the erase command fails.
        /// </summary>
        protected bool _eraseBlock_Chunk(int comPortNumber, int chip, int sector, int block, bool channelOpen)
        {
            bool returned = true;
            bool channelReady = false;

            if (channelOpen)
            {
                channelReady = true;
            }
            else
            {
                channelReady = openComPort(comPortNumber, true);
            }

            if (channelReady)
            {
                if (!_sendData(comPortNumber, _eraseSectorCommand(chip, sector, block, out responseTypeEnumeration, out bytesToExpect), "Erase Block", responseWaitTime, 0, maxMessageRetries, true))
                {
                    returned = false;
                }

                if (!channelOpen)
                {
                    closeComPort();
                }
            }

            return returned;
        }

        /// <summary>
        /// Writes backup lines one at a time into the chunk that holds the lowest erased block, in
        /// the order the erase methods built them. Lines in erasedBlocks, lines in blocks marked
        /// bad and blank lines are skipped. A failed write stops the restore, resets the progress
        /// bar and returns false; lines already written stay written.
        /// </summary>
        protected bool _restoreBlocks(int comPortNumber, int chip, int sector, int[] erasedBlocks, bool[] badBlockTable, List<BackupLine> backupLines, bool channelOpen)
        {
            BackupLine backupLine;
            int blockRestoreIndex = 0;
            int pageRestoreIndex = 0;
            int lineRestoreIndex = 0;
            bool channelReady = false;
            int badBlockTableIndex = -1;
            int startErasedBlock = int.MaxValue;

            bool returned = true;

            // Progress is measured per backup line; on success the bar is left at its final value,
            // and the erase callers reset it.
            float erasePercent = (float)backupLines.Count;
            float erasePercentIndex = 0;

            if (channelOpen)
            {
                channelReady = true;
            }
            else
            {
                channelReady = openComPort(comPortNumber, true);
            }

            if (channelReady)
            {
                // A null table is replaced with the one from makeFakeBadBlockTable, so the lookup
                // below always has an array to index.
                if (badBlockTable == null)
                {
                    badBlockTable = makeFakeBadBlockTable();
                }

                for (int i = 0; i < erasedBlocks.Length; i++)
                {
                    if (erasedBlocks[i] < startErasedBlock)
                    {
                        startErasedBlock = erasedBlocks[i];
                    }
                }

                for (int i = 0; i < backupLines.Count; i++)
                {
                    blockRestoreIndex = (((startErasedBlock / eraseBlockChunk) * eraseBlockChunk) + ((i / (numberOfPages * numberOfLines)) % numberOfBlocks));
                    pageRestoreIndex = (i / numberOfLines) % numberOfPages;
                    lineRestoreIndex = i % numberOfLines;

                    backupLine = backupLines[i];

                    // Erased blocks hold only placeholder lines, so nothing is written to them
                    // here.
                    if (!erasedBlocks.Contains(blockRestoreIndex))
                    {
                        // Bad blocks are looked up through getBadBlockTableIndex and skipped, so
                        // no write is attempted on them.
                        badBlockTableIndex = getBadBlockTableIndex(chip, sector, blockRestoreIndex);

                        if (!badBlockTable[badBlockTableIndex])
                        {
                            // Blank lines are all 0xFF, which the erase methods treat as empty, so
                            // no write is sent for them.
                            if (!backupLine.blankLine)
                            {
                                if (!_writeLine(comPortNumber, chip, sector, blockRestoreIndex, pageRestoreIndex, lineRestoreIndex, backupLine.byteList, false, true))
                                {
                                    // Closes the port only if this call opened it, then aborts the
                                    // rest of the restore.
                                    if (!channelOpen)
                                    {
                                        closeComPort();
                                    }

                                    updateProgressBar(0);

                                    return false;
                                }
                            }
                        }
                    }


                    erasePercentIndex++;
                    updateProgressBar(Convert.ToInt16((erasePercentIndex / erasePercent) * 100));
                }

                if (!channelOpen)
                {
                    closeComPort();
                }
            }

            return returned;
        }

        # endregion

        # region Read Functions

        /// <summary>
        /// Sends the version request and decodes the reply from globalRecieveBuffer: byte 4 is the
        /// device ID, byte 5 the model, and bytes 6 and 7 the firmware date. This method does not
        /// open the port itself; channelOpen is passed straight to _sendData. If the send fails or
        /// the reply is shorter than 8 bytes, it returns false and leaves the ref arguments
        /// unchanged.
        /// </summary>
        protected virtual bool _readVersionInformation(int comPortNumber, ref int deviceID, ref int model, ref int firmwareDateEncoding, ref DateTime firmwareDate, bool channelOpen)
        {           
            bool returned = false;

            if (_sendData(comPortNumber, _versionInformationCommand(out responseTypeEnumeration, out bytesToExpect), "Read Version Information", responseWaitTime, 0, maxMessageRetries, channelOpen))
            {
                // Bytes 4 to 7 are read, so the reply must hold at least 8 bytes.
                if (globalRecieveBuffer.Length >= 8)
                {
                    deviceID = globalRecieveBuffer[4];
                    model = globalRecieveBuffer[5];
                    // Bytes 6 and 7 fill the low two positions of a four-byte value whose upper
                    // two bytes are zero, so the count ranges from 0 to 65535.
                    firmwareDateEncoding = Convert.ToInt32(myTypeConversion.assembleFourByteUInt(0, 0, globalRecieveBuffer[6], globalRecieveBuffer[7]));
                    // The count is a number of days added to the fixed base date in this line; an
                    // encoding of 0 gives the base date itself.
                    firmwareDate = (new DateTime(1899, 12, 30)).AddDays(firmwareDateEncoding);
                   
                    // Logs the decoded values through setDebugText, followed by an empty entry.
                    setDebugText("Device ID: " + (Convert.ToString(deviceID)));
                    setDebugText("Model Number: " + (Convert.ToString(model)));
                    setDebugText("Firmware Date: " + firmwareDate.ToString(deviceResource.standardShortDateFormat));
                    setDebugText("");

                    returned = true;
                }
            }

            return returned;
        }

        /// <summary>
        /// Decodes the reply the same way as the protected overload, but the response wait time and
        /// retry count come from the parameters. These shadow the fields of the same names, so the
        /// caller sets the timing for this one request.
        /// </summary>
        private bool _readVersionInformation(int comPortNumber, ref int deviceID, ref int model, ref int firmwareDateEncoding, ref DateTime firmwareDate, double responseWaitTime, int maxMessageRetries, bool channelOpen)
        {
            bool returned = false;

            if (_sendData(comPortNumber, _versionInformationCommand(out responseTypeEnumeration, out bytesToExpect), "Read Version Information", responseWaitTime, 0, maxMessageRetries, channelOpen))
            {
                if (globalRecieveBuffer.Length >= 8)
                {
                    deviceID = globalRecieveBuffer[4];
                    model = globalRecieveBuffer[5];
                    firmwareDateEncoding = Convert.ToInt32(myTypeConversion.assembleFourByteUInt(0, 0, globalRecieveBuffer[6], globalRecieveBuffer[7]));
                    firmwareDate = (new DateTime(1899, 12, 30)).AddDays(firmwareDateEncoding);
                   
                    setDebugText("Device ID: " + (Convert.ToString(deviceID)));
                    setDebugText("Model Number: " + (Convert.ToString(model)));
                    setDebugText("Firmware Date: " + firmwareDate.ToString(deviceResource.standardShortDateFormat));
                    setDebugText("");

                    returned = true;
                }
            }

            return returned;
        }

        /// <summary>
        /// Reads the bad block table through the first chip of each non-empty chip set and parses
        /// the first copy whose first byte is 0x88. If badBlockTableFlag is off, nothing is read,
        /// the result is true and badBlockTable is null. Otherwise the result is true only when at
        /// least one read was made and none failed, since a failed read sets false and stops the
        /// scan. badBlockTable stays null if no copy is valid.
        /// </summary>
        protected virtual bool _readBadBlockTable(int comPortNumber, out bool[] badBlockTable, bool validate, bool channelOpen)
        {
            bool returned = false;
            bool channelReady = false;

            List<byte[]> badBlockTableCandidates = new List<byte[]>();
            List<bool> badBlockTableCandidatesValidity = new List<bool>();
            byte[] candidate = null;

            // Assigned up front because it is an out parameter; it stays null unless a valid copy
            // is found.
            badBlockTable = null;

            if (badBlockTableFlag)
            {
                if (channelOpen)
                {
                    channelReady = true;
                }
                else
                {
                    channelReady = openComPort(comPortNumber, true);
                }

                if (channelReady)
                {
                    bool candidateValidity;

                    // One copy is read per chip set; the first set's copy is treated as the
                    // primary and the others as backups by the validation below.
                    for (int i = 0; i < chipSetList.Count; i++)
                    {
                        // Empty chip sets are skipped, and each set is read only through its first
                        // chip.
                        if (chipSetList[i].Count > 0)
                        {
                            if (_readBlock(comPortNumber, chipSetList[i][0], toolDataSector, badBlockTable_BlockAddress, ref candidate, true))
                            {
                                returned = true;

                                if (candidate != null)
                                {
                                    if (candidate.Length > 0)
                                    {
                                        // A copy counts as valid only when it starts with the
                                        // marker byte 0x88.
                                        if (candidate[0] == 0x88)
                                        {
                                            candidateValidity = true;
                                        }
                                        else
                                        {
                                            candidateValidity = false;
                                        }
                                    }
                                    else
                                    {
                                        candidateValidity = false;
                                    }
                                }
                                else 
                                {
                                    candidateValidity = false;
                                }

                                // Invalid copies are kept as well, so the validation flags and the
                                // mirror comparison see every copy that was read.
                                badBlockTableCandidates.Add(candidate);
                                badBlockTableCandidatesValidity.Add(candidateValidity);

                                // Without validation the scan ends at the first valid copy; with
                                // validation every set is read. The non-short-circuit & evaluates
                                // both sides, which changes nothing for these bools.
                                if ((!validate) & candidateValidity)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                returned = false;
                                break;
                            }
                        }
                    }

                    // The first valid copy in chip-set order is parsed, so the primary is
                    // preferred whenever it is valid.
                    for (int i = 0; i < badBlockTableCandidatesValidity.Count; i++)
                    {
                        if (badBlockTableCandidatesValidity[i])
                        {
                            badBlockTable = parseBadBlockTable(badBlockTableCandidates[i]);
                            break;
                        }
                    }

                    if (validate)
                    {
                        // With a single copy only the primary flag is set, and
                        // badBlockTableBackupOK keeps its earlier value.
                        if (badBlockTableCandidatesValidity.Count == 1)
                        {
                            badBlockTablePrimaryOK = badBlockTableCandidatesValidity[0];
                        }
                        else if (badBlockTableCandidatesValidity.Count > 1)
                        {
                            // The backup is OK only if every copy after the first is valid; for
                            // example, validity [true, false, true] gives primary true and backup
                            // false.
                            bool tempBackup = true;

                            badBlockTablePrimaryOK = badBlockTableCandidatesValidity[0];

                            for (int i = 1; i < badBlockTableCandidatesValidity.Count; i++)
                            {
                                tempBackup = tempBackup && badBlockTableCandidatesValidity[i];
                            }

                            badBlockTableBackupOK = tempBackup;
                        }

                        // The mirrored flag comes from comparing all copies read, valid or not.
                        badBlockTableMirrored = myCommonUtils.compareListElements(badBlockTableCandidates);
                    }

                    if (!channelOpen)
                    {
                        closeComPort();
                    }
                }
            }
            else
            {
                // When badBlockTableFlag is off, having no table counts as success.
                returned = true;
            }

            return returned;
        }

        /// <summary>
        /// Reads the device information block with the same candidate scheme as _readBadBlockTable,
        /// but with no feature flag, so the block is read whenever the port is ready. A copy is
        /// valid when it has more than 10 bytes and isEmptySample, given 0 and 11, does not report
        /// it as all 0xFF. The first valid copy goes to parseDeviceInformation, and validate sets
        /// the deviceInformationBlock flags.
        /// </summary>
        protected virtual bool _readDeviceInformation(int comPortNumber, bool validate, bool channelOpen)
        {
            bool returned = false;
            bool channelReady = false;

            List<byte[]> infoCandidates = new List<byte[]>();
            List<bool> candidatesValidity = new List<bool>();
            byte[] candidate = null;

            if (channelOpen)
            {
                channelReady = true;
            }
            else
            {
                channelReady = openComPort(comPortNumber, true);
            }

            if (channelReady)
            {
                bool candidateValidity;

                for (int i = 0; i < chipSetList.Count; i++)
                {
                    if (chipSetList[i].Count > 0)
                    {
                        if (_readBlock(comPortNumber, chipSetList[i][0], toolDataSector, deviceInfo_BlockAddress, ref candidate, true))
                        {
                            returned = true;

                            if (candidate != null)
                            {
                                // Requires at least 11 bytes before isEmptySample is asked about
                                // the sample given by 0 and 11.
                                if (candidate.Length > 10)
                                {
                                    if (isEmptySample(candidate, 0xFF, 0, 11))
                                    {
                                        candidateValidity = false;
                                    }
                                    else
                                    {
                                        candidateValidity = true;
                                    }
                                }
                                else
                                {
                                    candidateValidity = false;
                                }
                            }
                            else
                            {
                                candidateValidity = false;
                            }

                            infoCandidates.Add(candidate);
                            candidatesValidity.Add(candidateValidity);

                            if ((!validate) & candidateValidity)
                            {
                                break;
                            }
                        }
                        else
                        {
                            returned = false;
                            break;
                        }
                    }
                }

                for (int i = 0; i < candidatesValidity.Count; i++)
                {
                    if (candidatesValidity[i])
                    {
                        parseDeviceInformation(infoCandidates[i]);
                        break;
                    }
                }

                if (validate)
                {
                    if (candidatesValidity.Count == 1)
                    {
                        deviceInformationBlockPrimaryOK = candidatesValidity[0];
                    }
                    else if (candidatesValidity.Count > 1)
                    {
                        bool tempBackup = true;

                        deviceInformationBlockPrimaryOK = candidatesValidity[0];

                        for (int i = 1; i < candidatesValidity.Count; i++)
                        {
                            tempBackup = tempBackup && candidatesValidity[i];
                        }

                        deviceInformationBlockBackupOK = tempBackup;
                    }

                    deviceInformationBlockMirrored = myCommonUtils.compareListElements(infoCandidates);
                }

                if (!channelOpen)
                {
                    closeComPort();
                }
            }

            return returned;
        }

        protected virtual bool _readDeviceSerialNumber(int comPortNumber, bool validate, bool channelOpen)
        {
            bool returned = false;
            bool channelReady = false;

            List<byte[]> infoCandidates = new List<byte[]>();
            List<bool> candidatesValidity = new List<bool>();
            byte[] candidate = null;

            if (channelOpen)
            {
                channelReady = true;
            }
            else
            {
                channelReady = openComPort(comPortNumber, true);
            }

            if (channelReady)
            {
                bool candidateValidity;

                for (int i = 0; i < chipSetList.Count; i++)
                {
                    if (chipSetList[i].Count > 0)
                    {
                        if (_readLine(comPortNumber, chipSetList[i][0], toolDataSector, deviceInfo_BlockAddress, 0, 0, ref candidate, true))
                        {
                            returned = true;

                            if (candidate != null)
                            {
                                if (candidate.Length > 10)
                                {
                                    if (isEmptySample(candidate, 0xFF, 0, 11))
                                    {
                                        candidateValidity = false;
                                    }
                                    else
                                    {
                                        candidateValidity = true;
                                    }
                                }
                                else
                                {
                                    candidateValidity = false;
                                }
                            }
                            else
                            {
                                candidateValidity = false;
                            }

                            infoCandidates.Add(candidate);
                            candidatesValidity.Add(candidateValidity);

                            if ((!validate) & candidateValidity)
                            {
                                break;
                            }
                        }
                        else
                        {
                            returned = false;
                            break;
                        }
                    }
                }

                for (int i = 0; i < candidatesValidity.Count; i++)
                {
                    if (candidatesValidity[i])
                    {
                        // Only the serial number is updated from this line; other deviceInfo
                        // fields are left as they are.
                        deviceInfo.serialNumber = parseDeviceSerialNumber(infoCandidates[i]);
                        break;
                    }
                }

                if (validate)
                {
                    if (candidatesValidity.Count == 1)
                    {
                        deviceInformationBlockPrimaryOK = candidatesValidity[0];
                    }
                    else if (candidatesValidity.Count > 1)
                    {
                        bool tempBackup = true;

                        deviceInformationBlockPrimaryOK = candidatesValidity[0];

                        for (int i = 1; i < candidatesValidity.Count; i++)
                        {
                            tempBackup = tempBackup && candidatesValidity[i];
                        }

                        deviceInformationBlockBackupOK = tempBackup;
                    }

                    deviceInformationBlockMirrored = myCommonUtils.compareListElements(infoCandidates);
                }

                if (!channelOpen)
                {
                    closeComPort();
                }
            }

            return returned;
        }

        /// <summary>
        /// Reads the program information block through each chip set, passes the first valid copy
        /// to parseProgram, and, with validate, sets the programBlock primary, backup and mirrored
        /// flags.
        /// </summary>
        protected virtual bool _readProgramInformation(int comPortNumber, bool validate, bool channelOpen)
        {
            bool returned = false;
            bool channelReady = false;

            List<byte[]> programCandidates = new List<byte[]>();
            List<bool> candidatesValidity = new List<bool>();
            byte[] candidate = null;

            if (channelOpen)
            {
                channelReady = true;
            }
            else
            {
                channelReady = openComPort(comPortNumber, true);
            }

            if (channelReady)
            {
                bool candidateValidity;

                for (int i = 0; i < chipSetList.Count; i++)
                {
                    if (chipSetList[i].Count > 0)
                    {
                        if (_readBlock(comPortNumber, chipSetList[i][0], toolDataSector, programInfo_BlockAddress, ref candidate, true))
                        {

                            returned = true;

                            if (candidate != null)
                            {
                                if (candidate.Length > 10)
                                {
                                    // The sample starts at 1 rather than 0, unlike the device
                                    // information check, and a zero-filled sample is rejected as
                                    // well as an all-0xFF one.
                                    if (isEmptySample(candidate, 0xFF, 1, 11) || isEmptySample(candidate, 0, 1, 11))
                                    {
                                        candidateValidity = false;
                                    }
                                    else
                                    {
                                        candidateValidity = true;
                                    }
                                }
                                else
                                {
                                    candidateValidity = false;
                                }
                            }
                            else
                            {
                                candidateValidity = false;
                            }

                            programCandidates.Add(candidate);
                            candidatesValidity.Add(candidateValidity);

                            if ((!validate) & candidateValidity)
                            {
                                break;
                            }
                        }
                        else
                        {
                            returned = false;
                            break;
                        }
                    }
                }

                for (int i = 0; i < candidatesValidity.Count; i++)
                {
                    if (candidatesValidity[i])
                    {
                        // Only the first valid copy is parsed; later valid copies matter only for
                        // the validation flags.
                        parseProgram(programCandidates[i]);
                        break;
                    }
                }

                if (validate)
                {
                    if (candidatesValidity.Count == 1)
                    {
                        programBlockPrimaryOK = candidatesValidity[0];
                    }
                    else if (candidatesValidity.Count > 1)
                    {
                        bool tempBackup = true;

                        programBlockPrimaryOK = candidatesValidity[0];

                        for (int i = 1; i < candidatesValidity.Count; i++)
                        {
                            tempBackup = tempBackup && candidatesValidity[i];
                        }

                        programBlockBackupOK = tempBackup;
                    }

                    programBlockMirrored = myCommonUtils.compareListElements(programCandidates);
                }

                if (!channelOpen)
                {
                    closeComPort();
                }
            }

            return returned;
        }

        /// <summary>
        /// Reports contiguous memory without talking to the device: it sets
        /// deviceSettings.IsContiguous and returns true, and it ignores the port arguments. It is
        /// virtual, so a subclass can override it. _readAllJobs calls it before choosing between
        /// the redundant and contiguous job scans.
        /// </summary>
        protected virtual bool _readMemoryMode(int comPortNumber, bool channelOpen)
        {
            bool returned = false;
            returned =  true;
            deviceSettings.IsContiguous = true;
           
            return returned;
        }

        /// <summary>
        /// Reads the calibrations block through each chip set, using the same validity test as the
        /// program block, and passes the first valid copy to parseCalibrations. With validate, it
        /// also sets the calibrationBlock flags and calibrationInfo.calibrationsBlank.
        /// </summary>
        protected virtual bool _readCalibrations(int comPortNumber, bool validate, bool channelOpen)
        {
            bool returned = false;
            bool channelReady = false;

            List<byte[]> calibrationCandidates = new List<byte[]>();
            List<bool> candidatesValidity = new List<bool>();
            byte[] candidate = null;

            if (channelOpen)
            {
                channelReady = true;
            }
            else
            {
                channelReady = openComPort(comPortNumber, true);
            }

            if (channelReady)
            {
                bool candidateValidity;

                for (int i = 0; i < chipSetList.Count; i++)
                {
                    if (chipSetList[i].Count > 0)
                    {
                        if (_readBlock(comPortNumber, chipSetList[i][0], toolDataSector, calibrations_BlockAddress, ref candidate, true))
                        {
                            returned = true;

                            if (candidate != null)
                            {
                                if (candidate.Length > 10)
                                {
                                    if (isEmptySample(candidate, 0xFF, 1, 11) || isEmptySample(candidate, 0, 1, 11))
                                    {
                                        candidateValidity = false;
                                    }
                                    else
                                    {
                                        candidateValidity = true;
                                    }
                                }
                                else
                                {
                                    candidateValidity = false;
                                }
                            }
                            else
                            {
                                candidateValidity = false;
                            }

                            calibrationCandidates.Add(candidate);
                            candidatesValidity.Add(candidateValidity);

                            if ((!validate) & candidateValidity)
                            {
                                break;
                            }
                        }
                        else
                        {
                            returned = false;
                            break;
                        }
                    }
                }

                for (int i = 0; i < candidatesValidity.Count; i++)
                {
                    if (candidatesValidity[i])
                    {
                        parseCalibrations(calibrationCandidates[i]);
                        break;
                    }
                }

                if (validate)
                {
                    if (candidatesValidity.Count == 1)
                    {
                        calibrationBlockPrimaryOK = candidatesValidity[0];
                    }
                    else if (candidatesValidity.Count > 1)
                    {
                        bool tempBackup = true;

                        calibrationBlockPrimaryOK = candidatesValidity[0];

                        for (int i = 1; i < candidatesValidity.Count; i++)
                        {
                            tempBackup = tempBackup && candidatesValidity[i];
                        }

                        calibrationBlockBackupOK = tempBackup;
                    }

                    // Calibrations count as blank only when neither the primary nor the backup
                    // flag is true; with a single copy, the backup flag is whatever an earlier
                    // read left.
                    if (calibrationBlockPrimaryOK || calibrationBlockBackupOK)
                    {
                        calibrationInfo.calibrationsBlank = false;
                    }
                    else
                    {
                        calibrationInfo.calibrationsBlank = true;
                    }

                    calibrationBlockMirrored = myCommonUtils.compareListElements(calibrationCandidates);
                }

                if (!channelOpen)
                {
                    closeComPort();
                }
            }

            return returned;
        }

        /// <summary>
        /// Reads the tool history block through each chip set when toolHistoryFlag is set, and
        /// otherwise returns true at once. It uses the 0xFF and zero samples of the program block
        /// check, passes the first valid copy to parseToolHistory, and with validate sets the
        /// toolHistoryBlock flags.
        /// </summary>
        protected virtual bool _readToolHistory(int comPortNumber, bool validate, bool channelOpen)
        {
            bool returned = false;
            bool channelReady = false;

            List<byte[]> toolHistoryCandidates = new List<byte[]>();
            List<bool> candidatesValidity = new List<bool>();
            byte[] candidate = null;

            if (toolHistoryFlag)
            {
                if (channelOpen)
                {
                    channelReady = true;
                }
                else
                {
                    channelReady = openComPort(comPortNumber, true);
                }

                if (channelReady)
                {
                    bool candidateValidity;

                    for (int i = 0; i < chipSetList.Count; i++)
                    {
                        if (chipSetList[i].Count > 0)
                        {
                            if (_readBlock(comPortNumber, chipSetList[i][0], toolDataSector, toolHistory_BlockAddress, ref candidate, true))
                            {
                                returned = true;

                                if (candidate != null)
                                {
                                    if (candidate.Length > 0)
                                    {
                                        if (isEmptySample(candidate, 0xFF, 1, 11) || isEmptySample(candidate, 0, 1, 11))
                                        {
                                            candidateValidity = false;
                                        }
                                        else
                                        {
                                            candidateValidity = true;
                                        }
                                    }
                                    else
                                    {
                                        candidateValidity = false;
                                    }
                                }
                                else
                                {
                                    candidateValidity = false;
                                }

                                toolHistoryCandidates.Add(candidate);
                                candidatesValidity.Add(candidateValidity);

                                if ((!validate) & candidateValidity)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                returned = false;
                                break;
                            }
                        }
                    }

                    for (int i = 0; i < candidatesValidity.Count; i++)
                    {
                        if (candidatesValidity[i])
                        {
                            // Only the first valid copy in chip-set order reaches
                            // parseToolHistory.
                            parseToolHistory(toolHistoryCandidates[i]);
                            break;
                        }
                    }

                    if (validate)
                    {
                        if (candidatesValidity.Count == 1)
                        {
                            toolHistoryBlockPrimaryOK = candidatesValidity[0];
                        }
                        else if (candidatesValidity.Count > 1)
                        {
                            bool tempBackup = true;

                            toolHistoryBlockPrimaryOK = candidatesValidity[0];

                            for (int i = 1; i < candidatesValidity.Count; i++)
                            {
                                tempBackup = tempBackup && candidatesValidity[i];
                            }

                            toolHistoryBlockBackupOK = tempBackup;
                        }

                        toolHistoryBlockMirrored = myCommonUtils.compareListElements(toolHistoryCandidates);
                    }

                    if (!channelOpen)
                    {
                        closeComPort();
                    }
                }
            }
            else
            {
                returned = true;
            }

            return returned;
        }

        /// <summary>
        /// Collects one copy of each block listed in jobStartTimeBlockSet and hands them all at
        /// once to parseJobStartTimeList. For each address the chip sets are tried in order, and
        /// the first copy that is not all 0xFF is kept. When jobStartTimeFlag is off, nothing is
        /// read and the result is true.
        /// </summary>
        protected virtual bool _readJobStartTimeList(int comPortNumber, bool channelOpen)
        {
            bool returned = false;
            byte[] jobBlock = null;

            List<byte[]> jobBlockCandidates = new List<byte[]>();
            int jobBlockAddress;

            bool channelReady = false;

            if (jobStartTimeFlag)
            {
                if (channelOpen)
                {
                    channelReady = true;
                }
                else
                {
                    if (openComPort(comPortNumber, false))
                    {
                        channelReady = true;
                    }
                    else
                    {
                        channelReady = false;
                    }
                }

                if (channelReady)
                {

                    // If jobStartTimeBlockSet is null, nothing is read, jobStartTimeList is left
                    // as it was and the result stays false.
                    if (jobStartTimeBlockSet != null)
                    {
                        // jobStartTimeList is replaced with an empty list before any block is read
                        // or parsed.
                        jobStartTimeList = new List<double>();

                        // Addresses are handled in list order, so the kept blocks reach
                        // parseJobStartTimeList in that order, minus any address with no non-blank
                        // copy.
                        for (int i = 0; i < jobStartTimeBlockSet.Count; i++)
                        {
                            jobBlockAddress = jobStartTimeBlockSet[i];

                            for (int j = 0; j < chipSetList.Count; j++)
                            {
                                if (chipSetList[j].Count > 0)
                                {
                                    // A failed read sets the result false but moves on to the next
                                    // chip set; a later successful read sets it true again, so the
                                    // result follows the last read attempted.
                                    if (_readBlock(comPortNumber, chipSetList[j][0], toolDataSector, jobBlockAddress, ref jobBlock, true))
                                    {
                                        returned = true;

                                        // A non-blank copy is kept and ends the search for this
                                        // address, while a blank copy falls through to the next
                                        // chip set.
                                        if (!isEmptySample(jobBlock, 0xFF, 0, jobBlock.Length))
                                        {
                                            if (jobBlock != null)
                                            {
                                                jobBlockCandidates.Add(jobBlock);
                                            }

                                            break;
                                        }
                                    }
                                    else
                                    {
                                        returned = false;
                                    }
                                }
                            }
                        }

                        // Exceptions from parsing are swallowed, so a malformed block does not
                        // change the return value.
                        try
                        {
                            parseJobStartTimeList(jobBlockCandidates);
                        }
                        catch { }
                    }

                    if (!channelOpen)
                    {
                        closeComPort();
                    }
                }
            }
            else
            {
                returned = true;
            }

            return returned;
        }

        /// <summary>
        /// Rebuilds jobList by walking every block of the given chips and parsing the header line
        /// of each block that isToolDataBlock accepts and the bad block table does not mark. It
        /// reads the bad block table first, without validation, and returns false if that read
        /// fails. A header read failure shows a message box and returns false. Once parseJobHeader
        /// clears contiguous, the walk stops early and still returns true.
        /// </summary>
        protected virtual bool _readJobsList(int comPortNumber, List<int> chipSet, bool channelOpen)
        {
            bool returned = false;
            byte[] jobHeader = null;
            bool channelReady = false;

            float percentRead;
            float percentPosition = 0;

            bool contiguous = true;


            if (channelOpen)
            {
                channelReady = true;
            }
            else
            {
                if (openComPort(comPortNumber, false))
                {
                    channelReady = true;
                }
                else
                {
                    channelReady = false;
                }
            }

            if (channelReady)
            {
                bool[] badBlockTable;
                int badBlockTableAddress;

                // Passes true as channelOpen so the table read reuses this port instead of opening
                // its own.
                if (_readBadBlockTable(comPortNumber, out badBlockTable, false, true))
                {
                    if (badBlockTable == null)
                    {
                        // With no valid table on the device, the table from makeFakeBadBlockTable
                        // is used for the lookups below.
                        badBlockTable = makeFakeBadBlockTable();
                    }

                    // jobList is replaced rather than appended to, which lets _readAllJobs keep a
                    // reference to an earlier scan's list while later scans run.
                    jobList = new List<job>();
                    // Progress has one step per block scanned; for example, 2 chips, 4 sectors and
                    // 64 blocks give 512 steps.
                    percentRead = (chipSet.Count * numberOfSectors * numberOfBlocks);

                    percentPosition++;

                    setToolStripStatus(Gateway.languageResource.str_ReadingJobs, toolStripMessageTypeCodes.status);

                    updateProgressBar(Convert.ToInt16((percentPosition / percentRead) * 100));

                    foreach (int chip in chipSet)
                    {
                        for (int sector = 0; sector < numberOfSectors; sector++)
                        {
                            for (int block = 0; block < numberOfBlocks; block++)
                            {
                                // Flat index into the bad block table, ordered by chip, then
                                // sector, then block. With numberOfSectors 2 and numberOfBlocks
                                // 64, chip 1, sector 1, block 5 gives 1 * 128 + 1 * 64 + 5 = 197.
                                // Chip is the chip number itself, not its position in chipSet.
                                badBlockTableAddress = (chip * (numberOfSectors * numberOfBlocks)) + (sector * (numberOfBlocks)) + block;

                                // isToolDataBlock is evaluated first, so the table is indexed only
                                // for blocks that pass it.
                                if (isToolDataBlock(chip, sector, block) && (!badBlockTable[badBlockTableAddress]))
                                {
                                    if (!_readLine(comPortNumber, chip, sector, block, 0, 0, ref jobHeader, true))
                                    {
                                        // The message box is modal, so the port is closed only
                                        // after it is dismissed.
                                        MessageBox.Show("Failed Read");
                                        if (!channelOpen)
                                        {
                                            closeComPort();
                                        }
                                        return false;
                                    }

                                    // parseJobHeader gets the header together with the block's
                                    // address and can set contiguous to false through the ref
                                    // argument.
                                    parseJobHeader(jobHeader, ref contiguous, chip, sector, block);

                                    // A false contiguous ends the whole walk at once, including
                                    // any remaining sectors and chips, and counts as success with
                                    // jobList holding what was parsed so far.
                                    if (!contiguous)
                                    {
                                        if (!channelOpen)
                                        {
                                            closeComPort();
                                        }
                                        return true;
                                    }
                                }

                                // Progress advances for every block, including skipped ones, so it
                                // tracks position in the walk rather than reads made.
                                percentPosition++;
                                updateProgressBar(Convert.ToInt16((percentPosition / percentRead) * 100));
                            }
                        }
                    }
                    returned = true;
                }

                if (!channelOpen)
                {
                    closeComPort();
                }
            }

            return returned;
        }

        /// <summary>
        /// Reads the job list and sets totalJobBlocks to the sum of totalBlocks over it. With
        /// memoryModeFlag set, _readMemoryMode decides the layout. In redundant mode each chip set
        /// is scanned on its own, and the set with the most job blocks supplies jobList and
        /// chipSelectIndex. In contiguous mode all chips are scanned together. Without
        /// memoryModeFlag all chips are also scanned together.
        /// </summary>
        protected virtual bool _readAllJobs(int comPortNumber, bool channelOpen)
        {
            bool returned = false;
            bool channelReady = false;

            if (channelOpen)
            {
                channelReady = true;
            }
            else
            {
                if (openComPort(comPortNumber, false))
                {
                    channelReady = true;
                }
                else
                {
                    channelReady = false;
                }
            }

            if (channelReady)
            {
                List<int> jobSizeCandidates;
                List<int> chipSelectCandidates;
                int jobSize;
                int chipSelection;
                int chipIndex;
                List<job> jobListCandidate;

                if (memoryModeFlag)
                {
                    jobSizeCandidates = new List<int>();
                    jobSize = 0;
                    // Starts at int.MinValue so the first set that reads successfully is selected
                    // even if it holds no jobs.
                    chipSelection = int.MinValue;
                    chipIndex = 0;
                    jobListCandidate = new List<job>();

                    if (_readMemoryMode(comPortNumber, true))
                    {
                        // IsRedundant is tested first, so it takes precedence if both it and
                        // IsContiguous are set.
                        if (deviceSettings.IsRedundant)
                        {
                            for (int i = 0; i < chipSetList.Count; i++)
                            {
                                jobSize = 0;

                                if (chipSetList[i].Count > 0)
                                {
                                    // Scans only this set's chips; each call leaves its own new
                                    // list in jobList.
                                    if (_readJobsList(comPortNumber, chipSetList[i], true))
                                    {
                                        if (jobList.Count > 0)
                                        {
                                            for (int j = 0; j < jobList.Count; j++)
                                            {
                                                jobSize += jobList[j].totalBlocks;
                                            }
                                        }
                                        else
                                        {
                                            jobSize = 0;
                                        }

                                        jobSizeCandidates.Add(jobSize);

                                        // The comparison is strictly greater, so on a tie the
                                        // earlier chip set is kept; for example, totals [40, 55,
                                        // 55] select index 1 with 55 blocks.
                                        if (chipSelection < jobSize)
                                        {
                                            chipSelection = jobSize;
                                            chipIndex = i;
                                            // Keeps a reference to this set's list; the next
                                            // _readJobsList call assigns a new list to jobList, so
                                            // this one is not overwritten.
                                            jobListCandidate = jobList;
                                        }
                                    }
                                }
                            }

                            chipSelectIndex = chipIndex;
                            totalJobBlocks = chipSelection;

                            // Puts the chosen set's list back into jobList, since the last scan
                            // left the last set's list there.
                            jobList = jobListCandidate;

                            returned = true;
                        }
                        else if (deviceSettings.IsContiguous)
                        {

                            // The chip sets are passed through combineAndSortIntegerLists and
                            // scanned in a single _readJobsList call.
                            if (_readJobsList(comPortNumber, combineAndSortIntegerLists(chipSetList, 0), true))
                            {
                                if (jobList.Count > 0)
                                {
                                    for (int j = 0; j < jobList.Count; j++)
                                    {
                                        jobSize += jobList[j].totalBlocks;
                                    }
                                }
                                else
                                {
                                    jobSize = 0;
                                }

                                // Contiguous memory is handled as one set, so the selection index
                                // is 0.
                                chipSelectIndex = 0;
                                totalJobBlocks = jobSize;

                                returned = true;
                            }
                        }
                    }
                }
                else
                {
                    // Without memory mode the combined scan is used, and chipSelectIndex is left
                    // unchanged.
                    if (_readJobsList(comPortNumber, combineAndSortIntegerLists(chipSetList, 0), true))
                    {
                        if (jobList.Count > 0)
                        {
                            // Reset before summing because totalJobBlocks is a field that still
                            // holds the previous read's total.
                            totalJobBlocks = 0;
                            for (int j = 0; j < jobList.Count; j++)
                            {
                                totalJobBlocks += jobList[j].totalBlocks;
                            }
                        }
                        else
                        {
                            totalJobBlocks = 0;
                        }

                        returned = true;
                    }
                }

                if (!channelOpen)
                {
                    closeComPort();
                }
            }

            return returned;
        }

        # endregion
    }
}
