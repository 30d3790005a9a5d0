/*
 * Exposes the memory tool's state to callers through get-only properties over its private fields,
 * most of them returning the stored value or collection reference directly. Only the chip set
 * accessors add logic: PrimaryChipSet and BackupChipSet pick the first and second entry of
 * chipSetList, and ChipSelectIndex clamps any assigned value into the range of that list. Two
 * nested structs, EPCResponse and LadiesResponse, hold the fields of a device response frame, each
 * ending with a CRC16 split into high and low bytes.
 */
using System.Collections;
using System.Collections.Generic;

namespace Gateway.Device_Classes.Memory_Tools;
public partial class genericMemoryTool
{
	//this is used to start the device serial port sampling, rather than start a download of device data.
	public bool DeviceSamplingRunTimeFlag
    {
		get { return deviceSamplingRunTimeFlag; }
    }

	public bool AutoStartFlag
    {
		get { return autoStartFlag; }
    }

	public ArrayList CurrentDrawFilesList
    {
		get { return currentDrawFilesList; }
    }

	/// <summary>
	/// The array itself is returned, so a caller that writes to it changes the tool's own table.
	/// </summary>
	public bool[] MainBadBlockTable
    {
		get { return mainBadBlockTable; }
    }

	public List<double> JobStartTimeList
    {
		get { return jobStartTimeList; }
    }

	public List<historyEntry> ToolHistoryList
    {
		get { return toolHistoryList; }
    }

	public List<int> PrimaryChipSet
    {
		// When chipSetList is empty a fresh empty list is returned, so adding to it changes
		// nothing held by the tool.
		get { return chipSetList.Count > 0 ? chipSetList[0] : new List<int>(); }
    }

    public List<int> BackupChipSet
    {
        // This needs at least two chip sets; with only one, it yields an empty list even though
        // PrimaryChipSet has data.
        get { return chipSetList.Count > 1 ? chipSetList[1] : new List<int>(); }
    }

    public List<List<int>> ChipSetList
    {
		get { return chipSetList; }
    }

	public int ChipSelectIndex
    {
		get { return chipSelectIndex; }
		// Out-of-range values are clamped rather than rejected: with three chip sets, assigning 7
		// stores 2 and assigning -4 stores 0.
		set
        {
			if (value < 0)
            {
				chipSelectIndex = 0;
            }
			else if (value > (chipSetList.Count - 1))
            {
				chipSelectIndex = (chipSetList.Count - 1);
            }
			else
            {
				chipSelectIndex = value;
            }
        }
    }

    public int MemoryCapacityDivider_Backup
    {
		get { return memoryCapacityDivider_Backup; }
    }

    public List<job> JobList
    {
		get { return jobList; }
    }

	public int TotalJobBlocks
	{
		get { return totalJobBlocks; }
	}

    public List<diagnosticObject> DiagnosticsList
	{
		get { return diagnosticsList; }
	}

	public List<diagnosticObject> DiagnosticsTestsList
    {
		get { return diagnosticsTestsList; }
    }

	/// <summary>
	/// Each block type has a PrimaryOK, BackupOK and Mirrored flag; these getters only report the
	/// stored values and never recompute them.
	/// </summary>
	public bool BadBlockTablePrimaryOK
    {
		get { return badBlockTablePrimaryOK; }
    }

    public bool BadBlockTableBackupOK
    {
		get { return badBlockTableBackupOK; }
    }

    public bool BadBlockTableMirrored
    {
		get { return badBlockTableMirrored; }
    }

	public bool CalibrationBlockPrimaryOK
    {
		get { return calibrationBlockPrimaryOK; }
    }

    public bool CalibrationBlockBackupOK
    {
		get { return calibrationBlockBackupOK; }
    }

    public bool CalibrationBlockMirrored
    {
		get { return calibrationBlockMirrored; }
    }

	public bool CalibrationsEEPROMOK
	{
		get { return calibrationsEEPROMOK; }
	}

	public bool ProgramBlockPrimaryOK
    {
		get { return programBlockPrimaryOK; }
    }

    public bool ProgramBlockBackupOK
    {
		get { return programBlockBackupOK; }
    }

    public bool ProgramBlockMirrored
    {
		get { return programBlockMirrored; }
    }

	public bool DeviceInformationBlockPrimaryOK
    {
		get { return deviceInformationBlockPrimaryOK; }
    }

    public bool DeviceInformationBlockBackupOK
    {
		get { return deviceInformationBlockBackupOK; }
    }

    public bool DeviceInformationBlockMirrored
    {
		get { return deviceInformationBlockMirrored; }
    }

    public bool ToolHistoryBlockPrimaryOK
    {
		get { return toolHistoryBlockPrimaryOK; }
    }

    public bool ToolHistoryBlockBackupOK
    {
		get { return toolHistoryBlockBackupOK; }
    }

    public bool ToolHistoryBlockMirrored
    {
		get { return toolHistoryBlockMirrored; }
    }

	public bool Test_RealTimeClock
    {
		get { return test_RealTimeClock; }
    }

	public bool Test_AtoDConverter
    {
		get { return test_AtoDConverter; }
    }

	/// <summary>
	/// Length, module, function and response code are held as int while format and sequence stay
	/// single bytes, and payload is a variable-length byte array.
	/// </summary>
	protected struct EPCResponse
	{
		public int length;
		public byte format;
		public byte sequence;
		public int module;
		public int function;
		public int responseCode;
		public byte[] payload;
		public byte CRC16High;
		public byte CRC16Low;
	}

	/// <summary>
	/// Unlike EPCResponse, this frame carries a command code, frame ID and status byte and has no
	/// module or function fields.
	/// </summary>
	protected struct LadiesResponse
	{
		public byte commandCode;
		public int length;
		public byte frameID;
		public byte status;
		public byte[] payload;
		public byte CRC16High;
		public byte CRC16Low;
	}
}
