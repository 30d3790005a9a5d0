/*
 * Runs memory and clock diagnostics on a device over a COM port, and turns the class's stored
 * status flags into rows for a diagnostics grid. _initializeDiagnosticTests lays out three test
 * rows per chip (read, erase, write). _testReadWrite walks those rows with a shared ref counter:
 * it backs up an erase chunk, erases and checks it, writes the backup back, then compares a fresh
 * read with the backup. Most device methods take a channelOpen flag: when it is true the caller's
 * open port is used and never closed here; otherwise the method opens the port itself and closes
 * it before returning. The bad block helpers convert between a flat bool table indexed by chip,
 * sector and block and its packed byte form. _updateDiagnostics and _restoreDeviceInformation act
 * on the integrity and mirroring flags the class holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using Gateway;

namespace Gateway.Device_Classes.Memory_Tools;
public partial class genericMemoryTool
{

    /// <summary>
    /// Runs read, erase, write and verify on the erase chunk holding testBlock and records each
    /// step in consecutive diagnosticsTestsList entries starting at testCounter. On an opened port,
    /// testCounter advances by three in total. Each later step runs only while readTestSuccess is
    /// still true, so one failure marks the remaining steps skipped. returnValue is set to true and
    /// never changed, so callers read outcomes from the list entries.
    /// </summary>
    protected virtual bool _testReadWrite(int comPortNumber, int testChip, int testSector, int testBlock, String chipName, ref int testCounter, bool channelOpen)
    {
		bool returnValue = true;
		bool comPortOpened = false;
		Stopwatch sw = new System.Diagnostics.Stopwatch();
		bool readTestSuccess = true;
		bool processDataSuccess = true;
		// blocksList keeps the backup taken before the erase; blocksList2 receives the read taken
		// after the rewrite.
		List<byte[]> blocksList2 = null;
		List<byte[]> blocksList = null;
		if (channelOpen)
		{
			comPortOpened = true;
		}
		else
		{
			comPortOpened = openComPort(comPortNumber, true);
		}

		if (comPortOpened)
		{
			setToolStripStatus(languageResource.str_TestingMemoryRead + " (" + chipName + ")", toolStripMessageTypeCodes.status);
			diagnosticsTestsList[testCounter].status = languageResource.str_Testing;
			// -1 is the neutral status also used by _initializeDiagnosticTests, here meaning the
			// step is in progress.
			diagnosticsTestsList[testCounter].statusEnumeration = -1;
			updateDiagnosticsTestsDataGrid();

			sw.Reset();
			sw.Start();
			// Reads every block of the chunk into blocksList. This copy is the only source for the
			// later rewrite.
			if (_testReadBlocks(comPortNumber, testChip, testSector, testBlock, ref blocksList,true))
			{
				diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionPass;
			}
			else
			{
				diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionFail;
				readTestSuccess = false;
			}
			sw.Stop();
			// The elapsed time replaces the "Testing" text whether the step passed or failed, e.g.
			// "1.234" followed by the seconds label.
			diagnosticsTestsList[testCounter].status = String.Format("{0:F3}", sw.Elapsed.TotalSeconds) + " " + languageResource.str_Seconds;
			updateDiagnosticsTestsDataGrid();
			myCommonUtils.timeOutTicks(500);
			testCounter++;

			// The erase runs only after a good backup read; otherwise the chunk would be wiped
			// with nothing to write back.
			if (readTestSuccess)
			{
				setToolStripStatus(languageResource.str_TestingMemoryErase + " (" + chipName + ")", toolStripMessageTypeCodes.status);
				diagnosticsTestsList[testCounter].status = languageResource.str_Testing;
				diagnosticsTestsList[testCounter].statusEnumeration = -1;
				updateDiagnosticsTestsDataGrid();
				sw.Reset();
				sw.Start();
				// _testEraseBlock erases the whole chunk, then checks that each block not marked
				// bad reads back as all 0xFF.
				if (_testEraseBlock(comPortNumber, testChip, testSector, testBlock,true))
				{
					diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionPass;
				}
				else
				{
					diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionFail;
					// The same flag gates the rest of the sequence, so a failed erase skips both
					// write and verify.
					readTestSuccess = false;
					setMessageBoxMessageText(languageResource.str_EraseFailed, messageBoxMessageIndex.showError);
				}
				sw.Stop();
				diagnosticsTestsList[testCounter].status = String.Format("{0:F3}", sw.Elapsed.TotalSeconds) + " " + languageResource.str_Seconds;
				updateDiagnosticsTestsDataGrid();
				myCommonUtils.timeOutTicks(500);
			}
			else
			{
				diagnosticsTestsList[testCounter].status = languageResource.str_Skipped;
				diagnosticsTestsList[testCounter].statusEnumeration = -1;
			}
			testCounter++;

			if (readTestSuccess)
			{
				setToolStripStatus(languageResource.str_TestingMemoryWrite + " (" + chipName + ")", toolStripMessageTypeCodes.status);
				diagnosticsTestsList[testCounter].status = languageResource.str_Testing;
				diagnosticsTestsList[testCounter].statusEnumeration = -1;
				updateDiagnosticsTestsDataGrid();
				sw.Reset();
				sw.Start();
				//Write the original read data back for later comparison
				if (!(_testWriteBlocks(comPortNumber, testChip, testSector, testBlock, blocksList, true)))
				{
					diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionFail;
					readTestSuccess = false;
				}

				sw.Stop();
				diagnosticsTestsList[testCounter].status = String.Format("{0:F3}", sw.Elapsed.TotalSeconds) + " " + languageResource.str_Seconds;
				
				myCommonUtils.timeOutTicks(500);
			}
			else
			{
				diagnosticsTestsList[testCounter].status = languageResource.str_Skipped;
				diagnosticsTestsList[testCounter].statusEnumeration = -1;
			}

			// testCounter is not advanced after the write step, so the verify verdict below is
			// stored on the write entry. A successful write therefore shows Pass only once the
			// reread matches.
			if (readTestSuccess)
			{
				//Read test block with new data for comparison against original
				if (_testReadBlocks(comPortNumber, testChip, testSector, testBlock, ref blocksList2, true))
				{
					// A match needs the same block count, the same length for each pair and
					// identical bytes. The first mismatch breaks out of both loops, e.g. a 4-block
					// backup against a 3-block reread fails at the count check.
					if (blocksList.Count == blocksList2.Count)
					{
						for (int t = 0; t < blocksList.Count; t++)
						{
							byte[] tempData1 = blocksList[t];
							byte[] tempData2 = blocksList2[t];
							if (tempData1.Length == tempData2.Length)
							{
								for (int n = 0; n < tempData1.Length; n++)
								{
									if (tempData1[n] != tempData2[n])
									{
										processDataSuccess = false;
										break;
									}
								}
								if (!processDataSuccess)
								{
									break;
								}
							}
							else
							{
								processDataSuccess = false;
								break;
							}
						}
					}
					else
					{
						processDataSuccess = false;
					}

					if (processDataSuccess)
					{
						diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionPass;
					}
					else
					{
						diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionFail;
					}
				}
				else
				{
					diagnosticsTestsList[testCounter].statusEnumeration = deviceConst.ConditionFail;
					setMessageBoxMessageText(languageResource.str_MemoryReadFail, messageBoxMessageIndex.showError);
					readTestSuccess = false;
				}

				myCommonUtils.timeOutTicks(500);
			}
			else if (diagnosticsTestsList[testCounter].statusEnumeration != deviceConst.ConditionFail)
			{
				diagnosticsTestsList[testCounter].status = languageResource.str_Skipped;
				diagnosticsTestsList[testCounter].statusEnumeration = -1;
			}
			updateDiagnosticsTestsDataGrid();
			if (!channelOpen)
			{
				closeComPort();
			}
		}
		// Moves the counter past the third entry, so the next chip's rows start at the right
		// index.
		testCounter++;
		return returnValue;
    }

    /// <summary>
    /// Reads all eraseBlockChunk blocks of the chunk containing block, in block order, into a fresh
    /// backupBlocksList. It stops at the first failed read, leaving only the blocks read before it.
    /// </summary>
    protected virtual bool _testReadBlocks(int comPortNumber, int chip, int sector, int block, ref List<byte[]> backupBlocksList, bool channelOpen)
    {
		bool returnValue = true;
		bool comPortOpened = false;
		backupBlocksList = new List<byte[]>(); ;
		byte[] lineData = null;
		// Integer division rounds down to the chunk start: with eraseBlockChunk 4, block 6 gives
		// 6/4*4 = 4, so blocks 4 to 7 are read.
		int chunkStartBlock = block/eraseBlockChunk * eraseBlockChunk;
		float totalProgressSteps = eraseBlockChunk;
		float currentProgressStep = 0;
		if (channelOpen)
		{
			comPortOpened = true;
		}
		else
		{
			comPortOpened = openComPort(comPortNumber, true);
		}
		if (comPortOpened)
		{
			updateProgressBar(0);
			for (int t = chunkStartBlock; t < chunkStartBlock + eraseBlockChunk; t++)
			{
				if (_readBlock(comPortNumber, chip, sector, t, ref lineData,true))
				{
					backupBlocksList.Add(lineData);
				}
				else
				{
					returnValue = false;
					break;
				}
				currentProgressStep++;
				// Progress rises by one block's share; with a chunk of 4 it shows 25, 50, 75 and
				// 100.
				updateProgressBar(Convert.ToInt16((currentProgressStep / totalProgressSteps) * 100));
			}


			if (!(channelOpen))
			{
				closeComPort();
			}
		}
		return returnValue;
    }

	/// <summary>
	/// Writes list entries to consecutive blocks from the chunk start, stopping at the first failed
	/// write.
	/// </summary>
	protected virtual bool _testWriteBlocks(int comPortNumber, int chip, int sector, int block, List<byte[]> blockList, bool channelOpen)
    {
		bool returnValue = true;
		bool comPortOpened = false;
		byte[] lineData = null;
		int chunkStartBlock = block/eraseBlockChunk * eraseBlockChunk;
		if (channelOpen)
		{
			comPortOpened = true;
		}
		else
		{
			if(openComPort(comPortNumber, false))
			{
				comPortOpened = true;
			}
			else
			{
				comPortOpened = false;
			}
		}
		if (comPortOpened)
		{
			int blocksListMax = 0;
			// Caps the count at one chunk, e.g. 6 entries with a chunk of 4 writes only 4, and a
			// shorter list writes only what it holds.
			if (blockList.Count > eraseBlockChunk)
			{
				blocksListMax = eraseBlockChunk;
			}
			else
			{
				blocksListMax = blockList.Count;
			}

			for (int t = 0; t < blocksListMax; t++)
			{
				lineData = blockList[t];
				// The target block comes from the list position, so the list must be in the order
				// _testReadBlocks built it.
				if (!(_writeBlock(comPortNumber, chip, sector, chunkStartBlock + t, lineData, true, true)))
				{
					returnValue = false;
					break;
				}
			}


			if (!(channelOpen))
			{
				closeComPort();
			}
		}
		return returnValue;
    }

    /// <summary>
    /// Erases the chunk containing block and confirms that each block not marked bad reads back as
    /// all 0xFF. It returns false if the table read, the erase or any readback fails; readback
    /// failures also reset progress and show a warning naming chip, sector and block.
    /// </summary>
    protected virtual bool _testEraseBlock(int comPortNumber, int chip, int sector, int block, bool channelOpen)
    {
		bool returnValue = false;
		bool comPortOpened = false;
		bool[] badBlockTableTarget;
		byte[] lineData = null;
		int badBlockTableIndex = -1;
		int chunkStartBlock = block/eraseBlockChunk * eraseBlockChunk;
		// Adds three steps to the chunk size, e.g. a chunk of 4 gives 7 steps: table read 14%,
		// erase 28%, then one step per block.
		float totalProgressSteps = eraseBlockChunk + 3;
		float currentProgressStep = 0;

		if (channelOpen)
		{
			comPortOpened = true;
		}
		else
		{
			if (openComPort(comPortNumber, false))
			{
				comPortOpened = true;
			}
			else
			{
				comPortOpened = false;
			}
		}

		if (comPortOpened)
		{
			updateProgressBar(0);
			// Reads the table straight into the mainBadBlockTable field, so the class-wide table
			// is refreshed as a side effect. A successful read that yields null falls back to
			// makeFakeBadBlockTable for this check.
			if (_readBadBlockTable(comPortNumber, out mainBadBlockTable,false, true))
			{
				if (mainBadBlockTable == null)
				{
					badBlockTableTarget = makeFakeBadBlockTable();
				}
				else
				{
					badBlockTableTarget = mainBadBlockTable;
				}
				currentProgressStep++;
				updateProgressBar(Convert.ToInt16((currentProgressStep / totalProgressSteps) * 100));

				if (_eraseBlock_Chunk(comPortNumber, chip, sector, chunkStartBlock, true))
				{
					currentProgressStep++;
					updateProgressBar(Convert.ToInt16((currentProgressStep / totalProgressSteps) * 100));

					for (int t = chunkStartBlock; t < eraseBlockChunk + chunkStartBlock; t++)
					{
						// Blocks marked bad are not read back, so they cannot fail the check.
						badBlockTableIndex = getBadBlockTableIndex(chip, sector, t);
						if (!(badBlockTableTarget[badBlockTableIndex]))
						{

							if (_readBlock(comPortNumber, chip, sector, t, ref lineData, true))
							{
								for (int n = 0; n < lineData.Length; n++)
								{
									// Any byte other than 0xFF means this block did not erase.
									if (lineData[n] != 0xFF)
									{
										updateProgressBar(0);
										setMessageBoxMessageText(languageResource.str_EraseFailed + " " + languageResource.str_Chip + ": " + Convert.ToString(chip) + " " + languageResource.str_Sector + ": " + Convert.ToString(sector) + " " + languageResource.str_Block + ": " + Convert.ToString(t), MessageBoxMessageTypeCodes.warning);
										// These early returns bypass the close at the end, so each
										// one closes the port itself when it opened it.
										if (!(channelOpen))
										{
											closeComPort();
										}
										return false;
									}
								}
							}
							else
							{
								updateProgressBar(0);
								setMessageBoxMessageText(languageResource.str_EraseFailed + " " + languageResource.str_Chip + ": " + Convert.ToString(chip) + " " + languageResource.str_Sector + ": " + Convert.ToString(sector) + " " + languageResource.str_Block + ": " + Convert.ToString(t), MessageBoxMessageTypeCodes.warning);
								if (!(channelOpen))
								{
									closeComPort();
								}
								return false;
							}
						}

						currentProgressStep++;
						updateProgressBar(Convert.ToInt16((currentProgressStep / totalProgressSteps) * 100));
					}
					// Set only after every block of the chunk has been checked.
					returnValue = true;
				}
			} 
			if (!channelOpen)
			{
				closeComPort();
			}
		}
		return returnValue;
	}

	/// <summary>
	/// When test_RealTimeClock is off, returns true without using the port. Otherwise it sends the
	/// clock test command, waits for recState, and takes its result from processDiagnostic_RTCTest
	/// on globalRecieveBuffer. It returns false if the send fails or no reply arrives in time.
	/// </summary>
	protected bool _testRealTimeClock(int comPortNumber,bool channelOpen)
	{

		bool returnValue = false;
		bool comPortOpened = false;
		long startTicks;
		long elapsedTicks;

		string serialNumberString = "";

		float totalProgressSteps = 2;
		float currentProgressStep = 0;

		if (test_RealTimeClock)
		{
			if (channelOpen)
			{
				comPortOpened = true;
			}
			else
			{
				if(openComPort(comPortNumber, false))
				{
					comPortOpened = true;
				}
				else
				{
					comPortOpened = false;
				}
			}

			if (comPortOpened)
			{
                // The command builder runs before _sendData, as arguments are evaluated first, so
                // responseTypeEnumeration and bytesToExpect are already set when the message goes
                // out.
                if (_sendData(comPortNumber, _testRealTimeClockCommand(4, out responseTypeEnumeration, out bytesToExpect), "Test Real Time Clock", 4, 0, maxMessageRetries, true))
				{
					currentProgressStep++;
					updateProgressBar(Convert.ToInt16((currentProgressStep / totalProgressSteps) * 100));
					// Application.DoEvents keeps the form processing messages while polling.
					// elapsedTicks is whole seconds by integer division and the loop continues
					// while it is at most 4, so it gives up once 5 whole seconds have passed.
					startTicks = DateTime.Now.Ticks;
					do
					{
						Application.DoEvents();
						myCommonUtils.timeOutTicks(100);
						elapsedTicks = (DateTime.Now.Ticks - startTicks) / TimeSpan.TicksPerSecond;
					}
					while ((recState == false) && (elapsedTicks <= 4));
					// With no reply, returnValue stays false.
					if (recState)
					{
                        returnValue = processDiagnostic_RTCTest(globalRecieveBuffer, ref serialNumberString);
					}
					currentProgressStep++;
					updateProgressBar(Convert.ToInt16((currentProgressStep / totalProgressSteps) * 100));
				}
				else
				{
					returnValue = false;
				}
				if (!(channelOpen))
				{
					closeComPort();
				}
			}
		}
		else
		{
			returnValue = true;
		}
		return returnValue;
	}


	/// <summary>
	/// Virtual default that reports failure without using the port or changing any ref argument.
	/// </summary>
	protected virtual bool _testAutoStart(int comPortNumber, double pressureThreshold, double temperatureThreshold, ref uint pressureOutput, ref uint temperatureOutput, ref double pressureOutputReal, ref double temperatureOutputReal, ref bool pressureTriggered, ref bool temperatureTriggered, bool channelOpen)
	{
        return false;
	}

    /// <summary>
    /// Virtual default that clears cancelRequested and reports failure.
    /// </summary>
    protected virtual bool _formatFlash(int comPortNumber, ref bool cancelRequested, bool channelOpen)
    {
        cancelRequested = false;
        return false;
    }

    /// <summary>
    /// Builds the test rows in the order _testReadWrite consumes them: read, erase and write for
    /// each primary chip, then each backup chip, then the optional clock and A/D rows. Chips are
    /// numbered from 1 in the labels, and every row starts at status -1.
    /// </summary>
    protected virtual void _initializeDiagnosticTests()
    {

        diagnosticsTestsList = new List<diagnosticObject>();
        int t = 0;
        for (t = 0; t < PrimaryChipSet.Count; t++)
        {
            diagnosticsTestsList.Add(new diagnosticObject(languageResource.str_ReadMemory + " (" + languageResource.str_Primary + " " + Convert.ToString(t + 1) + ")", "", -1));
            diagnosticsTestsList.Add(new diagnosticObject(languageResource.str_EraseMemory + " (" + languageResource.str_Primary + " " + Convert.ToString(t + 1) + ")", "", -1));
            diagnosticsTestsList.Add(new diagnosticObject(languageResource.str_WriteMemory + " (" + languageResource.str_Primary + " " + Convert.ToString(t + 1) + ")", "", -1));
        }
        for (t = 0; t < BackupChipSet.Count; t++)
        {
            diagnosticsTestsList.Add(new diagnosticObject(languageResource.str_ReadMemory + " (" + languageResource.str_Backup + " " + Convert.ToString(t + 1) + ")", "", -1));
            diagnosticsTestsList.Add(new diagnosticObject(languageResource.str_EraseMemory + " (" + languageResource.str_Backup + " " + Convert.ToString(t + 1) + ")", "", -1));
            diagnosticsTestsList.Add(new diagnosticObject(languageResource.str_WriteMemory + " (" + languageResource.str_Backup + " " + Convert.ToString(t + 1) + ")", "", -1));
        }

        // Optional rows come after all memory rows, so the memory row positions do not depend on
        // these flags.
        if (test_RealTimeClock)
        {
            diagnosticsTestsList.Add(new diagnosticObject(languageResource.str_RealTimeClock, "", -1));
        }
        if (test_AtoDConverter)
        {
            diagnosticsTestsList.Add(new diagnosticObject(languageResource.str_AtoDConverter, "", -1));
        }
    }
    


    /// <summary>
    /// Rebuilds diagnosticsList from scratch on each call. The two update calls run first so the
    /// expiry and exceeded flags read below are current. Rows are added in a fixed order.
    /// </summary>
    protected virtual void _updateDiagnostics()
    {

        diagnosticsList = new List<diagnosticObject>();

        updateCalibrationExpiryStatus();
        updateToolHistoryRealCounts();

        // Blank calibrations give a warning, and valid ones give pass or expired. When
        // calibrations are neither blank nor OK, no expiry row is added.
        if (calibrationInfo.calibrationsBlank)
        {
            diagnosticsList.Add(new diagnosticObject(languageResource.str_CalibrationExpiry, languageResource.str_Unwritten, deviceConst.ConditionWarning));
        }
        else
        {
            if (calibrationInfo.calibrationsOk)
            {
                if (!calibrationExpired)
                {
                    diagnosticsList.Add(new diagnosticObject(languageResource.str_CalibrationExpiry, languageResource.str_OK, deviceConst.ConditionPass));
                }
                else
                {
                    diagnosticsList.Add(new diagnosticObject(languageResource.str_CalibrationExpiry, languageResource.str_Expired, deviceConst.ConditionWarning));
                }
            }
        }

        if (toolHistoryFlag)
        {
            // Without calibrations the history limits cannot be judged, so both history rows show
            // unknown as warnings.
            if (calibrationInfo.calibrationsBlank)
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_PressureHistory, languageResource.str_Unknown, deviceConst.ConditionWarning));
                diagnosticsList.Add(new diagnosticObject(languageResource.str_TemperatureHistory, languageResource.str_Unknown, deviceConst.ConditionWarning));
            }
            else
            {
                if (maxPressureExceeded)
                {
                    diagnosticsList.Add(new diagnosticObject(languageResource.str_PressureHistory, languageResource.str_ExceededRating, deviceConst.ConditionFail));
                }
                else
                {
                    diagnosticsList.Add(new diagnosticObject(languageResource.str_PressureHistory, languageResource.str_OK, deviceConst.ConditionPass));
                }
                if (maxTemperatureExceeded)
                {
                    diagnosticsList.Add(new diagnosticObject(languageResource.str_TemperatureHistory, languageResource.str_ExceededRating, deviceConst.ConditionFail));
                }
                else
                {
                    diagnosticsList.Add(new diagnosticObject(languageResource.str_TemperatureHistory, languageResource.str_OK, deviceConst.ConditionPass));
                }
            }
        }

        if (badBlockTableFlag)
        {
            if (mainBadBlockTable != null)
            {
                // Bad block share as a rounded percentage, e.g. 2 chips × 4 sectors × 256 blocks =
                // 2048 blocks; 250 bad gives 12.21, which is over 10 and so a warning.
                double numberBlocks = numberOfChips * numberOfSectors * numberOfBlocks;
                UInt64 badBlocksNumber = 0;
                UInt64 primaryBadBlocksNumber = 0;
                summarizeBadBlocks(mainBadBlockTable, out badBlocksNumber, out primaryBadBlocksNumber);
                double tempBadBlocksPerctentage = Math.Round((badBlocksNumber / numberBlocks) * 100, 2);
                if (tempBadBlocksPerctentage <= 10)
                {
                    diagnosticsList.Add(new diagnosticObject(languageResource.str_BadBlockTable, Convert.ToString(tempBadBlocksPerctentage) + languageResource.str_PercentageBadBlocks, deviceConst.ConditionPass));
                }
                else
                {
                    diagnosticsList.Add(new diagnosticObject(languageResource.str_BadBlockTable, Convert.ToString(tempBadBlocksPerctentage) + languageResource.str_PercentageBadBlocks, deviceConst.ConditionWarning));
                }
                // Any bad block in the critical area fails. One block uses the singular label;
                // zero or several use the plural.
                if (primaryBadBlocksNumber == 0)
                {
                    diagnosticsList.Add(new diagnosticObject(languageResource.str_CriticalMemory, Convert.ToString(primaryBadBlocksNumber) + " " + languageResource.str_BadBlocks, deviceConst.ConditionPass));
                }
                else if (primaryBadBlocksNumber == 1)
                {
                    diagnosticsList.Add(new diagnosticObject(languageResource.str_CriticalMemory, Convert.ToString(primaryBadBlocksNumber) + " " + languageResource.str_BadBlock, deviceConst.ConditionFail));
                }
                else
                {
                    diagnosticsList.Add(new diagnosticObject(languageResource.str_CriticalMemory, Convert.ToString(primaryBadBlocksNumber) + " " + languageResource.str_BadBlocks, deviceConst.ConditionFail));
                }

            }
            else
            {
                // With no table at all, both bad block rows fail.
                diagnosticsList.Add(new diagnosticObject(languageResource.str_BadBlockTable, languageResource.str_MissingBadBlockTable, deviceConst.ConditionFail));
                diagnosticsList.Add(new diagnosticObject(languageResource.str_CriticalMemory, languageResource.str_MissingBadBlockTable, deviceConst.ConditionFail));
            }
        }
        if (badBlockTablePrimaryOK)
        {
            diagnosticsList.Add(new diagnosticObject(languageResource.str_BadBlockTableDataIntegrity, languageResource.str_PrimaryOK, deviceConst.ConditionPass));
        }
        else
        {
            diagnosticsList.Add(new diagnosticObject(languageResource.str_BadBlockTableDataIntegrity, languageResource.str_PrimaryInvalid, deviceConst.ConditionFail));
        }

        // Backup and mirroring rows are added only when there is more than one chip set.
        if (chipSetList.Count > 1)
        {
            if (badBlockTableBackupOK)
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_BadBlockTableDataIntegrity, languageResource.str_BackUpOK, deviceConst.ConditionPass));
            }
            else
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_BadBlockTableDataIntegrity, languageResource.str_BackUpInvalid, deviceConst.ConditionFail));
            }
            if (badBlockTableMirrored)
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_BadBlockTableMirrored, languageResource.str_Mirrored, deviceConst.ConditionPass));
            }
            else
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_BadBlockTableMirrored, languageResource.str_Unmirrored, deviceConst.ConditionFail));
            }
        }



        //Device Information
        if (deviceInformationBlockPrimaryOK)
        {
            diagnosticsList.Add(new diagnosticObject(languageResource.str_DeviceInformationDataIntegrity, languageResource.str_PrimaryOK, deviceConst.ConditionPass));
        }
        else
        {
            diagnosticsList.Add(new diagnosticObject(languageResource.str_DeviceInformationDataIntegrity, languageResource.str_PrimaryInvalid, deviceConst.ConditionFail));
        }

        if (chipSetList.Count > 1)
        {
            if (deviceInformationBlockBackupOK)
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_DeviceInformationDataIntegrity, languageResource.str_BackUpOK, deviceConst.ConditionPass));
            }
            else
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_DeviceInformationDataIntegrity, languageResource.str_BackUpInvalid, deviceConst.ConditionFail));
            }

            if (deviceInformationBlockMirrored)
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_DeviceInformationDataMirrored, languageResource.str_Mirrored, deviceConst.ConditionPass));
            }
            else
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_DeviceInformationDataMirrored, languageResource.str_Unmirrored, deviceConst.ConditionFail));
            }
        }

        //Program
        if (programBlockPrimaryOK)
        {
            diagnosticsList.Add(new diagnosticObject(languageResource.str_ProgramDataIntegrity, languageResource.str_PrimaryOK, deviceConst.ConditionPass));
        }
        else
        {
            diagnosticsList.Add(new diagnosticObject(languageResource.str_ProgramDataIntegrity, languageResource.str_PrimaryInvalid, deviceConst.ConditionFail));
        }

        if (chipSetList.Count > 1)
        {
            if (programBlockBackupOK)
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_ProgramDataIntegrity, languageResource.str_BackUpOK, deviceConst.ConditionPass));
            }
            else
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_ProgramDataIntegrity, languageResource.str_BackUpInvalid, deviceConst.ConditionFail));
            }

            if (programBlockMirrored)
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_ProgramDataMirrored, languageResource.str_Mirrored, deviceConst.ConditionPass));
            }
            else
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_ProgramDataMirrored, languageResource.str_Unmirrored, deviceConst.ConditionFail));
            }
        }

        //Calibrations
        if (calibrationBlockPrimaryOK)
        {
            diagnosticsList.Add(new diagnosticObject(languageResource.str_CalibrationsDataIntegrity, languageResource.str_PrimaryOK, deviceConst.ConditionPass));
        }
        else
        {
            diagnosticsList.Add(new diagnosticObject(languageResource.str_CalibrationsDataIntegrity, languageResource.str_PrimaryInvalid, deviceConst.ConditionFail));
        }

        if (chipSetList.Count > 1)
        {
            if (calibrationBlockBackupOK)
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_CalibrationsDataIntegrity, languageResource.str_BackUpOK, deviceConst.ConditionPass));
            }
            else
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_CalibrationsDataIntegrity, languageResource.str_BackUpInvalid, deviceConst.ConditionFail));
            }

            if (calibrationBlockMirrored)
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_CalibrationsDataMirrored, languageResource.str_Mirrored, deviceConst.ConditionPass));
            }
            else
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_CalibrationsDataMirrored, languageResource.str_Unmirrored, deviceConst.ConditionFail));
            }
        }

        // The EEPROM calibration row appears only when eepromCalibrationTrigger is set.
        if (eepromCalibrationTrigger)
        {
            if (calibrationsEEPROMOK)
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_CalibrationsEEPROM, languageResource.str_OK, deviceConst.ConditionPass));
            }
            else
            {
                diagnosticsList.Add(new diagnosticObject(languageResource.str_CalibrationsEEPROM, languageResource.str_Invalid, deviceConst.ConditionFail));
            }
        }
    }


	/// <summary>
	/// Rewrites device information, program, calibrations and tool history, in that order, each
	/// only when at least one stored copy was found valid. A region with no valid copy counts as
	/// success. Once a write fails, the later regions are skipped and false is returned.
	/// </summary>
	protected bool _restoreDeviceInformation(int comPortNumber, bool channelOpen)
	{
		bool returnValue = false;
		bool comPortOpened = false;
		if (channelOpen)
		{
			comPortOpened = true;
		}
		else
		{
			if(openComPort(comPortNumber, false))
			{
				comPortOpened = true;
			}
			else
			{
				comPortOpened = false;
			}
		}

		if (comPortOpened)
		{
			if (deviceInformationBlockPrimaryOK || deviceInformationBlockBackupOK)
			{
				returnValue = _writeDeviceInformation(comPortNumber, true);
			}
			else
			{
				returnValue = true;
			}

			if (returnValue)
			{
				if (programBlockPrimaryOK || programBlockBackupOK)
				{
					// An empty program is counted as done without writing.
					if (deviceSettings.programSteps.Count > 0)
					{
						returnValue = _writeProgramInformation(comPortNumber, true);
					}
					else
					{
						returnValue = true;
					}
				}
				else
				{
					returnValue = true;
				}
			}

			if (returnValue)
			{
				if (calibrationBlockPrimaryOK || calibrationBlockBackupOK)
				{
					returnValue = _writeCalibrations(comPortNumber, true);
				}
				else 
				{
					returnValue = true;
				}
			}

            if (returnValue)
            {
                // A null history list counts as success. An empty list, or toolHistoryFlag being
                // off, leaves the earlier result, which is true at this point.
                if (toolHistoryFlag)
                {
                    if (toolHistoryList != null)
                    {
                        if (toolHistoryList.Count > 0)
                        {
                            returnValue = _writeToolHistory(comPortNumber, true);
                        }
                    }
                    else
                    {
                        returnValue = true;
                    }
                }
            }
			

			if (!(channelOpen))
			{
				closeComPort();
			}
		}
		return returnValue;
	}

    /// <summary>
    /// Public entry to the overridable diagnostics rebuild.
    /// </summary>
    public void updateDiagnostics()
    {
        _updateDiagnostics();
    }

    /// <summary>
    /// Fills a block-sized buffer with the value 55 in every byte and hands it to _writeTestData,
    /// which writes it to the whole chunk containing block.
    /// </summary>
    public bool writeTestData(int comPortNumber, int chip, int sector, int block)
    {
        byte[] testData = new byte[blockSize];
        int testDataCounter = 0;
        for (int t = 0; t < testData.Length; t++)
        {
            testData[t] = Convert.ToByte(55);
            testDataCounter++;
            if (testDataCounter > 7)
            {
                testDataCounter = 0;
            }
        }
        return _writeTestData(comPortNumber, chip, sector, block, testData);
    }
    public virtual bool testCommand(int comPortNumber)
    {
        return false;
    }


    /// <summary>
    /// Always opens and closes its own port. It erases the chunk containing block, then writes the
    /// same buffer to each block of it, e.g. chunk 4 and block 9 write blocks 8 to 11. It stops at
    /// the first failed write.
    /// </summary>
    protected virtual bool _writeTestData(int comPortNumber, int chip, int sector, int block, byte[] testData)
    {
        bool returnValue = true;
        int chunkStartBlock = block / eraseBlockChunk * eraseBlockChunk;
        setToolStripStatus("Writing Test Data",toolStripMessageTypeCodes.status);

        if (openComPort(comPortNumber, false))
        {
            if (_eraseBlock_Chunk(comPortNumber, chip, sector, chunkStartBlock, true))
            {
                
                for (int t = 0; t < eraseBlockChunk; t++)
                {
                    setToolStripStatus("Writing Test Data: Block " + Convert.ToString(chunkStartBlock + t),toolStripMessageTypeCodes.status);
                    if (!(_writeBlock(comPortNumber, chip, sector, chunkStartBlock + t, testData, true, true)))
                    {
                        returnValue = false;
                        break;
                    }

                }
                
            }
            else
            {
                returnValue = false;
            }
            // The status text is cleared whether or not the writes succeeded.
            setToolStripStatus("", toolStripMessageTypeCodes.status);
            closeComPort();
        }
        else
        {
            returnValue = false;
        }

        return returnValue;
    }

    /// <summary>
    /// Returns true when chip is the first chip of any chip set, sector is 0 and block is below
    /// dataStartBlock. Empty chip sets are skipped, and the loop checks every set without stopping
    /// early.
    /// </summary>
    public bool isToolDetailsBlock(int chip, int sector, int block)
    {
        bool returnValue = false;
        for (int t = 0; t < chipSetList.Count; t++)
        {
            if (chipSetList[t].Count > 0)
            {
                if (chip == chipSetList[t][0])
                {
                    //Blocks before the data start block in sector zero hold the tool details
                    if (sector == 0)
                    {
                        if (block < dataStartBlock)
                        {
                            returnValue = true;
                        }
                    }
                }
            }
        }

        return returnValue;
    }


    /// <summary>
    /// Chip-major flat index, e.g. 4 sectors of 256 blocks: chip 1, sector 2, block 5 gives 1024 +
    /// 512 + 5 = 1541.
    /// </summary>
    public virtual int getBadBlockTableIndex(int chip, int sector, int block)
    {
        int returnValue = 0;
        returnValue = chip * numberOfSectors * numberOfBlocks + sector * numberOfBlocks + block;
        return returnValue;
    }

    /// <summary>
    /// Inverse of getBadBlockTableIndex: 1541 gives 1541/1024 = 1 for chip, 1541/256 = 6, mod 4 = 2
    /// for sector, and 1541 mod 256 = 5 for block. The modulo by numberOfChips wraps indexes past
    /// the last chip.
    /// </summary>
    protected virtual void lookupBadBlockTableIndex(int index, ref int chip, ref int sector, ref int block)
    {
        chip = Convert.ToInt32(Math.Truncate((double)index / (double)(numberOfSectors * numberOfBlocks))) % numberOfChips;
        sector = Convert.ToInt32(Math.Truncate((double)index / (double)(numberOfBlocks))) % numberOfSectors;
        block = index % numberOfBlocks;
    }

    protected virtual byte[] badBlockTableToBytes(bool[] badBlockTable)
    {
        byte packedByte;
        byte[] returnValue = new byte[blockSize];
        int dataLocationsLimit = 1 + numberOfChips * numberOfSectors;
        int lineDataOffset = 0;
        int lineStartOffset = 1;

        returnValue[0] = 0x88;
        for (int t = 1; t < blockSize; t++)
        {
            returnValue[t] = 0xFF;
        }

        while (lineStartOffset < dataLocationsLimit)
        {
            // A line is packed only when the table holds all 256 of its entries. Otherwise the
            // line stays 0xFF and lineDataOffset does not move.
            if (((lineStartOffset - 1) * 256 + 256) <= badBlockTable.Length)
            {
                // Each of the lineSize/2 bytes carries 8 consecutive entries.
                for (int t = 0; t < lineSize/2; t++)
                {
                    packedByte = 0xFF;
                    for (int n = 0; n < 8; n++)
                    {
                        if (badBlockTable[lineDataOffset + n] == true)
                        {
                            // Clears bit n for entry n: n = 7 gives 0xFF7F & 0xFF = 0x7F, and n =
                            // 0 gives 0x1FE & 0xFF = 0xFE.
                            int clearMask = 0xFF7F;
                            clearMask = clearMask >> (7 - n);
                            int bitMask = clearMask & 0xFF;
                            packedByte = Convert.ToByte(packedByte & bitMask);
                        }
                    }
                    lineDataOffset += 8;
                    returnValue[lineStartOffset * lineSize + t] = packedByte;
                }
            }
            lineStartOffset++;
        }
        return returnValue;
    }
    /// <summary>
    /// Unpacks a table written in the badBlockTableToBytes layout. It needs a non-null array of at
    /// least 64 bytes with 0x88 at index 0, and returns null otherwise or on any exception. A
    /// cleared bit becomes true (bad) and a set bit false.
    /// </summary>
    protected virtual bool[] parseBadBlockTable(byte[] blockData)
    {
        int index = 0;
        int numberChipsXSectors;
        int lineStart;
        int lineIndex;
        int sectorCounter;
        bool[] returnValue = null;
        try
        {
            if (blockData != null)
            {
                if (blockData.Length >= 64)
                {
                    if (blockData[0] == 0x88)
                    {
                        numberChipsXSectors = numberOfChips * numberOfSectors;
                        returnValue = new bool[numberChipsXSectors * numberOfBlocks];
                        sectorCounter = 0;
                        lineStart = 1;
                        lineIndex = 1;
                        while (lineStart <= numberChipsXSectors)
                        {
                            for (int j = 0; j < 32; j++)
                            {
                                for (int n = 0; n <= 7; n++)
                                {
                                    index = (lineIndex - 1) * numberOfBlocks + j * 8 + (7 - n);
                                    if (((blockData[lineStart * 64 + j] & (0x80 >> n))) == 0)
                                    {
                                        returnValue[index] = true;
                                    }
                                    else
                                    {
                                        returnValue[index] = false;
                                    }
                                }
                            }
                            //NOTE: lines are expected to be in order to start with 
                            if (sectorCounter >= numberOfSectors - 1)
                            {
                                sectorCounter = 0;
                                lineStart++;
                                lineStart += numberChipsXSectors - numberOfSectors;
                            }
                            else
                            {
                                sectorCounter++;
                                lineStart++;
                            }
                            lineIndex++;
                        }
                    }
                }
            }
        }
        catch
        {
            returnValue = null;
        }
        return returnValue;
    }

    /// <summary>
    /// Virtual default: returns no tables and reports both copies as invalid and unmirrored.
    /// </summary>
    protected virtual void parseBadBlockTable(byte[] blockData, out bool[] primaryBadBlockTable, out bool[] backupBadBlockTable, out bool primaryOK, out bool backupOK, out bool badBlockTableMirrored)
    {
        primaryBadBlockTable = null;
        backupBadBlockTable = null;
        primaryOK = false;
        backupOK = false;
        badBlockTableMirrored = false;
    }

    /// <summary>
    /// Returns "" for a blank device (first 11 bytes all 0xFF) or when byte 20 is zero. Otherwise
    /// it reads bytes 20 to 39 and keeps only printable ASCII 32 to 126, minus nine listed codes;
    /// dropped bytes are left out, not replaced. As a side effect, deviceInfo.serialNumber is
    /// cleared, and the result is only returned.
    /// </summary>
    protected virtual string parseDeviceSerialNumber(byte[] lineData)
    {
        string returnValue = "";

        try
        {
            if ((lineData[0] == 0xFF) && (lineData[1] == 0xFF) && (lineData[2] == 0xFF) && (lineData[3] == 0xFF) && (lineData[4] == 0xFF) && (lineData[5] == 0xFF) && (lineData[6] == 0xFF) && (lineData[7] == 0xFF) && (lineData[8] == 0xFF) && (lineData[9] == 0xFF) && (lineData[10] == 0xFF))
            {
                //Device is blank, return empty serial number
                return returnValue;
            }
            else
            {
                if (lineData[20] != 0)
                {
                    deviceInfo.serialNumber = "";
                    for (int t = 0; t <= 19; t++)
                    {
                        if (lineData[20 + t] > 31 && lineData[20 + t] < 127 && lineData[20 + t] != 47 && lineData[20 + t] != 92 && lineData[20 + t] != 58 && lineData[20 + t] != 42 && lineData[20 + t] != 63 && lineData[20 + t] != 34 && lineData[20 + t] != 60 && lineData[20 + t] != 62 && lineData[20 + t] != 124)
                        {
                            returnValue += Convert.ToChar(lineData[20 + t]);
                        }
                    }
                }
            }
        }
        catch (ArgumentOutOfRangeException)
        {
            //It doesn't really matter, this malformed serial number will just display as empty
        }
        return returnValue;
    }


}
