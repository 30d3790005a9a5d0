/*
 * Exposes the tool's configuration as properties over backing fields. All of them but one are
 * get-only, so these values change only through the fields, from inside the class. The exception,
 * AlgorithmSelectionIndex, checks datFileCompatible on each assignment, so the order in which the
 * flag and the index are set matters. The chip, sector and block counts here also size the table
 * built by makeFakeBadBlockTable.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;


namespace Gateway.Device_Classes.Memory_Tools;
public partial class genericMemoryTool
{
    #region properties
   /// <summary>
   /// The setter keeps the assigned value only while datFileCompatible is true; otherwise it stores
   /// 0 whatever was passed, so assigning 3 with the flag false leaves the getter returning 0. Set
   /// the flag before the index, because changing the flag later does not bring back a value that
   /// was discarded.
   /// </summary>
   public int AlgorithmSelectionIndex { 
        get { return algorithmSelectionIndex; } 
        set { //when setting this method, first back-check the datFileCompatible flag
            if (datFileCompatible == true) { algorithmSelectionIndex = value;} else { algorithmSelectionIndex = 0; //forcing the value to 0 always works
            } 
        } 
    }
   public int DeviceID { 
        get { return deviceID; }  
    }
   public int Model {
       get { return model; }
   }
   public int FirmwareDateEncoding
   {
       get { return firmwareDateEncoding; }
   }
   public DateTime FirmwareDate {
       get { return firmwareDate; }
   }
   public String BoardType {
       get { return boardType; }
   }
   public int NumberOfProgramSteps {
       get { return numberOfProgramSteps; } 
   }
   public int MaximumTriggersPerStep {
       get { return maximumTriggersPerStep; } 
   }
    /// <summary>
    /// Returns the backing dictionary instance itself, so a caller can add, remove or change
    /// entries even though the property has no setter.
    /// </summary>
    public Dictionary<string, int> TriggerTypesDictionary {
        get { return triggerTypesDictionary; }
    }
    public int BlockSize
    {
        get { return blockSize; }
    }
    public int PageSize
    {
        get { return pageSize; }
    }
    public int LineSize
    {
        get { return lineSize; }
    }
    public int EEPROMSize
    {
        get { return eepromSize; } 
    }
    /// <summary>
    /// NumberOfChips times NumberOfSectors times NumberOfBlocks gives the length of the array
    /// returned by makeFakeBadBlockTable; for example, 2 chips, 4 sectors and 64 blocks give 512
    /// entries.
    /// </summary>
    public int NumberOfBlocks
    {
        get { return numberOfBlocks; }
    }
    public int DataStartBlock
    {
        get { return dataStartBlock; }
    }
    public int NumberOfSectors
    {
        get { return numberOfSectors; }
    }
    public bool BadBlockTableFlag
    {
        get { return badBlockTableFlag; }
    }
    public bool AccessiableEEPROM {
        get { return accessiableEEPROM; }
    }
    public bool EEPROMCalibrationTrigger {
        get { return eepromCalibrationTrigger; }
    }
    public bool DiagnotisticsFlag {
        get { return diagnosticsFlag; }
    }
    public bool ToolHistoryFlag {
        get { return toolHistoryFlag; }
    }
    public bool JobStartTimeFlag {
        get { return jobStartTimeFlag; }
    }
    public bool TestAutoStartFlag {
        get { return testAutoStartFlag; }
    }
    public int NumberOfChips
    {
        get { return numberOfChips; }
    }
    public int NumberOfPages {
        get { return numberOfPages; }
    }
    public int NumberOfLines {
        get { return numberOfLines; }
    }
    public int TotalSamplesPerBlock {
        get { return totalSamplesPerBlock; }
    }
    public int EraseBlockChunk { 
        get { 
            return eraseBlockChunk; 
        } 
    }
    /// <summary>
    /// This one is private, unlike its neighbours, so only code inside this class can read the time
    /// increment through it.
    /// </summary>
    private double TimeIncrement
    {
        get { return timeIncrement; }
    }
    public double MinimumSampleRate {
        get { return minimumSampleRate; }
    }
    /// <summary>
    /// MaximumSampleRate is unsigned while MinimumSampleRate is a double, so comparing the two
    /// promotes the uint to double.
    /// </summary>
    public uint MaximumSampleRate
    {
        get { return maximumSampleRate; }
    }
    public int MaximumPreAutoStartSampleRate
    {
        get { return maximumPreAutoStartSampleRate; }
    }
    public bool SROFlag
    {
        get { return sroFlag; }
    }
    public bool VariableSamplingFlag
    {
        get { return variableSamplingFlag; }
    }
    public bool MemoryModeFlag
    {
        get { return memoryModeFlag; }
    }
    public bool DatFileCompatible
    {
        get { return datFileCompatible; }
    }
    public bool CoefficientFileCompatible { 
        get { return coefficientFileCompatible; } 
    }
    public bool CoefficientLock { 
        get { return coefficientLock; } 
    }
    //program step size refers to the number of bytes in each branching program step.
    public int ProgramStepSize { get { return programStepSize; } }
    
    public bool VoltageFileFlag {
        get { return voltageFileFlag; }
    }
    public int MaximumToolHistoryEntries {
        get { return maximumToolHistoryEntries; }
    }
    #endregion
}
