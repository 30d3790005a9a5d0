/*
 * Erases, downloads and rewrites the records kept in the tool's flash memory over the serial port,
 * and runs a diagnostics pass. Each method either reuses a channel the caller already holds
 * (channelOpen true) or opens the port itself and closes it before returning, so a caller can
 * chain several operations on one connection. The device information, program, calibration and
 * tool history writers first refresh mainBadBlockTable with _readBadBlockTable, serialize their
 * record once, then erase and rewrite one fixed block in toolDataSector on the first chip of each
 * non-empty chipSetList entry, stopping at the first failure. Job download walks a job's chip,
 * sector and block range, skips blocks marked bad, parses each block read into samples and appends
 * them to the raw and real data files as it goes. Progress and outcomes are reported through the
 * status strip, the progress bar and yes/no prompts.
 */
using System;
using System.Collections.Generic;
using Gateway;

namespace Gateway.Device_Classes.Memory_Tools;
public partial class genericMemoryTool
{
    //Function to erase all jobs in the chipSetList
    protected virtual Boolean _eraseAllJobs(int comPortNumber,Boolean channelOpen)
    {
        // Stays false until at least one block erase succeeds, so a run that finds no block to
        // erase, or where every erase fails and the user carries on, returns false and also skips
        // the job start time erase further down.
        Boolean functionReturnValue = false;
        int sector;
        int block;
        Boolean connected = false;
        // Counts block positions walked by the main loop in steps of eraseBlockChunk, including
        // positions that were not erased; it is the numerator of the progress percentage.
        int thisBlock = 0;

        // When the caller already holds the channel, the port is neither opened nor closed here;
        // otherwise it is opened now and closed on each exit path that follows a successful open.
        if (channelOpen)
        {
            connected = true;
        }
        else
        {
            if (openComPort(comPortNumber,false))
            {
                connected = true;
            }
            else
            {
                connected = false;
            }
        }

        // The bad block table is read into mainBadBlockTable before anything is erased; if that
        // read fails, no block is erased, jobList is left alone, the port is still closed and the
        // method returns false.
        if (connected)
        {
            //read bad block table
            if (_readBadBlockTable(comPortNumber, out mainBadBlockTable,false,true))
            {
                //combine list
                List<int> tempChipList = combineAndSortIntegerLists(chipSetList, 0);
                setToolStripStatus(Gateway.languageResource.str_DeletingAllJobs, toolStripMessageTypeCodes.status);
                // Progress denominator: every block position of every chip, whether erased or
                // stepped over. For example 2 chips, 4 sectors and 64 blocks give 512; once
                // thisBlock reaches 256 the bar shows 50.
                float tempMaxProgressFloat = tempChipList.Count * numberOfSectors * numberOfBlocks;
                // b takes each chip number from the single list that combineAndSortIntegerLists
                // builds from chipSetList, so the erase walks one merged chip list instead of each
                // chip set in turn.
                foreach (int b in tempChipList)
                {
                    for (sector = 0; sector < numberOfSectors; sector++)
                    {
                        //erase each block in the ToolData sector
                        for (block = 0; block < numberOfBlocks; block += eraseBlockChunk)
                        {
                            // Only positions for which isToolDataBlock returns true are erased;
                            // the loop moves block forward by eraseBlockChunk between calls, so
                            // _eraseBlock_Chunk is only called at chunk starts such as 0, 8, 16
                            // when the chunk size is 8.
                            if (isToolDataBlock(b,sector, block))
                            {
                                if (_eraseBlock_Chunk(comPortNumber, b, sector, block,true))
                                {
                                    // Progress is computed from thisBlock before it is advanced,
                                    // so it counts positions already passed; the status text works
                                    // out the same ratio in double and shows it with two decimals,
                                    // for example 128 of 512 gives 25.00%.
                                    updateProgressBar(System.Convert.ToInt16((thisBlock / tempMaxProgressFloat) * 100));
                                    setToolStripStatus(Gateway.languageResource.str_DeletingAllJobs + " ( " + String.Format("{0:F2}", System.Convert.ToDouble(thisBlock) / (tempChipList.Count * numberOfSectors * numberOfBlocks) * 100) + "% )", toolStripMessageTypeCodes.status);
                                    functionReturnValue = true;
                                }
                                else
                                {
                                    // The prompt names the chip, sector and block that failed,
                                    // with a carriage return before the question. A true response
                                    // ends the whole erase at once, setting the error status,
                                    // resetting the bar, closing a port it opened and returning
                                    // false; a false response moves on to the next chunk.
                                    if (setMessageBoxMessage_PromptResponseText(Gateway.languageResource.str_EraseFailed + " " + Gateway.languageResource.str_Chip + ": " + System.Convert.ToString(b) + " "
                                        + Gateway.languageResource.str_Sector + ": " + System.Convert.ToString(sector) + " "
                                        + Gateway.languageResource.str_Block + ": " + System.Convert.ToString(block) + System.Convert.ToChar(13) + Gateway.languageResource.str_ContinueDeleting, messageBoxMessageIndex.showQuestion))
                                    {
                                        setToolStripStatus(Gateway.languageResource.str_Error, toolStripMessageTypeCodes.status);
                                        updateProgressBar(0);
                                        if (!channelOpen) { closeComPort(); }
                                        return false;
                                    }
                                }

                            }
                            // Advanced for every chunk position, erased or not, so the percentage
                            // follows position in memory rather than the number of erases done.
                            thisBlock += eraseBlockChunk;

                        }
                    }
                }
                // jobList is emptied once the walk ends, whatever the erase results, provided the
                // bad block table was read; a null jobList raises NullReferenceException, which is
                // swallowed so the start time erase still runs.
                try
                {
                    jobList.Clear();
                }
                catch (NullReferenceException)
                {

                }
                if (functionReturnValue)
                {
                    // Job start time blocks are erased only when jobStartTimeFlag is set and the
                    // main loop erased at least one chunk.
                    if (jobStartTimeFlag)
                    {
                        setToolStripStatus(Gateway.languageResource.str_ErasingJobStartTime, toolStripMessageTypeCodes.status);
                        //erase all blocks in jobStartTimeBlockSet
                        int[] jobStartTimeBlockArray = new int[jobStartTimeBlockSet.Count];
                        // The copy gives _eraseBlock_Selected the start time block numbers as an
                        // int array.
                        for (int m = 0; m < jobStartTimeBlockSet.Count; m++)
                        {
                            jobStartTimeBlockArray[m] = jobStartTimeBlockSet[m];
                        }
                        // The start time blocks are cleared in toolDataSector on the first chip of
                        // each non-empty chip set; empty chip sets are skipped and the first
                        // failed erase stops the loop with a false result, leaving later chip sets
                        // as they were.
                        for (int m = 0; m < chipSetList.Count; m++)
                        {
                            if (chipSetList[m].Count > 0)
                            {
                                if (_eraseBlock_Selected(comPortNumber, chipSetList[m][0], toolDataSector, jobStartTimeBlockArray, true))
                                {
                                    functionReturnValue = true;
                                }
                                else
                                {
                                    functionReturnValue = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Reached after the erase and also after a failed bad block table read, so a port
            // opened here is closed either way.
            if (!channelOpen) { closeComPort(); }
        }
        return functionReturnValue;
    }


    //Function to download a single job from a tool
    //Returns true or false
    protected virtual Boolean _downloadSingleJob(Int32 comPortNumber,ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings,Boolean channelOpen)
    {
        //I'm going to try to make this as generic as possible so that it will run on any device using the WellaRo_PM4 gateway
        Boolean functionReturnValue = true;
        Boolean connected = false;
        Int32 thisSector;
        Int32 thisSectorMax;
        Int32 thisBlockMax;
        Int32 thisBlockMin;
        // Filled by _readBlock through ref for each block read and reused for the next one.
        byte[] thisBlock = null;
        int sampleCounter = 0;
        // Position of the current chip, sector and block in the bad block table, as returned by
        // getBadBlockTableIndex.
        int roundCounter = 0;
        Boolean[] tempBadBlockTable;

        List<sample> extractedSamples = new List<sample>();

        // Progress denominator, fixed at the job's totalBlocks on entry; jobDownloadLocationFloat
        // is the numerator.
        float jobStartTimeFloat = myJob.totalBlocks;
        float jobDownloadLocationFloat = 0;

        if (channelOpen)
        {
            connected = true;
        }
        else
        {
            if (openComPort(comPortNumber,false))
            {
                connected = true;
            }
            else
            {
                connected = false;
            }
        }


        if (connected)
        {
            // This method does not read the bad block table; it uses mainBadBlockTable as left by
            // an earlier read, or a table from makeFakeBadBlockTable when none exists, so the bad
            // block check below always has a table to index.
            if (mainBadBlockTable == null)
            {
                tempBadBlockTable = makeFakeBadBlockTable();
            }
            else
            {
                tempBadBlockTable = mainBadBlockTable;
            }


            //--Step 1--Lets clear the decks and get ready to accept download of the job.
            myJob.sampleCounter = 0;
            myJob.jobDuration_Seconds = 0;  //Clears out the duration of the job.
            // Samples from any earlier download are dropped so this run starts from an empty list.
            myJob.samples.Clear();

            //These are limits flag used to determine out of limits
            myJob.minimumTemperature_PressureCount = UInt32.MaxValue;
            // Every minimum starts at its type's largest value and every maximum at its smallest,
            // so any real value compares below the minimum and above the maximum; double.MinValue
            // is the most negative double, not the smallest positive one.
            myJob.minimumTemperature_TemperatureCount = UInt32.MaxValue;
            myJob.maximumTemperature_PressureCount = uint.MinValue;
            myJob.maximumTemperature_TemperatureCount = uint.MinValue;
            myJob.minimumPressure_PressureCount = UInt32.MaxValue;
            myJob.minimumPressure_TemperatureCount = UInt32.MaxValue;
            myJob.maximumPressure_PressureCount = uint.MinValue;
            myJob.maximumPressure_TemperatureCount = uint.MinValue;
            myJob.minimumRealTemperature = double.MaxValue;
            myJob.maximumRealTemperature = double.MinValue;
            myJob.minimumRealPressure = double.MaxValue;
            myJob.maximumRealPressure = double.MinValue;

            if (toolHistoryFlag)
            {
                // A new historyEntry replaces the job's old one only when toolHistoryFlag is set.
                myJob.historyEntry = new historyEntry();
            }
            //--Finish Step 1---------------

            //Writes a header on the files we will write data to


            if (calibrationInfo != null)
            {
                // Real value files need calibrationInfo, so without it only the raw files get
                // headers; each encoded copy is started only when its jobFileSettings flag is set.
                writeJobFileReal_Header(myJob, myJob.realValuesFileName, calibrationInfo, jobFileSettings, false);
                if (jobFileSettings.EncodeRealFile)
                {
                    writeJobFileReal_Header(myJob, myJob.realValuesEncodedFileName, calibrationInfo, jobFileSettings, true);
                }
            }
            writeJobFileRaw_Header(myJob, myJob.rawValuesFileName, jobFileSettings, false);
            if (jobFileSettings.EncodeRawFile)
            {
                writeJobFileRaw_Header(myJob, myJob.rawValuesEncodedFileName, jobFileSettings, true);
            }

            // Job numbers shown to the user are jobIndex plus one.
            setToolStripStatus(Gateway.languageResource.str_Downloading + " " + Gateway.languageResource.str_Job + " " + System.Convert.ToString(myJob.jobIndex + 1), toolStripMessageTypeCodes.status);

            //Lets start at the jobs startChip and start Sector and read through the size of the job.
            foreach (int b in myJob.chipSet)
            {
                // On startChip the sectors begin at startSector and on endChip they stop at
                // endSector; chips in between run from sector 0 to the last sector. For example
                // startChip 0 at sector 3 and endChip 1 at sector 1, with 4 sectors, reads chip 0
                // sector 3 and then chip 1 sectors 0 and 1.
                if (b == myJob.startChip)
                {
                    thisSector = myJob.startSector;
                }
                else
                {
                    thisSector = 0;
                }

                if (b == myJob.endChip)
                {
                    thisSectorMax = myJob.endSector;
                }
                else
                {
                    thisSectorMax = numberOfSectors - 1;
                }

                for (int sectorCounter = thisSector; sectorCounter <= thisSectorMax; sectorCounter++)
                {
                    // The block range is narrowed the same way, but only in the exact start sector
                    // of startChip and the exact end sector of endChip; both bounds are inclusive,
                    // so a job whose endBlock is 10 has block 10 read.
                    if (sectorCounter == myJob.startSector && b == myJob.startChip)
                    {
                        thisBlockMin = myJob.startBlock;
                    }
                    else
                    {
                        thisBlockMin = 0;
                    }

                    if (sectorCounter == myJob.endSector && b == myJob.endChip)
                    {
                        thisBlockMax = myJob.endBlock;
                    }
                    else
                    {
                        thisBlockMax = numberOfBlocks - 1;
                    }

                    for (int blockCounter = thisBlockMin; blockCounter <= thisBlockMax; blockCounter++)
                    {
                        // A block is read only when the table does not mark it bad and
                        // isToolDataBlock returns true; any other block is passed over without a
                        // read but still counted for progress.
                        roundCounter= getBadBlockTableIndex(b,sectorCounter,blockCounter);
                        //Interaction with Hardware
                        if (!tempBadBlockTable[roundCounter] && isToolDataBlock(b, sectorCounter, blockCounter))
                        {
                            if (_readBlock(comPortNumber, b, sectorCounter, blockCounter, ref thisBlock, true))
                            {
                                // parseJobBlock gets myJob by ref and returns the samples found in
                                // this block; they are appended to the data files at once, so the
                                // files grow block by block during the download.
                                extractedSamples = parseJobBlock(thisBlock, ref myJob, calibrationInfo, jobFileSettings);

                                //Write the datafile
                                if (calibrationInfo != null)
                                {
                                    writeJobFileReal_Data(myJob, myJob.realValuesFileName, extractedSamples, jobFileSettings, false);
                                    if (jobFileSettings.EncodeRealFile)
                                    {
                                        writeJobFileReal_Data(myJob, myJob.realValuesEncodedFileName, extractedSamples, jobFileSettings, true);
                                    }
                                }
                                // The raw file is written for every block read, with or without
                                // calibration data.
                                writeJobFileRaw_Data(myJob, myJob.rawValuesFileName, extractedSamples, jobFileSettings,  false);
                                if (jobFileSettings.EncodeRawFile)
                                {
                                    writeJobFileRaw_Data(myJob, myJob.rawValuesEncodedFileName, extractedSamples, jobFileSettings, true);
                                }
                            }
                            else
                            {
                                //could not read a non-bad block in the job
                                if (setMessageBoxMessage_PromptResponseText(Gateway.languageResource.str_MemoryReadFail + " " + Gateway.languageResource.str_Chip + ": " + System.Convert.ToString(b) + " "
                                    + Gateway.languageResource.str_Sector + ": " + System.Convert.ToString(sectorCounter) + " "
                                    + Gateway.languageResource.str_Block + ": " + System.Convert.ToString(blockCounter) + System.Convert.ToChar(13) + System.Convert.ToChar(13) + Gateway.languageResource.str_DoYouWishToContinue, messageBoxMessageIndex.showQuestion))
                                {
                                    // Reached when the prompt after a failed read returns true:
                                    // the samples gathered so far are finished as after a full
                                    // download (duration, optional smoothing and voltage files,
                                    // limit check, jobDownloaded) and false is returned. A false
                                    // response skips this block and the download goes on.
                                    if (myJob.samples.Count > 0)
                                    {
                                        sampleCounter = myJob.samples.Count - 1;
                                        // The job duration is taken as the timeStamp_Seconds of
                                        // the last sample in the list.
                                        myJob.jobDuration_Seconds = myJob.samples[sampleCounter].timeStamp_Seconds;
                                        //Write the datafile
                                        if (jobFileSettings.enableDataSmoothing)
                                        {
                                            // smoothData changes myJob.samples in place, and
                                            // writeJobFileReal then writes the real file again
                                            // from the whole smoothed list.
                                            smoothData(ref myJob.samples, jobFileSettings.pressureSmoothingThreshold);
                                            writeJobFileReal(myJob, myJob.realValuesFileName,myJob.samples, calibrationInfo, jobFileSettings, false);
                                        }
                                        if (voltageFileFlag)
                                        {
                                            // calculateVoltages is given the job index, not myJob,
                                            // and is called before the voltage files are written
                                            // from myJob.samples.
                                            calculateVoltages(myJob.jobIndex);
                                            writeJobFileVoltage(myJob, myJob.voltageFileName, myJob.samples, jobFileSettings, false);
                                            if (jobFileSettings.EncodeVoltageFile)
                                            {
                                                writeJobFileVoltage(myJob, myJob.voltageEncodedFileName, myJob.samples, jobFileSettings, true);
                                            }
                                        }
                                        // Checks the gathered values against the device's pressure
                                        // and temperature ratings before the partial job is marked
                                        // downloaded.
                                        myJob.checkJobLimits(ref myJob, deviceInfo.pressureRating, deviceInfo.temperatureRating);
                                        myJob.jobDownloaded = true;

                                    }
                                    if (!channelOpen) { closeComPort(); }
                                    return false;
                                }
                            }
                        }
                        // Advanced for every block in the job's range, read or skipped, and
                        // clamped to totalBlocks so the bar stops at 100. For example with
                        // totalBlocks 200, after 50 positions the bar shows 25 and the status
                        // 25.00%.
                        jobDownloadLocationFloat++;
                        if (jobDownloadLocationFloat > myJob.totalBlocks)
                        {
                            jobDownloadLocationFloat = myJob.totalBlocks;
                        }
                        updateProgressBar(System.Convert.ToInt16((jobDownloadLocationFloat / jobStartTimeFloat) * 100));
                        setToolStripStatus(Gateway.languageResource.str_Downloading + " " + Gateway.languageResource.str_Job + " " + System.Convert.ToString(myJob.jobIndex + 1) + " ( " + String.Format("{0:F2}", System.Convert.ToDouble(jobDownloadLocationFloat) / jobStartTimeFloat * 100) + "% )", toolStripMessageTypeCodes.status);
                    }
                }
            }

            //Store some information to the job
            try
            {
                // With no samples the index is -1 and the list access throws; the empty catch
                // leaves jobDuration_Seconds at the 0 set in step 1.
                sampleCounter = myJob.samples.Count - 1;
                myJob.jobDuration_Seconds = myJob.samples[sampleCounter].timeStamp_Seconds;
            }
            catch
            {

            }


            //Write the datafile
            if (jobFileSettings.enableDataSmoothing)
            {
                // Same smoothing and rewrite of the real file as on the aborted path, now over
                // every sample of the job.
                smoothData(ref myJob.samples, jobFileSettings.pressureSmoothingThreshold);
                writeJobFileReal(myJob, myJob.realValuesFileName, myJob.samples,calibrationInfo, jobFileSettings, false);
            }
            if (voltageFileFlag)
            {
                // Voltage files are produced only when voltageFileFlag is set, with an encoded
                // copy when EncodeVoltageFile is set.
                calculateVoltages(myJob.jobIndex);
                writeJobFileVoltage(myJob, myJob.voltageFileName,myJob.samples, jobFileSettings, false);
                if (jobFileSettings.EncodeVoltageFile)
                {
                    writeJobFileVoltage(myJob, myJob.voltageEncodedFileName,myJob.samples, jobFileSettings, true);
                }
            }

            // The job program is exported only when localJobProgramFlag is set and the job carries
            // a program.
            if (localJobProgramFlag)
            {
                //Write the job program to a file
                if (myJob.jobProgram != null)
                {
                    exportJobProgram(myJob.jobProgramFileName, myJob);
                }

            }
            if (calibrationInfo != null)
            {
                // On the full path, limits are checked only when calibrationInfo was supplied.
                myJob.checkJobLimits(ref myJob, deviceInfo.pressureRating, deviceInfo.temperatureRating);                

            }
            // The job is marked downloaded and the method returns true even when some blocks
            // failed and the user chose to go on; false comes only from a failed connection or a
            // download stopped at a read failure prompt.
            myJob.jobDownloaded = true;
            if (!channelOpen) { closeComPort(); }
        }
        else
        {
            functionReturnValue = false;
        }
        return functionReturnValue;
    }

    //Function to write the badBlockTable to the main sector
    protected virtual Boolean _writeBadBlockTable(Int32 comPortNumber,bool[] badBlockTable, Boolean channelOpen)
    {
        // Becomes true only after an erase and write succeed on a chip set, so an empty
        // chipSetList, or one whose sets are all empty, returns false.
        Boolean functionReturnValue = false;
        Boolean thisChannel = false;
        //First thing is to erase the sector it is about to be written to
        //we will only erase chip 0 in this sector because the algorithm expects to see the bad block table in this sector

        byte[] thisBlock=new byte[blockSize];
        // Opens the port only when the caller does not already hold the channel; the matching
        // close is at the end.
        if (channelOpen)
        {
            thisChannel = true;
        }
        else
        {
            if (openComPort(comPortNumber,false))
            {
                thisChannel = true;
            }
            else
            {
                thisChannel = false;
            }

        }
        if (thisChannel)
        {
            setToolStripStatus("Writing Bad Block Table", toolStripMessageTypeCodes.status);

            //Loop through the Chip sets
            for (int i=0;i<chipSetList.Count;i++)
            {
                // Every non-empty chip set gets its own copy of the table on its first chip, at
                // badBlockTable_BlockAddress in toolDataSector; the block is erased right before
                // it is written, and the first failed erase or write ends the loop with false and
                // leaves later chip sets untouched.
                if (chipSetList[i].Count > 0)
                {
                    // Unlike the other record writers here, the bad block table is not read first,
                    // since the table to store comes in as badBlockTable.
                    if (_eraseBlock_Single(comPortNumber, chipSetList[i][0], toolDataSector, badBlockTable_BlockAddress, false, true))
                    {
                        //If Erased write the memory--------
                        thisBlock = badBlockTableToBytes(badBlockTable);
                        // The bytes come from the same badBlockTable for every chip set, so each
                        // copy holds the same content.
                        if (_writeBlock(comPortNumber, chipSetList[i][0], toolDataSector, badBlockTable_BlockAddress, thisBlock, false, true))
                        {
                            functionReturnValue = true;
                            setToolStripStatus("Bad Block Table Written", toolStripMessageTypeCodes.status);
                        }
                        else
                        {
                            functionReturnValue = false;
                            break;
                        }
                        //--End of the writing
                    }
                    else
                    {
                        functionReturnValue = false;
                        break;
                    }
                }
            }

            if (!channelOpen) { closeComPort(); }
        }
        return functionReturnValue;

    }

    //Function to write the device information
    protected virtual Boolean _writeDeviceInformation(int comPortNumber, Boolean channelOpen)
    {

        Boolean functionReturnValue = false;
        Boolean connected = false;

        if (channelOpen)
        {
            connected = true;
        }
        else
        {
            if (openComPort(comPortNumber,false))
            {
                connected = true;
            }
            else
            {
                connected = false;
            }
        }

        if (connected)
        {
            // The status is set, then mainBadBlockTable is refreshed; if that read fails nothing
            // is erased and false is returned after the port is closed.
            setToolStripStatus(Gateway.languageResource.str_SavingToolInfo, toolStripMessageTypeCodes.status);

            //Read the badblockTable
            if (_readBadBlockTable(comPortNumber,out mainBadBlockTable,false,true))
            {
                // The device information is serialized once and the same bytes go to every chip
                // set's first chip at deviceInfo_BlockAddress.
                byte[] thisBlock = deviceInformationToBytes(true);


                //Loop through the Chip sets
                for (int i = 0; i < chipSetList.Count; i++)
                {
                    // Empty chip sets are skipped; the first failed erase or write stops the loop
                    // with false, so chip sets after it keep their previous record.
                    if (chipSetList[i].Count > 0)
                    {
                        if (_eraseBlock_Single(comPortNumber, chipSetList[i][0], toolDataSector, deviceInfo_BlockAddress, false,true))
                        {
                            if (_writeBlock(comPortNumber, chipSetList[i][0], toolDataSector, deviceInfo_BlockAddress, thisBlock, false, true))
                            {
                                functionReturnValue = true;
                            }
                            else
                            {
                                functionReturnValue = false;
                                break;
                            }
                        }
                        else
                        {
                            functionReturnValue = false;
                            break;
                        }
                    }
                }

            }
            else
            {
                functionReturnValue = false;
            }

            if (!channelOpen) { closeComPort(); }

        }
        return functionReturnValue;
    }

    //Function to write the program information to the main sector
    protected virtual Boolean _writeProgramInformation(Int32 comPortNumber, Boolean channelOpen)
    {

        Boolean functionReturnValue = false;
        Boolean connected = false;

        if (channelOpen)
        {
            connected = true;
        }
        else
        {
            if (openComPort(comPortNumber,false))
            {
                connected = true;
            }
            else
            {
                connected = false;
            }
        }

        if (connected)
        {
            setToolStripStatus(Gateway.languageResource.str_SavingProgramInfo, toolStripMessageTypeCodes.status);

            if (_readBadBlockTable(comPortNumber, out mainBadBlockTable, false, true))
            {
                // The program record is serialized once before the loop and written at
                // programInfo_BlockAddress in toolDataSector on each chip set's first chip.
                byte[] thisBlock = programToBytes();

                //Loop through the Chip sets
                for (int i = 0; i < chipSetList.Count; i++)
                {
                    if (chipSetList[i].Count > 0)
                    {
                        if (_eraseBlock_Single(comPortNumber, chipSetList[i][0], toolDataSector, programInfo_BlockAddress, false, true))
                        {
                            if (_writeBlock(comPortNumber, chipSetList[i][0], toolDataSector, programInfo_BlockAddress, thisBlock, false, true))
                            {
                                functionReturnValue = true;
                                // The success message is shown after each chip set written, not
                                // once at the end.
                                setToolStripStatus(Gateway.languageResource.str_ProgramSuccess, toolStripMessageTypeCodes.status);
                            }
                            else
                            {
                                functionReturnValue = false;
                                break;

                            }
                        }
                        else
                        {
                            functionReturnValue = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                functionReturnValue = false;
            }
            if (!channelOpen) { closeComPort(); }
        }
        return functionReturnValue;
    }

    //Function to write the calibrations
    protected virtual Boolean _writeCalibrations(Int32 comPortNumber, Boolean channelOpen)
    {

        Boolean functionReturnValue = false;
        Boolean connected = false;

        if (channelOpen)
        {
            connected = true;
        }
        else
        {
            if (openComPort(comPortNumber,false))
            {
                connected = true;
            }
            else
            {
                connected = false;
            }
        }

        if (connected)
        {
            setToolStripStatus(Gateway.languageResource.str_WritingCalibrationFile, toolStripMessageTypeCodes.status);
            // If this read fails, nothing is erased and the result stays at its initial false.
            if (_readBadBlockTable(comPortNumber, out mainBadBlockTable, false, true))
            {
                // calibrationInfo here is a member of the class, not a parameter; its bytes go to
                // calibrations_BlockAddress on each chip set's first chip.
                byte[] thisBlock = calibrationsToBytes(calibrationInfo);
                //Loop through the Chip sets
                for (int i = 0; i < chipSetList.Count; i++)
                {
                    if (chipSetList[i].Count > 0)
                    {
                        if (_eraseBlock_Single(comPortNumber, chipSetList[i][0], toolDataSector, calibrations_BlockAddress, false, true))
                        {
                            if (_writeBlock(comPortNumber, chipSetList[i][0], toolDataSector, calibrations_BlockAddress, thisBlock, false, true))
                            {
                                functionReturnValue = true;
                            }
                            else
                            {
                                functionReturnValue = false;
                                break;
                            }
                        }
                        else
                        {
                            functionReturnValue = false;
                            break;
                        }
                    }
                }
            }


            if (!channelOpen) { closeComPort(); }
        }
        // The status strip is cleared on every exit, including when the port could not be opened.
        setToolStripStatus("", toolStripMessageTypeCodes.status);
        return functionReturnValue;
    }

    //Function to write the tool history
    protected virtual Boolean _writeToolHistory(int comPortNumber, Boolean channelOpen)
    {
        Boolean functionReturnValue = false;

        // Without toolHistoryFlag there is nothing to store, so the method returns true without
        // touching the port or the status strip.
        if (toolHistoryFlag)
        {
            Boolean connected = false;

            if (channelOpen)
            {
                connected = true;
            }
            else
            {
                if (openComPort(comPortNumber,false))
                {
                    connected = true;
                }
                else
                {
                    connected = false;
                }
            }

            if (connected)
            {
                setToolStripStatus(Gateway.languageResource.str_WritingToolHistory, toolStripMessageTypeCodes.status);

                if (_readBadBlockTable(comPortNumber, out mainBadBlockTable, false, true))
                {
                    // The history record is serialized once and written at
                    // toolHistory_BlockAddress on each chip set's first chip, erase before write,
                    // stopping at the first failure.
                    byte[] thisBlock = toolHistoryToBytes();
                    //Loop through the Chip sets
                    for (int i = 0; i < chipSetList.Count; i++)
                    {
                        if (chipSetList[i].Count > 0)
                        {
                            if (_eraseBlock_Single(comPortNumber, chipSetList[i][0], toolDataSector, toolHistory_BlockAddress, false, true))
                            {
                                if (_writeBlock(comPortNumber, chipSetList[i][0], toolDataSector, toolHistory_BlockAddress, thisBlock, false, true))
                                {
                                    functionReturnValue = true;
                                }
                                else
                                {
                                    functionReturnValue = false;
                                    break;

                                }
                            }
                            else
                            {
                                functionReturnValue = false;
                                break;
                            }
                        }
                    }
                }


                if (!channelOpen) { closeComPort(); }
            }
        }
        else
        {
            return true;
        }
        setToolStripStatus("", toolStripMessageTypeCodes.status);
        return functionReturnValue;
    }

    //Function to write the job start times
    protected virtual Boolean _writeJobStartTimeList(Int32 comPortNumber, Boolean channelOpen)
    {
        Boolean functionReturnValue = false;
        Boolean connected = false;
        Boolean returnFromFunction = false;

        // Returns true without connecting when jobStartTimeFlag is off or jobStartTimeList is
        // null.
        if (jobStartTimeFlag)
        {
            if (jobStartTimeList != null)
            {
                if (channelOpen)
                {
                    connected = true;
                }
                else
                {
                    if (openComPort(comPortNumber,false))
                    {
                        connected = true;
                    }
                    else
                    {
                        connected = false;
                    }
                }

                if (connected)
                {
                    setToolStripStatus(Gateway.languageResource.str_WritingJobStartTime, toolStripMessageTypeCodes.status);

                    //combine list
                    List<byte[]> thisJobStartTimeByteList;
                    byte[] thisJobStartTimeByteArray;
                    // The copy gives _eraseBlock_Selected the start time block numbers as an int
                    // array.
                    int[] jobStartTimeBlockArray = new int[jobStartTimeBlockSet.Count];
                    int thisBlock;
                    for (int m = 0; m < jobStartTimeBlockSet.Count; m++)
                    {
                        jobStartTimeBlockArray[m] = jobStartTimeBlockSet[m];
                    }
                    if (_readBadBlockTable(comPortNumber, out mainBadBlockTable,false,true))
                    {
                        //Loop through the Chip sets
                        for (int i = 0; i < chipSetList.Count; i++)
                        {
                            if (chipSetList[i].Count > 0)
                            {
                                // Every start time block is erased on every chip set in one pass,
                                // one call per chip set, before any writing; writing starts only
                                // if each of those erases succeeded.
                                if (_eraseBlock_Selected(comPortNumber, chipSetList[i][0], toolDataSector, jobStartTimeBlockArray, true))
                                {
                                    functionReturnValue = true;
                                }
                                else
                                {
                                    functionReturnValue = false;
                                    break;
                                }
                            }
                        }

                        if (functionReturnValue)
                        {
                            // Entry m of the byte list goes to block m of jobStartTimeBlockSet, so
                            // the list needs at least as many entries as there are start time
                            // blocks.
                            thisJobStartTimeByteList = jobStartTimeListToBytes();
                            for (int m = 0; m < jobStartTimeBlockSet.Count; m++)
                            {

                                thisJobStartTimeByteArray = thisJobStartTimeByteList[m];
                                thisBlock = jobStartTimeBlockSet[m];

                                // A null entry leaves its block erased and nothing is written
                                // there.
                                if (thisJobStartTimeByteArray != null)
                                {
                                    for (int i = 0; i < chipSetList.Count; i++)
                                    {
                                        if (chipSetList[i].Count > 0)
                                        {
                                            // Each block is written to every chip set's first
                                            // chip; a failed write sets returnFromFunction so the
                                            // outer loop stops as well.
                                            if (_writeBlock(comPortNumber, chipSetList[i][0], toolDataSector,thisBlock, thisJobStartTimeByteArray, false, true))
                                            {
                                                functionReturnValue = true;
                                            }
                                            else
                                            {
                                                functionReturnValue = false;
                                                returnFromFunction = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (returnFromFunction)
                                    {
                                        break;

                                    }
                                }

                            }
                        }


                    }
                    if (!channelOpen) { closeComPort(); }

                }
            }
            else
            {
                return true;
            }
        }
        else
        {
            return true;
        }
        // If every byte array was null, the result stays true from the erase pass.
        return functionReturnValue;
    }

    //Function to write historyRecords
    protected virtual Boolean _writeHistoryRecords(int comPortNumber, Boolean channelOpen)
    {
        Boolean functionReturnValue = false;
        Boolean connected = false;
        Boolean returnFromFunction = false;
        byte[] thisBlock;
        List<byte[]> thisJobStartTimeByteList;
        byte[] thisJobStartTimeByteArray = null;

        // Runs only when both toolHistoryFlag and jobStartTimeFlag are set; otherwise true is
        // returned without connecting.
        if (toolHistoryFlag && jobStartTimeFlag)
        {
            if (channelOpen)
            {
                connected = true;
            }
            else
            {
                if (openComPort(comPortNumber,false))
                {
                    connected = true;
                }
                else
                {
                    connected = false;
                }
            }

            if (connected)
            {
                setToolStripStatus(Gateway.languageResource.str_WritingToolHistory, toolStripMessageTypeCodes.status);
                int thisBlock2;
                // Erase list: toolHistory_BlockAddress in slot 0 followed by every start time
                // block, so one _eraseBlock_Selected call per chip set clears both records. For
                // example start time blocks 5 and 6 give {toolHistory_BlockAddress, 5, 6}.
                int[] blockArray = new int[1 + jobStartTimeBlockSet.Count];
                blockArray[0] = toolHistory_BlockAddress;

                for (int m = 0; m < jobStartTimeBlockSet.Count; m++)
                {
                    blockArray[m + 1] = jobStartTimeBlockSet[m];
                }
                if (_readBadBlockTable(comPortNumber, out mainBadBlockTable,false,true))
                {
                    thisBlock = toolHistoryToBytes();

                    //Loop through the Chip sets
                    for (int i = 0; i < chipSetList.Count; i++)
                    {
                        if (chipSetList[i].Count > 0)
                        {
                            if (_eraseBlock_Selected(comPortNumber, chipSetList[i][0], toolDataSector, blockArray, true))
                            {
                                // The history block is written right after that chip set's erase,
                                // before moving on; the start time blocks of all chip sets stay
                                // erased until the second pass.
                                if (_writeBlock(comPortNumber, chipSetList[i][0], toolDataSector, toolHistory_BlockAddress, thisBlock, false, true))
                                {
                                    functionReturnValue = true;
                                }
                                else
                                {
                                    functionReturnValue = false;
                                    break;

                                }
                            }
                            else
                            {
                                functionReturnValue = false;
                                break;
                            }
                        }
                    }


                    // Start times are written only if every chip set was erased and its history
                    // block written.
                    if (functionReturnValue)
                    {
                        setToolStripStatus(Gateway.languageResource.str_WritingJobStartTime, toolStripMessageTypeCodes.status);
                        //JobStartTime
                        thisJobStartTimeByteList = jobStartTimeListToBytes();
                        // The loop runs over the byte list but stops once m reaches the number of
                        // start time blocks; for example 3 byte arrays with 2 blocks writes only
                        // the first two.
                        for (int m = 0; m < thisJobStartTimeByteList.Count; m++)
                        {
                            if (m < jobStartTimeBlockSet.Count)
                            {
                                thisJobStartTimeByteArray = thisJobStartTimeByteList[m];
                                thisBlock2 = jobStartTimeBlockSet[m];

                                for (int i = 0; i < chipSetList.Count; i++)
                                {
                                    if (chipSetList[i].Count > 0)
                                    {
                                        // Each start time block goes to every chip set's first
                                        // chip; a failed write sets returnFromFunction so the
                                        // outer loop stops too.
                                        if (_writeBlock(comPortNumber, chipSetList[i][0], toolDataSector, thisBlock2, thisJobStartTimeByteArray, false, true))
                                        {
                                            functionReturnValue = true;
                                        }
                                        else
                                        {
                                            functionReturnValue = false;
                                            returnFromFunction = true;
                                            break;

                                        }
                                    }
                                }
                                if (returnFromFunction)
                                {
                                    break;

                                }
                            }
                            else
                            {
                                break;
                            }

                        }
                    }
                }
                if (!channelOpen) { closeComPort(); }
            }
        }
        else
        {
            return true;
        }
        return functionReturnValue;
    }

    /// <summary>
    /// Runs a read/write test on each chip of the primary and then the backup chip set, followed by
    /// the optional real time clock and A to D tests, recording each result and its elapsed seconds
    /// in diagnosticsTestsList. It returns true in every case, including when the port cannot be
    /// opened or the user declines, so the outcome is only seen in the list and the grid.
    /// </summary>
    protected virtual Boolean _runDiagnosticTests(int comPortNumber, Boolean channelOpen)
    {
        Boolean functionReturnValue = true;
        Boolean connected = false;
        int currentTestNumber = 0;
        System.Diagnostics.Stopwatch runTimeStopwatch = new System.Diagnostics.Stopwatch();

        if (channelOpen)
        {
            connected = true;
        }
        else
        {
            // The port is opened with true as the second argument, where the other methods here
            // pass false.
            connected = openComPort(comPortNumber,true);
        }

        if (connected)
        {
            //Check if the last job wrote to the last sector.
            if (jobList.Count > 0)
            {
                // The memory tests use sector numberOfSectors - 1, block numberOfBlocks - 2 of
                // each chip, so the last job is checked against that area; a job ending on chip 1
                // or higher triggers the warning in every case.
                job thisJob = jobList[jobList.Count - 1];

                if (thisJob.endChip >= 1)
                {
                    functionReturnValue = false;
                }
                else if (thisJob.endSector >= (this.numberOfSectors - 1))
                {
                    // In the last sector the threshold is numberOfBlocks - eraseBlockChunk - 1:
                    // with 64 blocks and a chunk of 8 it is 55, so a job ending at block 55 or
                    // later triggers the warning.
                    if (thisJob.endBlock >= this.numberOfBlocks - this.eraseBlockChunk - 1)
                    {
                        functionReturnValue = false; ;
                    }
                }
            }
            if (!functionReturnValue)
            {
                // Only a true response to the warning lets the tests run; otherwise the port is
                // closed and nothing is tested.
                if (setMessageBoxMessage_PromptResponseText(Gateway.languageResource.str_MemoryTestWarning + System.Convert.ToChar(13) + System.Convert.ToChar(13) +
                    Gateway.languageResource.str_doYouWishToProceed, messageBoxMessageIndex.showQuestion))
                {
                    functionReturnValue = true;
                }
            }

            if (functionReturnValue)
            {

                //Clear the status of any diagnostics previously run, then test memory
                for (int i = 0; i < diagnosticsTestsList.Count; i++)
                {
                    // Status -1 marks a row as not yet decided; the grid is refreshed so old
                    // results are gone before testing starts.
                    diagnosticsTestsList[i].status = "";
                    diagnosticsTestsList[i].statusEnumeration = -1;
                }
                updateDiagnosticsTestsDataGrid();

                for (int i = 0; i < this.PrimaryChipSet.Count; i++)
                {
                    // currentTestNumber goes in by ref, so the clock and A to D rows use whatever
                    // index the read/write tests leave it at.
                    _testReadWrite(comPortNumber,PrimaryChipSet[i], numberOfSectors - 1, numberOfBlocks - 2,Gateway.languageResource.str_Primary, ref currentTestNumber,true);
                }

                for (int i = 0; i < this.BackupChipSet.Count; i++)
                {
                    _testReadWrite(comPortNumber,BackupChipSet[i], numberOfSectors - 1, numberOfBlocks - 2,Gateway.languageResource.str_Backup, ref currentTestNumber,true);
                }


                if (test_RealTimeClock)
                {
                    // One second pauses come before and after the clock test.
                    myCommonUtils.timeOutSeconds(1);
                    setToolStripStatus(Gateway.languageResource.str_TestingRealTimeClock, toolStripMessageTypeCodes.status);
                    // The row first shows the testing text; afterwards pass or fail goes into
                    // statusEnumeration and the status text becomes the elapsed seconds with three
                    // decimals from the shared elapsedTimeStopwatch.
                    diagnosticsTestsList[currentTestNumber].status = Gateway.languageResource.str_Testing;
                    diagnosticsTestsList[currentTestNumber].statusEnumeration = -1;
                    updateDiagnosticsTestsDataGrid();
                    elapsedTimeStopwatch.Reset();
                    elapsedTimeStopwatch.Start();

                    if (_testRealTimeClock(comPortNumber,true))
                    {
                        diagnosticsTestsList[currentTestNumber].statusEnumeration = deviceConst.ConditionPass;
                    }
                    else
                    {
                        diagnosticsTestsList[currentTestNumber].statusEnumeration = deviceConst.ConditionFail;
                    }
                    elapsedTimeStopwatch.Stop();
                    diagnosticsTestsList[currentTestNumber].status = String.Format("{0:F3}", elapsedTimeStopwatch.Elapsed.TotalSeconds) + " " + Gateway.languageResource.str_Seconds;
                    updateDiagnosticsTestsDataGrid();
                    // Advanced so the A to D test fills the next row.
                    currentTestNumber += 1;
                    myCommonUtils.timeOutSeconds(1);
                }

                if (test_AtoDConverter)
                {
                    byte[] rawReturnedTemperaturePressure = null;
                    //testing of the A to D Converter
                    setToolStripStatus(Gateway.languageResource.str_TestingAtoDConverter, toolStripMessageTypeCodes.status);
                    diagnosticsTestsList[currentTestNumber].status = Gateway.languageResource.str_Testing;
                    diagnosticsTestsList[currentTestNumber].statusEnumeration = -1;
                    updateDiagnosticsTestsDataGrid();
                    elapsedTimeStopwatch.Reset();
                    elapsedTimeStopwatch.Start();


                    // The test passes when _getSample succeeds; the returned bytes are not
                    // checked, and currentTestNumber is not advanced after this last test.
                    if (_getSample(comPortNumber, ref rawReturnedTemperaturePressure,true))
                    {
                        diagnosticsTestsList[currentTestNumber].statusEnumeration = deviceConst.ConditionPass;
                        
                    }
                    else
                    {
                        diagnosticsTestsList[currentTestNumber].statusEnumeration = deviceConst.ConditionFail;
                    }
                    elapsedTimeStopwatch.Stop();
                    diagnosticsTestsList[currentTestNumber].status = String.Format("{0:F3}", elapsedTimeStopwatch.Elapsed.TotalSeconds) + " " + Gateway.languageResource.str_Seconds;
                    updateDiagnosticsTestsDataGrid();
                }
                myCommonUtils.timeOutTicks(100);

                updateProgressBar(0);
                setToolStripStatus(Gateway.languageResource.str_DiagnosticsComplete, toolStripMessageTypeCodes.status);
                setMessageBoxMessageText(Gateway.languageResource.str_DiagnosticsComplete, messageBoxMessageIndex.showInformation);

            }
            if (!channelOpen) { closeComPort(); }
        }
        // Returned whatever happened above, including a failed connection.
        return true;
    }
}
