/*
 * Implements the tool's memory operations: downloading every stored job into uniquely named files,
 * erasing and reading flash blocks, writing settings, calibrations and device information, imaging
 * the whole memory into one file, and backing up or exporting device details to text files. Most
 * multi-step methods follow one pattern: open the COM port, refresh or write device state through
 * the underscored helpers with a final argument of true, read the result back, and close the port
 * again. One-line wrappers instead forward straight to a helper with a final false. The methods
 * share state through fields such as mainBadBlockTable, jobList, jobStartTimeList, deviceSettings
 * and calibrationInfo. Several methods are only correct if an earlier call has already filled
 * those fields.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Management;
using System.IO;

using Gateway.Device_Classes.Memory_Tools;

namespace Gateway.Device_Classes.Memory_Tools;
public partial class genericMemoryTool
{
    /// <summary>
    /// Downloads every job in jobList into destFolder and then writes history or start-time records
    /// back to the tool. The COM port is opened once and closed before returning whenever it was
    /// opened. The method returns false if the port cannot be opened, the folder cannot be created,
    /// the bad block table cannot be read, any job fails, or the final record write fails. After
    /// the first failed job, the remaining jobs are not attempted.
    /// </summary>
    public bool downloadAllJobs(int comPortNumber, string directoryName, DateTime jobStartTime, calibrationObject calibrationInfo, dataFileSettings jobFileSettings, bool writeHistoryRecords)
    {
        bool retVal = true;

        job currentJob = null;

        string destFolder = "";
        string folderForCalCoeff = "";
        string folderName = "";
        string selectedFolderName = "";

        string calCoeffFileExtension = "";

        double jobStartTime_DoubleFormat = 0.0;

        bool directoryOk = true;

        int fileNumber = 0;

        if (openComPort(comPortNumber, false))
        {
            destFolder = directoryName;

            // folderForCalCoeff is the parent of directoryName; only its last path segment is
            // used, to detect a doubled folder name below.
            folderForCalCoeff = Path.GetDirectoryName(directoryName);

            folderName = new DirectoryInfo(destFolder).Name;
            selectedFolderName = new DirectoryInfo(folderForCalCoeff).Name;

            // When the selected folder has the same name as its parent, the parent is used
            // instead. For example, "C:\Data\Well\Well" becomes "C:\Data\Well", so the files are
            // not placed one level deeper than intended.
            if (folderName == selectedFolderName)
            {
                destFolder = Path.GetDirectoryName(directoryName);
            }

            if (!Directory.Exists(destFolder))
            {
                try
                {
                    // If creation throws, directoryOk becomes false. Every device step is then
                    // skipped, but the port is still closed further down.
                    Directory.CreateDirectory(destFolder);
                }
                catch
                {
                    retVal = false;
                    directoryOk = false;
                    this.setMessageBoxMessageText(Gateway.languageResource.str_FolderCreationFailed, messageBoxMessageIndex.showError);
                }
            }

            if (directoryOk)
            {
                //success reading bad block table
                if (this._readBadBlockTable(comPortNumber, out this.mainBadBlockTable, false, true))
                {
                    // The first stored start time is overwritten with the caller's jobStartTime,
                    // converted to an OLE Automation date double. Only the first job's time is
                    // forced; later jobs keep whatever the list already held.
                    if (this.jobStartTimeList != null)
                    {
                        if (this.jobStartTimeList.Count > 0)
                        {
                            this.jobStartTimeList[0] = jobStartTime.ToOADate();
                        }
                    }

                    for (int i = 0; i < this.jobList.Count; i++)
                    {
                        currentJob = this.jobList[i];

                        try
                        {
                            // A null list, or a missing entry caught as
                            // ArgumentOutOfRangeException, gives 0.0. That means "no stored start
                            // time for this job".
                            if (this.jobStartTimeList != null)
                            {
                                jobStartTime_DoubleFormat = this.jobStartTimeList[i];
                            }
                            else
                            {
                                jobStartTime_DoubleFormat = 0.0;
                            }
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            jobStartTime_DoubleFormat = 0.0;
                        }

                        // With 0.0, jobStartTime keeps its running value. That value carries over
                        // from the previous job, because a successful download adds that job's
                        // last sample offset. If FromOADate rejects the double, the empty catch
                        // also keeps the running value.
                        if (jobStartTime_DoubleFormat != 0.0)
                        {
                            try
                            {
                                jobStartTime = DateTime.FromOADate(jobStartTime_DoubleFormat);
                            }
                            catch
                            {
                            }
                        }

                        // The time is assigned even to invalid jobs, so every job in the list
                        // leaves this loop with a start time.
                        currentJob.jobStartTime = jobStartTime;

                        // Invalid jobs get no file names and no device reads. They are only
                        // flagged as downloaded further down.
                        if (!currentJob.invalidJob)
                        {
                            // A real-values file name is built only when calibration data is
                            // supplied. Without it, the job gets raw and encoded files only.
                            if (calibrationInfo != null)
                            {
                                fileNumber = 0;

                                // Convert.ToChar(0x5c) is a backslash. The name pattern is
                                // folder\serial_ + str_Job + one-based job number +
                                // DataFileExtension, so jobIndex 0 gives "...\SN_Job1.ext" when
                                // str_Job reads "Job".
                                currentJob.realValuesFileName =
                                    destFolder +
                                    Convert.ToChar(0x5c) +
                                    deviceInfo.serialNumber +
                                    "_" +
                                    Gateway.languageResource.str_Job +
                                    Convert.ToString(currentJob.jobIndex + 1) +
                                    jobFileSettings.DataFileExtension;

                                // Appends "(n)" until the name is free on disk. If "SN_Job1.ext"
                                // and "SN_Job1(1).ext" already exist, the loop ends on
                                // "SN_Job1(2).ext". The check is made against files only, not
                                // against names chosen earlier in this run.
                                while (File.Exists(currentJob.realValuesFileName))
                                {
                                    fileNumber++;

                                    currentJob.realValuesFileName =
                                        destFolder +
                                        Convert.ToChar(0x5c) +
                                        deviceInfo.serialNumber +
                                        "_" +
                                        Gateway.languageResource.str_Job +
                                        Convert.ToString(currentJob.jobIndex + 1) + "(" + Convert.ToString(fileNumber) + ")" +
                                        jobFileSettings.DataFileExtension;
                                }
                            }

                            // fileNumber is reset before each name so every file type counts its
                            // own suffix from zero. Without the reset, a raw file could start at
                            // "(2)" just because real-values files were numbered.
                            fileNumber = 0;

                            // The raw-values name adds "_" + str_Raw after the job number. The
                            // "(n)" suffix goes after that part, before the extension.
                            currentJob.rawValuesFileName =
                                destFolder +
                                Convert.ToChar(0x5c) +
                                deviceInfo.serialNumber +
                                "_" +
                                Gateway.languageResource.str_Job +
                                Convert.ToString(currentJob.jobIndex + 1) +
                                "_" +
                                Gateway.languageResource.str_Raw +
                                jobFileSettings.DataFileExtension;

                            while (File.Exists(currentJob.rawValuesFileName))
                            {
                                fileNumber++;

                                currentJob.rawValuesFileName =
                                    destFolder +
                                    Convert.ToChar(0x5c) +
                                    deviceInfo.serialNumber +
                                    "_" +
                                    Gateway.languageResource.str_Job +
                                    Convert.ToString(currentJob.jobIndex + 1) +
                                    "_" +
                                    Gateway.languageResource.str_Raw +
                                    "(" + Convert.ToString(fileNumber) + ")" +
                                    jobFileSettings.DataFileExtension;
                            }

                            fileNumber = 0;

                            // The encoded files use the same base names as the plain files but
                            // take EncodedFileExtension. They are numbered independently, so a
                            // plain file and its encoded file can end up with different suffixes.
                            currentJob.realValuesEncodedFileName =
                                destFolder +
                                Convert.ToChar(0x5c) +
                                deviceInfo.serialNumber +
                                "_" +
                                Gateway.languageResource.str_Job +
                                Convert.ToString(currentJob.jobIndex + 1) +
                                jobFileSettings.EncodedFileExtension;

                            while (File.Exists(currentJob.realValuesEncodedFileName))
                            {
                                fileNumber++;

                                currentJob.realValuesEncodedFileName =
                                    destFolder +
                                    Convert.ToChar(0x5c) +
                                    deviceInfo.serialNumber +
                                    "_" +
                                    Gateway.languageResource.str_Job +
                                    Convert.ToString(currentJob.jobIndex + 1) + "(" + Convert.ToString(fileNumber) + ")" +
                                    jobFileSettings.EncodedFileExtension;
                            }

                            fileNumber = 0;

                            currentJob.rawValuesEncodedFileName =
                                destFolder +
                                Convert.ToChar(0x5c) +
                                deviceInfo.serialNumber +
                                "_" +
                                Gateway.languageResource.str_Job +
                                Convert.ToString(currentJob.jobIndex + 1) +
                                "_" +
                                Gateway.languageResource.str_Raw +
                                jobFileSettings.EncodedFileExtension;

                            while (File.Exists(currentJob.rawValuesEncodedFileName))
                            {
                                fileNumber++;

                                currentJob.rawValuesEncodedFileName =
                                    destFolder +
                                    Convert.ToChar(0x5c) +
                                    deviceInfo.serialNumber +
                                    "_" +
                                    Gateway.languageResource.str_Job +
                                    Convert.ToString(currentJob.jobIndex + 1) +
                                    "_" +
                                    Gateway.languageResource.str_Raw +
                                    "(" + Convert.ToString(fileNumber) + ")" +
                                    jobFileSettings.EncodedFileExtension;
                            }

                            // Voltage files exist only when voltageFileFlag is set. The plain
                            // voltage file is ".csv" when FileFormatEnumeration equals 2 and
                            // ".txt" for any other value, while its encoded file still uses
                            // EncodedFileExtension.
                            if (this.voltageFileFlag)
                            {
                                switch (jobFileSettings.FileFormatEnumeration)
                                {
                                    case 2:
                                        calCoeffFileExtension = ".csv";
                                        break;

                                    default:
                                        calCoeffFileExtension = ".txt";
                                        break;
                                }

                                fileNumber = 0;

                                currentJob.voltageFileName =
                                    destFolder +
                                    Convert.ToChar(0x5c) +
                                    deviceInfo.serialNumber +
                                    "_" +
                                    Gateway.languageResource.str_Job +
                                    Convert.ToString(currentJob.jobIndex + 1) +
                                    "_" +
                                    Gateway.languageResource.str_Voltage +
                                    calCoeffFileExtension;

                                while (File.Exists(currentJob.voltageFileName))
                                {
                                    fileNumber++;

                                    currentJob.voltageFileName =
                                        destFolder +
                                        Convert.ToChar(0x5c) +
                                        deviceInfo.serialNumber +
                                        "_" +
                                        Gateway.languageResource.str_Job +
                                        Convert.ToString(currentJob.jobIndex + 1) +
                                        "_" +
                                        Gateway.languageResource.str_Voltage +
                                        "(" + Convert.ToString(fileNumber) + ")" +
                                        calCoeffFileExtension;
                                }

                                fileNumber = 0;

                                currentJob.voltageEncodedFileName =
                                    destFolder +
                                    Convert.ToChar(0x5c) +
                                    deviceInfo.serialNumber +
                                    "_" +
                                    Gateway.languageResource.str_Job +
                                    Convert.ToString(currentJob.jobIndex + 1) +
                                    "_" +
                                    Gateway.languageResource.str_Voltage +
                                    jobFileSettings.EncodedFileExtension;

                                while (File.Exists(currentJob.voltageEncodedFileName))
                                {
                                    fileNumber++;

                                    currentJob.voltageEncodedFileName =
                                        destFolder +
                                        Convert.ToChar(0x5c) +
                                        deviceInfo.serialNumber +
                                        "_" +
                                        Gateway.languageResource.str_Job +
                                        Convert.ToString(currentJob.jobIndex + 1) +
                                        "_" +
                                        Gateway.languageResource.str_Voltage +
                                        "(" + Convert.ToString(fileNumber) + ")" +
                                        jobFileSettings.EncodedFileExtension;
                                }
                            }

                            // A job program file, always ".txt", is named only when
                            // localJobProgramFlag is set.
                            if (this.localJobProgramFlag)
                            {
                                fileNumber = 0;

                                currentJob.jobProgramFileName =
                                    destFolder +
                                    Convert.ToChar(0x5c) +
                                    deviceInfo.serialNumber +
                                    "_" +
                                    Gateway.languageResource.str_Job +
                                    Convert.ToString(currentJob.jobIndex + 1) +
                                    "_" +
                                    Gateway.languageResource.str_Program +
                                    ".txt";

                                while (File.Exists(currentJob.jobProgramFileName))
                                {
                                    fileNumber++;

                                    currentJob.jobProgramFileName =
                                        destFolder +
                                        Convert.ToChar(0x5c) +
                                        deviceInfo.serialNumber +
                                        "_" +
                                        Gateway.languageResource.str_Job +
                                        Convert.ToString(currentJob.jobIndex + 1) +
                                        "_" +
                                        Gateway.languageResource.str_Program +
                                        "(" + Convert.ToString(fileNumber) + ")" +
                                        ".txt";
                                }
                            }

                            bool jobDownloaded;
                            try
                            {
                                // currentJob is passed by ref, so every later step, including the
                                // grid update and history entry, uses whatever job object the
                                // helper leaves in it. The last argument is true, as it is for the
                                // other helper calls made while this method holds the port.
                                jobDownloaded = this._downloadSingleJob(comPortNumber, ref currentJob, calibrationInfo, jobFileSettings, true);
                            }
                            catch (Exception fileError)
                            {
                                // A job file that cannot be written ends the download as a failed job.
                                this.setMessageBoxMessageText(Gateway.languageResource.str_Error_Saving_File + " " + fileError.Message, messageBoxMessageIndex.showError);
                                jobDownloaded = false;
                            }
                            if (jobDownloaded)
                            {
                                // The grid row is refreshed only for jobs that downloaded
                                // successfully.
                                this.updateDownloadJobListDataGrid(currentJob);

                                // The running start time moves forward by the last sample's
                                // offset. A 10:00 start with a last sample at 3600 s gives 11:00
                                // for the next job, unless that job has its own stored time.
                                if (currentJob.samples.Count > 0)
                                {
                                    sample lastSample = currentJob.samples[currentJob.samples.Count - 1];
                                    jobStartTime = jobStartTime.AddSeconds(lastSample.timeStamp_Seconds);
                                }

                                // A per-job history entry is added only when the caller asked for
                                // history, the tool supports it, the job has samples, and
                                // calibration data was supplied. All four conditions must hold.
                                if (writeHistoryRecords)
                                {
                                    if (this.toolHistoryFlag)
                                    {
                                        if (currentJob.sampleCounter > 0)
                                        {
                                            if (calibrationInfo != null)
                                            {
                                                currentJob.updateJobHistoryEntry();
                                                this.insertToolHistoryEntry(currentJob.historyEntry);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Setting retVal to false here also prevents the history and
                                // start-time writes that follow the loop.
                                retVal = false;
                                break;
                            }
                        }
                        else
                        {
                            // Invalid jobs are marked downloaded without any device traffic or
                            // files.
                            currentJob.jobDownloaded = true;
                        }
                    }

                    // Selects the final record write from two flags. Both set calls
                    // _writeHistoryRecords. Only toolHistoryFlag calls _writeToolHistory. Only
                    // jobStartTimeFlag calls _writeJobStartTimeList. Neither set leaves retVal
                    // true, and the result of the chosen write becomes the method's result.
                    if (retVal)
                    {
                        //write history log to tool
                        if (writeHistoryRecords)
                        {
                            if (this.toolHistoryFlag)
                            {
                                if (this.jobStartTimeFlag)
                                {
                                    retVal = this._writeHistoryRecords(comPortNumber, true);
                                }
                                else
                                {
                                    retVal = this._writeToolHistory(comPortNumber, true);
                                }
                            }
                            else
                            {
                                if (this.jobStartTimeFlag)
                                {
                                    retVal = this._writeJobStartTimeList(comPortNumber, true);
                                }
                            }
                        }
                        else
                        {
                            retVal = true;
                        }
                    }
                }
                else
                {
                    retVal = false;
                }
            }

            // Reached on every path after a successful open, including a folder or bad block table
            // failure.
            this.closeComPort();
        }
        else
        {
            retVal = false;
        }

        return retVal;
    }

    /// <summary>
    /// Forwards to _eraseAllJobs with a final false. No port handling or bad block table refresh is
    /// done here.
    /// </summary>
    public bool deleteAllJobs(int comPortNumber)
    {
        return this._eraseAllJobs(comPortNumber, false);
    }

    /// <summary>
    /// Stores the table in mainBadBlockTable, the same field the erase methods below refresh before
    /// erasing.
    /// </summary>
    public bool readBadBlockTable(int comPortNumber)
    {
        return this._readBadBlockTable(comPortNumber, out this.mainBadBlockTable, false, false);
    }

    /// <summary>
    /// Forwards to _readBlock. On success, response holds whatever buffer the helper fills or
    /// replaces through the ref parameter.
    /// </summary>
    public bool readBlock(int comPortNumber, int chip, int sector, int block, ref byte[] response)
    {
        return this._readBlock(comPortNumber, chip, sector, block, ref response, false);
    }

    /// <summary>
    /// Same addressing as readBlock, narrowed to one page of the block.
    /// </summary>
    public bool readPage(int comPortNumber, int chip, int sector, int block, int page, ref byte[] response)
    {
        return this._readPage(comPortNumber, chip, sector, block, page, ref response, false);
    }

    /// <summary>
    /// Same addressing as readPage, narrowed to one line of the page.
    /// </summary>
    public bool readLine(int comPortNumber, int chip, int sector, int block, int page, int line, ref byte[] response)
    {
        return this._readLine(comPortNumber, chip, sector, block, page, line, ref response, false);
    }

    /// <summary>
    /// Reads the whole EEPROM into response through the ref parameter.
    /// </summary>
    public bool readEEPROM(int comPortNumber, ref byte[] response)
    {
        return this._readEntireEEPROM(comPortNumber, ref response, false);
    }

    /// <summary>
    /// The bad block table is re-read into mainBadBlockTable before erasing. If that read fails, no
    /// erase is attempted and the method returns false. forceErase is passed through unchanged.
    /// </summary>
    public bool eraseBlock_Single(int comPortNumber, int chip, int sector, int block, bool forceErase)
    {
        bool retVal = false;

        if (this.openComPort(comPortNumber, false))
        {
            if (this._readBadBlockTable(comPortNumber, out this.mainBadBlockTable, false, true))
            {
                retVal = this._eraseBlock_Single(comPortNumber, chip, sector, block, forceErase, true);
            }

            this.closeComPort();
        }

        return retVal;
    }

    /// <summary>
    /// Works like eraseBlock_Single, but for several block numbers within one chip and sector,
    /// given in blocks.
    /// </summary>
    public bool eraseBlock_Selected(int comPortNumber, int chip, int sector, int[] blocks)
    {
        bool retVal = false;

        if (this.openComPort(comPortNumber, false))
        {
            if (this._readBadBlockTable(comPortNumber, out this.mainBadBlockTable, false, true))
            {
                retVal = this._eraseBlock_Selected(comPortNumber, chip, sector, blocks, true);
            }

            this.closeComPort();
        }

        return retVal;
    }

    /// <summary>
    /// Writes the caller's table, then reads it back into mainBadBlockTable. The method returns
    /// true only if both steps succeed, so the field reflects the device rather than the argument.
    /// </summary>
    public bool writeBadBlockTable(int comPortNumber, bool[] badBlockTable)
    {
        bool retVal = false;

        if (this.openComPort(comPortNumber, false))
        {
            if (this._writeBadBlockTable(comPortNumber, badBlockTable, true))
            {
                if (this._readBadBlockTable(comPortNumber, out this.mainBadBlockTable, true, true))
                {
                    retVal = true;
                }
            }

            this.closeComPort();
        }

        return retVal;
    }

    /// <summary>
    /// Writes the current device information and reads it back. The success status and message
    /// appear only when both steps pass.
    /// </summary>
    public bool writeDeviceInformation(int comPortNumber)
    {
        bool retVal = false;

        if (this.openComPort(comPortNumber, false))
        {
            if (this._writeDeviceInformation(comPortNumber, true))
            {
                if (this._readDeviceInformation(comPortNumber, true, true))
                {
                    retVal = true;

                    this.setToolStripStatus(Gateway.languageResource.str_SavingToolInfoComplete, toolStripStatusIndex.showStatus);
                    this.setMessageBoxMessageText(Gateway.languageResource.str_SavingToolInfoComplete, messageBoxMessageIndex.showInformation);
                }
            }

            this.closeComPort();
        }

        return retVal;
    }

    /// <summary>
    /// The return value and abort report different things. abort is true when the user declines or
    /// a limit check stops the write, and the method still returns true in those cases. false means
    /// only that device communication failed after the port was opened. The local deleteAllJobs
    /// acts as the proceed flag throughout.
    /// </summary>
    public bool writeDeviceSettings(int comPortNumber, deviceSettings deviceSettings, ref bool abort)
    {
        bool retVal = false;
        bool deleteAllJobs = false;

        abort = false;

        ulong totalCapacity = this.sampleCapacity;
        ulong requiredCapacity = deviceSettings.cumulativeSamples;

        // Redundant mode reduces usable capacity. A sampleCapacity of 1,000,000 with
        // memoryCapacityDivider_Backup of 2 leaves 500,000 samples to compare against
        // cumulativeSamples.
        if (deviceSettings.IsRedundant)
        {
            totalCapacity = totalCapacity / (ulong)this.memoryCapacityDivider_Backup;
        }

        if (requiredCapacity > totalCapacity)
        {
            // Answering yes lets programming continue even though the request exceeds capacity.
            // Answering no aborts before the port is ever opened.
            if (this.setMessageBoxMessage_PromptResponseText(Gateway.languageResource.str_memoryCapacityExceeded + (Convert.ToChar(13)) + " (" + Convert.ToString(totalCapacity) + " " + Gateway.languageResource.str_Samples + ") " + Convert.ToChar(13) + Convert.ToChar(13) + Gateway.languageResource.str_doYouWishToProceed, messageBoxMessageIndex.showQuestion))
            {
                deleteAllJobs = true;
            }
            else
            {
                deleteAllJobs = false;
                abort = true;
                return true;
            }
        }
        else
        {
            deleteAllJobs = true;
        }

        if (deleteAllJobs)
        {
            // A program longer than getMaximumProgramDuration() hours is rejected outright, with
            // no option to proceed. The limit is shown with two decimals, e.g. "12.50".
            if (this.calculateTotalHours(deviceSettings) > getMaximumProgramDuration())
            {
                this.setMessageBoxMessageText(Gateway.languageResource.str_programDurationCapacityExceeded + (Convert.ToChar(13)) + " (" + String.Format("{0:F2}", getMaximumProgramDuration()) + " " + Gateway.languageResource.str_Hours + ") ", messageBoxMessageIndex.showError);

                deleteAllJobs = false;
                abort = true;

                return true;
            }
        }

        if (deleteAllJobs)
        {
            if (this.openComPort(comPortNumber, false))
            {
                // From here the flag means "settings may now be written". It becomes true again
                // only through an explicit path below.
                deleteAllJobs = false;

                if (this.memoryModeFlag)
                {
                    // If reading the memory mode fails, the flag stays false. The settings are
                    // then not written and the method returns false.
                    if (this._readMemoryMode(comPortNumber, true))
                    {
                        // The parameter deviceSettings shadows the field, so "this." is what
                        // separates the requested mode from the stored one. The condition is true
                        // only when switching between contiguous and redundant, in either
                        // direction.
                        if ((deviceSettings.IsContiguous && this.deviceSettings.IsRedundant) || (deviceSettings.IsRedundant && this.deviceSettings.IsContiguous))
                        {
                            if (this.setMessageBoxMessage_PromptResponseText(Gateway.languageResource.str_ChangeMemoryMode + (Convert.ToChar(13)) + (Convert.ToChar(13)) + Gateway.languageResource.str_doYouWishToProceed, messageBoxMessageIndex.showQuestion))
                            {
                                // A mode change needs every job erased. If the erase fails, the
                                // flag stays false and nothing is written.
                                if (this._eraseAllJobs(comPortNumber, true))
                                {
                                    deleteAllJobs = true;
                                }
                            }
                            else
                            {
                                // The port is closed here because this early return skips the
                                // normal close at the end of the method.
                                this.closeComPort();

                                abort = true;

                                return true;
                            }
                        }
                        else
                        {
                            // Without a mode change, existing jobs trigger a delete prompt.
                            // Answering no still proceeds, leaving the jobs in place.
                            if (this.jobList.Count > 0)
                            {
                                if (this.setMessageBoxMessage_PromptResponseText(Gateway.languageResource.str_DeleteAllJobsOnTool, messageBoxMessageIndex.showQuestion))
                                {
                                    if (this._eraseAllJobs(comPortNumber, true))
                                    {
                                        deleteAllJobs = true;
                                    }
                                }
                                else
                                {
                                    deleteAllJobs = true;
                                }
                            }
                            else
                            {
                                deleteAllJobs = true;
                            }
                        }
                    }
                }
                else
                {
                    // Tools without memory mode support use the same prompt and rules as the
                    // branch above.
                    if (this.jobList.Count > 0)
                    {
                        if (this.setMessageBoxMessage_PromptResponseText(Gateway.languageResource.str_DeleteAllJobsOnTool, messageBoxMessageIndex.showQuestion))
                        {
                            if (this._eraseAllJobs(comPortNumber, true))
                            {
                                deleteAllJobs = true;
                            }
                        }
                        else
                        {
                            deleteAllJobs = true;
                        }
                    }
                    else
                    {
                        deleteAllJobs = true;
                    }
                }

                if (deleteAllJobs)
                {
                    // The stored settings are replaced with a deepCopy of the argument before
                    // writing. _writeProgramInformation takes no settings argument, and if it
                    // fails the field still holds the new settings.
                    this.deviceSettings = deviceSettings.deepCopy();

                    if (this._writeProgramInformation(comPortNumber, true))
                    {
                        // The read-back must also succeed before the method reports success and
                        // shows the confirmation message.
                        if (this._readProgramInformation(comPortNumber, true, true))
                        {
                            retVal = true;

                            this.setMessageBoxMessageText(Gateway.languageResource.str_ProgramSuccess, messageBoxMessageIndex.showInformation);
                        }
                    }
                }

                this.closeComPort();
            }
        }
        else
        {
            retVal = true;
        }

        return retVal;
    }

    /// <summary>
    /// The argument is assigned to calibrationInfo first. Because both then reference the same
    /// object, clearing calibrationsOk below also clears it on the caller's object.
    /// </summary>
    public bool writeCalibrations(int comPortNumber, calibrationObject calibrationObject)
    {
        bool retVal = false;

        this.calibrationInfo = calibrationObject;

        if (this.openComPort(comPortNumber, false))
        {
            this.calibrationInfo.calibrationsOk = false;

            if (this._writeCalibrations(comPortNumber, true))
            {
                if (this._readCalibrations(comPortNumber, true, true))
                {
                    // compareCalibrations checks the caller's object against whatever
                    // calibrationInfo holds after the read-back. Only a match restores the field
                    // to the argument and returns true.
                    if (this.compareCalibrations(calibrationObject, this.calibrationInfo))
                    {
                        this.calibrationInfo = calibrationObject;

                        this.setMessageBoxMessageText(Gateway.languageResource.str_CalFileSaved, messageBoxMessageIndex.showInformation);
                        this.setToolStripStatus(Gateway.languageResource.str_CalFileSaved, toolStripStatusIndex.showStatus);

                        retVal = true;
                    }
                }
            }

            this.closeComPort();
        }

        return retVal;
    }

    /// <summary>
    /// Forwards to _restoreDeviceInformation with a final false.
    /// </summary>
    public bool restoreDeviceInformation(int comPortNumber)
    {
        return this._restoreDeviceInformation(comPortNumber, false);
    }

    /// <summary>
    /// cancelRequested is passed by ref so the helper can read and update it during the format.
    /// </summary>
    public bool formatFlash(int comPortNumber, ref bool cancelRequested)
    {
        return this._formatFlash(comPortNumber, ref cancelRequested, false);
    }

    /// <summary>
    /// If the helper fails, the three ref outputs are left exactly as the caller passed them. They
    /// are only set by parseSampleBytes after a successful read.
    /// </summary>
    public bool getSample(int comPortNumber, ref UInt32 rawTemperature, ref UInt32 rawPressure, ref UInt64 timeCount)
    {
        bool retValue = false;
        byte[] responseBytes = null;
        {
            if (this._getSample(comPortNumber, ref responseBytes, false))
            {
                this.parseSampleBytes(responseBytes, ref rawTemperature, ref rawPressure, ref timeCount);

                retValue = true;
            }
        }

        return retValue;
    }

    /// <summary>
    /// Forwards to _runDiagnosticTests with a final false.
    /// </summary>
    public bool runDiagnosticTests(int comPortNumber)
    {
        return this._runDiagnosticTests(comPortNumber, false);
    }

    /// <summary>
    /// Passes both thresholds to the helper and returns raw and real readings plus trigger flags
    /// through ref parameters.
    /// </summary>
    public bool testAutoStart(int comPortNumber, double pressureThreshold, double temperatureThreshold, ref UInt32 pressureOutput, ref UInt32 temperatureOutput, ref double pressureOutputReal, ref double temperatureOutputReal, ref bool pressureTriggered, ref bool temperatureTriggered)
    {
        return this._testAutoStart(comPortNumber, pressureThreshold, temperatureThreshold, ref pressureOutput, ref temperatureOutput, ref pressureOutputReal, ref temperatureOutputReal, ref pressureTriggered, ref temperatureTriggered, false);
    }

    /// <summary>
    /// Fills backupBlocksList through ref starting at block. testWriteBlock takes a list of the
    /// same byte[] shape as its input.
    /// </summary>
    public bool testReadBlock(int comPortNumber, int chip, int sector, int block, ref List<byte[]> backupBlocksList)
    {
        return this._testReadBlocks(comPortNumber, chip, sector, block, ref backupBlocksList, false);
    }

    /// <summary>
    /// Writes each buffer in blockList to the device, starting at startBlock.
    /// </summary>
    public bool testWriteBlock(int comPortNumber, int chip, int sector, int startBlock, List<byte[]> blockList)
    {
        return this._testWriteBlocks(comPortNumber, chip, sector, startBlock, blockList, false);
    }

    /// <summary>
    /// Forwards to _testEraseBlock with a final false.
    /// </summary>
    public bool testEraseBlock(int comPortNumber, int chip, int sector, int block)
    {
        return this._testEraseBlock(comPortNumber, chip, sector, block, false);
    }

    /// <summary>
    /// Forwards to _testRealTimeClock with a final false.
    /// </summary>
    public bool testRealTimeClock(int comPortNumber)
    {
        return this._testRealTimeClock(comPortNumber, false);
    }

    /// <summary>
    /// Images the device memory into filename. FileMode.Create overwrites any existing file. Good
    /// blocks are appended back to back with no gap for skipped blocks, so a block's file offset
    /// depends on how many earlier blocks were bad or failed to read.
    /// </summary>
    public bool snapshotMemory(int comPortNumber, string filename)
    {
        bool retVal = true;

        int blockID = 0;
        float totalBlocks = 0.0f;
        float blocksRead = 0.0f;

        byte[] block = null;

        if (this.openComPort(comPortNumber, false))
        {
            Stream stream = new FileStream(filename, FileMode.Create);

            try
            {
                bool[] memoryMap;

                // The table goes into a local memoryMap, not mainBadBlockTable. A null table is
                // replaced by makeFakeBadBlockTable so the loop always has a map to index.
                if (this._readBadBlockTable(comPortNumber, out memoryMap, false, true))
                {
                    if (memoryMap == null)
                    {
                        memoryMap = this.makeFakeBadBlockTable();
                    }

                    totalBlocks = Convert.ToSingle(this.numberOfChips * this.numberOfSectors * this.numberOfBlocks);

                    this.setToolStripStatus(Gateway.languageResource.str_MemoryImageInProgress, toolStripStatusIndex.showStatus);

                    this.elapsedTimeStopwatch.Reset();
                    this.elapsedTimeStopwatch.Start();

                    for (int chip = 0; chip < this.numberOfChips; chip++)
                    {
                        for (int sector = 0; sector < this.numberOfSectors; sector++)
                        {
                            for (int blockIndex = 0; blockIndex < this.numberOfBlocks; blockIndex++)
                            {
                                // Flattens chip, sector and block into one index. With 4 sectors
                                // of 1024 blocks, chip 1, sector 2, block 5 gives 1*4*1024 +
                                // 2*1024 + 5 = 6149.
                                blockID = chip * this.numberOfSectors * this.numberOfBlocks + sector * this.numberOfBlocks + blockIndex;

                                // A true entry marks a block to skip. A block whose read fails is
                                // skipped silently too, and neither case stops the loop or changes
                                // retVal.
                                if (!memoryMap[blockID])
                                {
                                    if (this._readBlock(comPortNumber, chip, sector, blockIndex, ref block, true))
                                    {
                                        stream.Write(block, 0x00, block.Length);
                                    }
                                }

                                // Progress counts every block, skipped or not, so the bar reaches
                                // 100 exactly at the end. For example, 2048 of 8192 blocks shows
                                // "25.00%".
                                blocksRead = blocksRead + 1.0f;
                                this.updateProgressBar(Convert.ToInt16((blocksRead / totalBlocks) * 100.0f));
                                this.setToolStripStatus(Gateway.languageResource.str_MemoryImageInProgress + " ( " + String.Format("{0:F2}", Math.Round((Convert.ToDouble(blocksRead) / Convert.ToDouble(totalBlocks)) * 100.0, 2)) + "% )", toolStripStatusIndex.showStatus);
                            }
                        }
                    }

                    elapsedTimeStopwatch.Stop();
                }
                else
                {
                    retVal = false;
                }

                // The elapsed seconds are shown on both branches. On the failure branch the
                // stopwatch was neither reset nor started here.
                this.setMessageBoxMessageText(Convert.ToString(elapsedTimeStopwatch.Elapsed.TotalSeconds), messageBoxMessageIndex.showInformation);
            }
            finally
            {
                // The stream is disposed in finally, so the file handle is released even if a
                // device read or write throws.
                if (stream != null)
                    stream.Dispose();
            }

            if (retVal)
            {
                this.setToolStripStatus(Gateway.languageResource.str_MemorySnapshotComplete, toolStripStatusIndex.showStatus);
            }
            this.updateProgressBar(0);
            if (retVal)
            {
                this.setMessageBoxMessageText(Gateway.languageResource.str_MemorySnapshotComplete, messageBoxMessageIndex.showInformation);
            }

            this.closeComPort();
        }

        return retVal;
    }

    /// <summary>
    /// Writes backup files named after the serial number, or "myTool" when it is empty. Each name
    /// gets the same "(n)" suffix search used for job files, so existing backups are never
    /// overwritten.
    /// </summary>
    public void backupDeviceInformation(string folderPath)
    {
        int fileNumber = 0;

        string toolInfoFileName = "";
        string defaultFileName = "";
        string programParametersFileName = "";
        string calFileName = "";
        string newCalFileName = "";
        string calCoeffFileName = "";

        if (this.deviceInfo.serialNumber == "")
        {
            defaultFileName = "myTool";
        }
        else
        {
            defaultFileName = this.deviceInfo.serialNumber;
        }

        fileNumber = 0;

        toolInfoFileName = folderPath + Convert.ToChar(0x5c) + defaultFileName + ".xml";

        while (File.Exists(toolInfoFileName))
        {
            fileNumber++;

            toolInfoFileName = folderPath + Convert.ToChar(0x5c) + defaultFileName + "(" + Convert.ToString(fileNumber) + ")" + ".xml";
        }

        fileNumber = 0;

        // The ".tool" name is the one passed to exportDeviceInformation at the end.
        programParametersFileName = folderPath + Convert.ToChar(0x5c) + defaultFileName + ".tool";

        while (File.Exists(programParametersFileName))
        {
            fileNumber++;

            programParametersFileName = folderPath + Convert.ToChar(0x5c) + defaultFileName + "(" + Convert.ToString(fileNumber) + ")" + ".tool";
        }

        fileNumber = 0;

        // Despite its name, calFileName (".prg") receives exportUserProgram's output, not
        // calibration data.
        calFileName = folderPath + Convert.ToChar(0x5c) + defaultFileName + ".prg";

        while (File.Exists(calFileName))
        {
            fileNumber++;

            calFileName = folderPath + Convert.ToChar(0x5c) + defaultFileName + "(" + Convert.ToString(fileNumber) + ")" + ".prg";
        }

        // datFileCompatible takes priority. A tool that is also coefficientFileCompatible still
        // gets only the ".dat" file. Neither flag means no calibration file is written.
        if (this.datFileCompatible)
        {
            fileNumber = 0;

            calCoeffFileName = folderPath + Convert.ToChar(0x5c) + defaultFileName + ".dat";

            while (File.Exists(calCoeffFileName))
            {
                fileNumber++;

                calCoeffFileName = folderPath + Convert.ToChar(0x5c) + defaultFileName + "(" + Convert.ToString(fileNumber) + ")" + ".dat";
            }

            // Blank calibrations produce no file, though the free name has already been chosen.
            if (!this.calibrationInfo.calibrationsBlank)
            {
                calibrationInfo.datFile.saveDatFile(calCoeffFileName);
            }
        }
        else if (this.coefficientFileCompatible)
        {
            fileNumber = 0;

            // The coefficient format uses two files, ".cff" and ".cft". Each is numbered
            // independently, and both are passed to saveCoefficientFile together.
            newCalFileName = folderPath + Convert.ToChar(0x5c) + defaultFileName + ".cff";

            while (File.Exists(newCalFileName))
            {
                fileNumber++;

                newCalFileName = folderPath + Convert.ToChar(0x5c) + defaultFileName + "(" + Convert.ToString(fileNumber) + ")" + ".cff";
            }

            fileNumber = 0;

            calCoeffFileName = folderPath + Convert.ToChar(0x5c) + defaultFileName + ".cft";

            while (File.Exists(calCoeffFileName))
            {
                fileNumber++;

                calCoeffFileName = folderPath + Convert.ToChar(0x5c) + defaultFileName + "(" + Convert.ToString(fileNumber) + ")" + ".cft";
            }

            if (!this.calibrationInfo.calibrationsBlank)
            {
                calibrationInfo.toolPolyCal.saveCoefficientFile(newCalFileName, calCoeffFileName);
            }
        }

        // These two exports run regardless of the calibration branch above, using the current
        // deviceInfo, deviceSettings and timeIncrement.
        this.exportDeviceInformation(programParametersFileName);

        this.exportUserProgram(calFileName, this.deviceSettings, this.timeIncrement);
    }

    /// <summary>
    /// Reads the line-oriented file written by exportDeviceInformation, matching fields by
    /// position. Any exception, such as a missing file, is swallowed, and whatever fields were
    /// filled so far are returned.
    /// </summary>
    public deviceInfoObject importDeviceInformation(string fileName)
    {
        deviceInfoObject retDeviceInfoObject = new deviceInfoObject();

        string tempValue = "";
        double tempValue2 = 0.0;

        try
        {
            using (StreamReader sr = File.OpenText(fileName))
            {
                tempValue = sr.ReadLine();

                retDeviceInfoObject.toolType = tempValue;

                tempValue = sr.ReadLine();

                retDeviceInfoObject.serialNumber = tempValue;

                tempValue = sr.ReadLine();

                try
                {
                    tempValue2 = Convert.ToDouble(tempValue, this.englishCanadaCultureInfo);
                    
                    retDeviceInfoObject.pressureRating = Convert.ToString(tempValue2);
                }
                catch
                {
                    retDeviceInfoObject.pressureRating = tempValue;
                }

                tempValue = sr.ReadLine();

                retDeviceInfoObject.temperatureRating = tempValue;

                tempValue = sr.ReadLine();
                tempValue = sr.ReadLine();

                retDeviceInfoObject.housingMaterial = tempValue;

                tempValue = sr.ReadLine();

                retDeviceInfoObject.transducerMaterial = tempValue;

                tempValue = sr.ReadLine();
                tempValue = sr.ReadLine();

                tempValue = sr.ReadLine();
                tempValue = sr.ReadLine();

                try
                {
                    tempValue2 = Convert.ToDouble(tempValue, this.englishCanadaCultureInfo);

                    retDeviceInfoObject.threshold = Convert.ToString(tempValue2);
                }
                catch
                {
                    retDeviceInfoObject.threshold = tempValue;
                }

                tempValue = sr.ReadLine();

                retDeviceInfoObject.toolBox_TimeCorrection = this.deviceInfo.toolBox_TimeCorrection;

                tempValue = sr.ReadLine();
                tempValue = sr.ReadLine();
                tempValue = sr.ReadLine();

                retDeviceInfoObject.comments = "";

                tempValue = sr.ReadLine();

                if (tempValue == "-Comments-")
                {
                    tempValue = sr.ReadLine();

                    while (tempValue != null && tempValue != "-EndComments-")
                    {
                        retDeviceInfoObject.comments = retDeviceInfoObject.comments + tempValue;
                        tempValue = sr.ReadLine();
                    }
                }
            }
        }
        catch
        {
        }

        return retDeviceInfoObject;
    }

    /// <summary>
    /// File.CreateText overwrites filename. The line order here is the format
    /// importDeviceInformation relies on by position: 15 value lines, the "-Comments-" marker, the
    /// comments, then the end marker.
    /// </summary>
    public void exportDeviceInformation(string filename)
    {
        using (StreamWriter sw = File.CreateText(filename))
        {
            sw.WriteLine(this.deviceInfo.toolType);
            sw.WriteLine(this.deviceInfo.serialNumber);
            // The rating is written with englishCanadaCultureInfo, the same culture
            // importDeviceInformation parses it with. The threshold further down is written with
            // the current culture.
            sw.WriteLine(Convert.ToString(this.deviceInfo.pressureRating, this.englishCanadaCultureInfo));
            sw.WriteLine(this.deviceInfo.temperatureRating);
            sw.WriteLine(this.sampleCapacity);
            sw.WriteLine(this.deviceInfo.housingMaterial);
            sw.WriteLine(this.deviceInfo.transducerMaterial);
            sw.WriteLine(this.calibrationInfo.maximumPressure);
            sw.WriteLine(this.calibrationInfo.maximumTemperature);
            sw.WriteLine(this.calibrationInfo.calibrationDate.ToString(deviceResource.standardShortDateFormat));
            sw.WriteLine(Convert.ToString(this.deviceInfo.threshold));
            sw.WriteLine(this.deviceInfo.toolBox_TimeCorrection);
            sw.WriteLine(this.deviceID);
            sw.WriteLine(this.model);
            sw.WriteLine(this.firmwareDate.ToString(deviceResource.standardShortDateFormat));
            sw.WriteLine("-Comments-");

            // Comments go out in one WriteLine. Any line breaks inside them become separate lines,
            // which the importer joins back without separators.
            sw.WriteLine(this.deviceInfo.comments);

            sw.WriteLine("-EndComments-");
        }
    }
}
