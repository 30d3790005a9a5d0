namespace Gateway.Device_Classes.Memory_Tools
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public class diagnosticObject
	{
		#region | Constructors |

		public diagnosticObject()
		{
			name = "";
			status = "";
			statusEnumeration = -1;
		}

		public diagnosticObject( string name, string status, int statusEnumeration )
		{
			this.name = name;
			this.status = status;
			this.statusEnumeration = statusEnumeration;
		}

		#endregion
		
		#region | Variables |

		public string name;
		public string status;
		public int statusEnumeration;

		#endregion

	}

	/// <summary>
	/// Memory tool for the Hades 2 board (device IDs 212 to 215) and the base of QM200PlusTool.
	/// Flash data is laid out as on the Hades tool, but the program steps, job details, memory mode
	/// and time setting live in the EEPROM at the *_EEPROMAddress offsets. Every command uses the
	/// Hades frame: FF FF, 0x37, a type byte, a two-byte length, the arguments, A8 55 and the XOR
	/// checksum.
	/// </summary>
	class Hades2Tool: genericMemoryTool
	{
		#region | Constructors |

		public Hades2Tool( int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance )
		{
			this.initialization( deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance );
		}

		public Hades2Tool( Action<string> serialPortMessageCallBack, Action<string,int> messageBoxShowCallBack,
			Func<string,int,bool> messageBoxShow_PromptResponseCallBack, Action<string,int> setToolStripStatusCallBack, Action<int> updateProgressBarCallBack,
			Action<job> updateDownloadJobListDataGridCallBack, Action updateDiagnosticsTestsDataGridCallBack, Action<sample> dataSampleReceivedCallBack, Action endDataLoggingCallBack,
			int maxMessageRetries, double responseWaitTime, int communicationBaudRate, int samplingCountBufferSize,
			int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance )
			: base( serialPortMessageCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack,
			updateDownloadJobListDataGridCallBack, updateDiagnosticsTestsDataGridCallBack, dataSampleReceivedCallBack, endDataLoggingCallBack,
			maxMessageRetries, responseWaitTime, samplingCountBufferSize )
		{
			this.initialization( deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance );

			this.communicationBaudRate = communicationBaudRate;
		}

		private void initialization( int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance )
		{
			this.deviceInfo = new deviceInfoObject();
			this.calibrationInfo = new calibrationObject();

			this.calibrationExpirationDays = calibrationExpirationDays;
			this.pressureOverratingTolerance = pressureOverratingTolerance;
			this.temperatureOverratingTolerance = temperatureOverratingTolerance;

			// Create the Device Firmware Structure Variables
			this.deviceID = deviceID;
			this.model = model;
			this.firmwareDateEncoding = firmwareDateEncoding;
			this.firmwareDate = DateTime.FromOADate( firmwareDateEncoding );

			// Convert the deviceID to the equivalent deviceResource enumeration
			switch( deviceID )
			{
				case 212:
					this.boardType = deviceResource.hades2_212;
					break;

				case 213:
					this.boardType = deviceResource.hades2_213;
					break;

				case 214:
					this.boardType = deviceResource.hades2_214;
					break;

				case 215:
					this.boardType = deviceResource.hades2_215;
					break;

				default:
					this.boardType = deviceResource.hades2;
					break;
			}
			// model is the power of two of the memory size in bytes, 256 blocks of 8192 bytes per sector
			this.numberOfChips = 2;
			this.numberOfSectors = (int)Math.Round( Math.Pow( 2, model ) / ( 8192 * 256 ), 0 );
			if( numberOfSectors < 1 )
			{ numberOfSectors = 1; }

			this.numberOfBlocks = 256;
			this.numberOfPages = 16;
			this.numberOfLines = 8;
			this.dataStartBlock = 8;

			this.blockSize = 8192;
			this.pageSize = 512;
			this.lineSize = 64;
			this.eepromSize = 1024; //EEProm

			this.eraseBlockChunk = 8;

			// Create the ChipSet list, one chip per set
			this.chipSetList = new List<List<int>>();
			this.chipSetList.Add( new List<int>() );
			this.chipSetList[ 0 ].Add( 0 );
			this.chipSetList.Add( new List<int>() );
			this.chipSetList[ 1 ].Add( 1 );

			this.memoryCapacityDivider_Backup = 2;

			// Assign Map elements
			this.toolDataSector = 0;
			this.totalSamplesPerBlock = 1023; // 8-byte samples after an 8-byte header

			// Assign Flash Section Addresses
			this.badBlockTable_BlockAddress = 0;
			this.calibrations_BlockAddress = 1;
			this.programInfo_BlockAddress = 2;
			this.deviceInfo_BlockAddress = 3;
			this.toolHistory_BlockAddress = 4;
			this.jobStartTime_BlockAddress = 5;
			this.memoryMode_BlockAddress = 2;

			// Assign Program Memory Addresses
			this.programInfo_EEPROMAddress = 0x20;
			this.programDetails_EEPROMAddress = 0x308;

			// Assign EEPROM Addresses
			this.memoryMode_EEPROMAddress = 0x9;
			this.timeSetting_EEPROMAddress = 0xB;

			// Assign Limits
			this.timeIncrement = 1; //Seconds
			this.minimumSampleRate = 1;
			this.maximumSampleRate = 131071;
			this.maximumPreAutoStartSampleRate = 0;
			this.maximumIntervalDuration = 4294967295; // four bytes of step time
			this.variableSamplingFlag = false;
			this.sampleCapacity = calculateSampleCapacity();

			// Program Structure
			this.programStepSize = 12;
			this.numberOfProgramSteps = 16;
			this.maximumTriggersPerStep = 1;

			// Create the Trigger Types Dictionary
			this.triggerTypesDictionary = new Dictionary<string, int>();
			this.triggerTypesDictionary.Add( languageResource.str_TriggerType_ElaspedTime, 0 );

			// Define Data Structure Sizes
			this.sampleLength = 8;
			this.dataBlockHeaderLength = 8;

			this.rawPressureSampleSize_ToolHistory = 3;
			this.rawTemperatureSampleSize_ToolHistory = 3;
			try
			{
				this.maximumToolHistoryEntries = this.blockSize / ( ( this.rawPressureSampleSize_ToolHistory * 4 ) + ( this.rawTemperatureSampleSize_ToolHistory * 4 ) + 12 );
			}
			catch( Exception )
			{
				this.maximumToolHistoryEntries = 1;
			}
			this.currentDrawFile = new Hades2CurrentDrawFile();
			this.voltageSampleCount = 0;

			// Calculate Timeouts: seconds per sector, summed over every sector of every chip
			this.formatResponses = 0;
			this.formatSectorTime = 8000 / 1000;
			this.formatTimeOut = this.numberOfChips * this.numberOfSectors * this.formatSectorTime;

			// Setup the default feature flags
			this.totalLogTime = "";

			this.accessiableEEPROM = true;
			this.voltageFileFlag = false;
			this.memoryModeFlag = true;
			this.toolHistoryFlag = true;
			this.jobStartTimeFlag = true;
			this.diagnosticsFlag = true;
			this.formatRepliesFlag_Counter = false;
			this.formatRepliesFlag_Boolean = true;
			this.datFileCompatible = true;
			this.coefficientFileCompatible = false;
			this.coefficientLock = false;
			this.deviceSamplingRunTimeFlag = true;
			this.autoStartFlag = false;
			this.eepromCalibrationTrigger = false;
			this.localJobProgramFlag = true;
			this.testAutoStartFlag = false;
			if( this.datFileCompatible == true )
			{
				this.algorithmSelectionIndex = algorithmSelectionIndex;
			}
			else
			{
				this.algorithmSelectionIndex = 0;
			}
			this.totalLogTimeFlag = false;
			this.sroFlag = false;
			this.toolHistoryList = new List<historyEntry>();
			this.jobStartTimeList = new List<double>();
			this.jobStartTimeBlockSet = new List<int>();
			this.jobStartTimeBlockSet.Add( 5 );

			// Test Flags
			this.test_RealTimeClock = true;
			this.test_AtoDConverter = true;
		}

		#endregion

		#region | Variables |

		protected int programInfo_EEPROMAddress;
		protected int programDetails_EEPROMAddress;
		protected int memoryMode_EEPROMAddress;
		protected int timeSetting_EEPROMAddress;

		#endregion

		#region | Program Information Methods |

		/// <summary>
		/// The program lives in the EEPROM, so the whole EEPROM is read once and parsed. There is a
		/// single copy, which counts as the primary one.
		/// </summary>
		protected override bool _readProgramInformation( int comPortNumber, bool validate, bool channelOpen )
		{
			bool success = false;
			byte[] response = null;

			if( channelOpen || openComPort( comPortNumber ) )
			{
				if( _readEntireEEPROM( comPortNumber, ref response, true ) && response != null && response.Length >= eepromSize )
				{
					parseProgram( response );
					programBlockPrimaryOK = true;
					programBlockBackupOK = false;
					programBlockMirrored = false;
					success = true;
				}
				if( !channelOpen )
				{
					closeComPort();
				}
			}
			return success;
		}

		protected override bool _readMemoryMode( int comPortNumber, bool channelOpen )
		{
			bool success = false;
			byte[] response = null;

			if( memoryModeFlag )
			{
				if( channelOpen || openComPort( comPortNumber ) )
				{
					if( _readEEPROMByte( comPortNumber, memoryMode_EEPROMAddress, ref response, true ) )
					{
						setMemoryMode( response );
						success = true;
					}
					if( !channelOpen )
					{
						closeComPort();
					}
				}
			}
			else
			{
				success = true;
				this.deviceSettings.IsContiguous = true;
			}
			return success;
		}

		/// <summary>
		/// 0x88 in the memory mode byte is contiguous, anything else redundant, as in the job
		/// header.
		/// </summary>
		protected override void setMemoryMode( byte[] response )
		{
			if( memoryModeFlag && response != null && response.Length > 0 )
			{
				if( response[ 0 ] == 0x88 )
				{
					deviceSettings.IsContiguous = true;
				}
				else
				{
					deviceSettings.IsRedundant = true;
				}
			}
			else
			{
				deviceSettings.IsContiguous = true;
			}
		}

		/// <summary>
		/// Writes the EEPROM image from programToBytes: the program steps and the job details in
		/// 16-byte pieces, then the memory mode byte.
		/// </summary>
		protected override bool _writeProgramInformation( int comPortNumber, bool channelOpen )
		{
			bool success = false;

			if( channelOpen || openComPort( comPortNumber ) )
			{
				setToolStripStatus( languageResource.str_SavingProgramInfo, toolStripMessageTypeCodes.status );
				byte[] data = programToBytes();
				success = _writeEEPROMRange( comPortNumber, data, programInfo_EEPROMAddress, numberOfProgramSteps * programStepSize )
					&& _writeEEPROMRange( comPortNumber, data, programDetails_EEPROMAddress, programDetailsLength() )
					&& _sendData( comPortNumber, _writeEEPROMByteCommand( memoryMode_EEPROMAddress, data[ memoryMode_EEPROMAddress ], out responseTypeEnumeration, out bytesToExpect ), "Write Memory Mode - Write EEPROM Byte", responseWaitTime, 0, maxMessageRetries, true );
				if( success )
				{
					setToolStripStatus( languageResource.str_ProgramSuccess, toolStripMessageTypeCodes.status );
				}
				if( !channelOpen )
				{
					closeComPort();
				}
			}
			return success;
		}

		private bool _writeEEPROMRange( int comPortNumber, byte[] data, int startAddress, int length )
		{
			for( int address = startAddress; address < startAddress + length; address += 16 )
			{
				byte[] piece = new byte[ 16 ];
				Array.Copy( data, address, piece, 0, 16 );
				if( !_sendData( comPortNumber, _writeEEPROMByte16Command( address, piece, out responseTypeEnumeration, out bytesToExpect ), "Write EEPROM 16 Bytes: EEPROM Address 0x" + address.ToString( "X4" ), responseWaitTime, 0, maxMessageRetries, true ) )
				{
					return false;
				}
			}
			return true;
		}

		// Battery serial, amp hours (8), job number, ticket number, temperature (4) and unit (1),
		// date programmed (8) and projected start date (8), rounded up to whole 16-byte pieces.
		private int programDetailsLength()
		{
			int length = deviceSettings.BatterySerialStringLength + 8 + deviceSettings.JobNumberStringLength + deviceSettings.TicketNumberStringLength + 5 + 8 + 8;
			return ( ( length + 15 ) / 16 ) * 16;
		}

		protected override void parseProgram( byte[] programBlockBytes )
		{
			int offset;
			int j;

			try
			{
				parseProgramSteps( programBlockBytes, ref deviceSettings, programInfo_EEPROMAddress, numberOfProgramSteps, programStepSize );
				setMemoryMode( new byte[] { programBlockBytes[ memoryMode_EEPROMAddress ] } );

				offset = programDetails_EEPROMAddress;
				deviceSettings.batterySerialNumber = readString( programBlockBytes, offset, deviceSettings.BatterySerialStringLength );
				offset += deviceSettings.BatterySerialStringLength;
				deviceSettings.batteryAmpHours = isEmptySample( programBlockBytes, 0xFF, offset, 8 ) ? 0.0 : BitConverter.ToDouble( programBlockBytes, offset );
				offset += 8;
				deviceSettings.jobNumber = readString( programBlockBytes, offset, deviceSettings.JobNumberStringLength );
				offset += deviceSettings.JobNumberStringLength;
				deviceSettings.ticketNumber = readString( programBlockBytes, offset, deviceSettings.TicketNumberStringLength );
				offset += deviceSettings.TicketNumberStringLength;
				// Four 0xFF temperature bytes mean no expected temperature (-999); the unit byte is
				// 0x00 for Fahrenheit and anything else for Celsius.
				if( !isEmptySample( programBlockBytes, 0xFF, offset, 4 ) )
				{
					deviceSettings.expectedJobTemperature = myTypeConversion.assembleFourByteInt( programBlockBytes[ offset ], programBlockBytes[ offset + 1 ], programBlockBytes[ offset + 2 ], programBlockBytes[ offset + 3 ] );
					deviceSettings.jobTemperatureUnits = ( programBlockBytes[ offset + 4 ] == 0x00 ) ? languageResource.str_FahrenheitAbbr : languageResource.str_CelsiusAbbr;
				}
				else
				{
					deviceSettings.expectedJobTemperature = -999;
				}
				offset += 5;
				deviceSettings.dateProgrammed = isEmptySample( programBlockBytes, 0xFF, offset, 8 ) ? DateTime.FromOADate( 0 ) : DateTime.FromOADate( BitConverter.ToDouble( programBlockBytes, offset ) );
				offset += 8;
				deviceSettings.projectedStartDate = isEmptySample( programBlockBytes, 0xFF, offset, 8 ) ? DateTime.FromOADate( 0 ) : DateTime.FromOADate( BitConverter.ToDouble( programBlockBytes, offset ) );

				// Every step but the last, whose time is left open, counts towards the job's samples.
				UInt64 jobSampleCount = 0;
				for( j = 1; j < deviceSettings.programSteps.Count; j++ )
				{
					jobSampleCount += deviceSettings.programSteps[ j - 1 ].totalSamples;
				}
				deviceSettings.cumulativeSamples = jobSampleCount;
			}
			catch
			{
				deviceSettings = new deviceSettings();
				deviceSettings.IsContiguous = true;
			}
		}

		/// <summary>
		/// Reads up to numberOfSteps records of stepSize bytes from startIndex: the cumulative end
		/// time in timeIncrement ticks (4 bytes, big-endian), the sample interval in ticks (4 bytes),
		/// the pressure filter (2 bytes) and the temperature filter (2 bytes). A record whose first
		/// eight bytes are 0xFF ends the list; the last step keeps its time at 0xFFFFFFFF.
		/// </summary>
		protected void parseProgramSteps( byte[] bytes, ref deviceSettings program, int startIndex, int numberOfSteps, int stepSize )
		{
			double previousTime = 0;
			program.programSteps = new List<programStep>();

			for( int step = 0; step < numberOfSteps; step++ )
			{
				int offset = startIndex + ( step * stepSize );
				if( isEmptySample( bytes, 0xFF, offset, 8 ) )
				{
					break;
				}
				programStep localProgramStep = new programStep();
				double stepTime = myTypeConversion.assembleFourByteUInt( bytes[ offset ], bytes[ offset + 1 ], bytes[ offset + 2 ], bytes[ offset + 3 ] ) / timeIncrement;
				localProgramStep.sampleRate = myTypeConversion.assembleFourByteUInt( bytes[ offset + 4 ], bytes[ offset + 5 ], bytes[ offset + 6 ], bytes[ offset + 7 ] ) / timeIncrement;
				localProgramStep.pressureFilter = ( bytes[ offset + 8 ] * 256 ) + bytes[ offset + 9 ];
				localProgramStep.temperatureFilter = ( bytes[ offset + 10 ] * 256 ) + bytes[ offset + 11 ];
				programStep.SchedulerTrigger localTrigger = new programStep.SchedulerTrigger( 0, stepTime - previousTime, step + 1 );
				localProgramStep.triggerList.Add( localTrigger );
				if( localProgramStep.sampleRate > 0 )
				{
					localProgramStep.totalSamples = Convert.ToUInt64( Math.Truncate( localTrigger.exitThreshold / localProgramStep.sampleRate ) );
				}
				program.programSteps.Add( localProgramStep );
				previousTime = stepTime;
			}
		}

		/// <summary>
		/// Builds the EEPROM image (eepromSize bytes, 0xFF where nothing is written): the steps at
		/// programInfo_EEPROMAddress as parseProgramSteps reads them, the memory mode byte and the
		/// job details at programDetails_EEPROMAddress.
		/// </summary>
		protected override byte[] programToBytes()
		{
			byte[] data = new byte[ eepromSize ];
			int i;
			int offset;
			UInt64 stepTime = 0;
			int stepCounter = 0;

			for( i = 0; i < data.Length; i++ )
			{
				data[ i ] = 0xFF;
			}

			for( i = 0; i < deviceSettings.programSteps.Count && stepCounter < numberOfProgramSteps; i++ )
			{
				programStep localProgramStep = deviceSettings.programSteps[ i ];
				programStep.SchedulerTrigger localTrigger = localProgramStep.searchTrigger( 0 );
				offset = programInfo_EEPROMAddress + ( stepCounter * programStepSize );
				if( i == deviceSettings.programSteps.Count - 1 )
				{
					// The last step runs until the memory is full.
					stepTime = 0xFFFFFFFF;
				}
				else if( localTrigger.type == (int)triggerTypes.Duration )
				{
					stepTime += Convert.ToUInt64( localTrigger.exitThreshold * timeIncrement );
					if( stepTime > maximumIntervalDuration )
					{
						stepTime = maximumIntervalDuration;
					}
				}
				else
				{
					continue;
				}
				UInt64 rate = Convert.ToUInt64( Math.Max( 1, localProgramStep.sampleRate * timeIncrement ) );
				myTypeConversion.reverseByteArray( BitConverter.GetBytes( (UInt32)stepTime ) ).CopyTo( data, offset );
				myTypeConversion.reverseByteArray( BitConverter.GetBytes( (UInt32)rate ) ).CopyTo( data, offset + 4 );
				data[ offset + 8 ] = Convert.ToByte( ( pressureFilter / 256 ) % 256 );
				data[ offset + 9 ] = Convert.ToByte( pressureFilter % 256 );
				data[ offset + 10 ] = Convert.ToByte( ( temperatureFilter / 256 ) % 256 );
				data[ offset + 11 ] = Convert.ToByte( temperatureFilter % 256 );
				stepCounter++;
			}

			data[ memoryMode_EEPROMAddress ] = deviceSettings.IsContiguous ? (byte)0x88 : (byte)0x00;

			offset = programDetails_EEPROMAddress;
			writeString( data, offset, deviceSettings.batterySerialNumber, deviceSettings.BatterySerialStringLength );
			offset += deviceSettings.BatterySerialStringLength;
			if( deviceSettings.batteryAmpHours != 0 )
			{
				BitConverter.GetBytes( deviceSettings.batteryAmpHours ).CopyTo( data, offset );
			}
			offset += 8;
			writeString( data, offset, deviceSettings.jobNumber, deviceSettings.JobNumberStringLength );
			offset += deviceSettings.JobNumberStringLength;
			writeString( data, offset, deviceSettings.ticketNumber, deviceSettings.TicketNumberStringLength );
			offset += deviceSettings.TicketNumberStringLength;
			if( deviceSettings.expectedJobTemperature != -999 )
			{
				myTypeConversion.reverseByteArray( BitConverter.GetBytes( deviceSettings.expectedJobTemperature ) ).CopyTo( data, offset );
				data[ offset + 4 ] = ( deviceSettings.jobTemperatureUnits == languageResource.str_FahrenheitAbbr ) ? (byte)0x00 : (byte)0x01;
			}
			offset += 5;
			if( deviceSettings.dateProgrammed.ToOADate() != 0 )
			{
				BitConverter.GetBytes( deviceSettings.dateProgrammed.ToOADate() ).CopyTo( data, offset );
			}
			offset += 8;
			if( deviceSettings.projectedStartDate.ToOADate() != 0 )
			{
				BitConverter.GetBytes( deviceSettings.projectedStartDate.ToOADate() ).CopyTo( data, offset );
			}
			return data;
		}

		private static string readString( byte[] bytes, int offset, int length )
		{
			string text = "";
			for( int j = 0; j < length && bytes[ offset + j ] != 0xFF; j++ )
			{
				text += Convert.ToChar( bytes[ offset + j ] );
			}
			return text;
		}

		private static void writeString( byte[] data, int offset, string text, int length )
		{
			text = text.Trim();
			for( int j = 0; j < text.Length && j < length; j++ )
			{
				data[ offset + j ] = (byte)text[ j ];
			}
		}

		#endregion

		#region | Overridden Methods |

		protected override bool parseCalibrations( byte[] calibrationBlock )
		{
			return this.parseCalibrationFileDat( calibrationBlock );
		}

		protected override byte[] calibrationsToBytes( calibrationObject calibrationObject )
		{
			return this.calibrationDatFileToBytes( calibrationObject );
		}

		public override double checkAcceptableSampleRate_Program( double toolSampleRate )
		{
			// Whole seconds from minimumSampleRate to maximumSampleRate.
			toolSampleRate = Math.Round( toolSampleRate );
			if( toolSampleRate < minimumSampleRate )
			{
				toolSampleRate = minimumSampleRate;
			}
			else if( toolSampleRate > maximumSampleRate )
			{
				toolSampleRate = maximumSampleRate;
			}
			return toolSampleRate;
		}

		public override double getMaximumProgramDuration()
		{
			return maximumIntervalDuration / timeIncrement;
		}

		/// <summary>
		/// A job header block starts with 0x37 and has 0xFF in bytes 5 to 7; its program copy starts
		/// at byte 24 and the samples at byte 248. Other blocks hold samples after the 8-byte
		/// header. Each sample is a 2-byte time count and 3-byte pressure and temperature counts.
		/// </summary>
		protected override List<sample> parseJobBlock( byte[] blockBytes, ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings )
		{
			int index;
			List<sample> dataBlockSampleList = new List<sample>();

			if( ( blockBytes[ 0 ] == 0x37 ) && ( blockBytes[ 5 ] == 0xFF ) && ( blockBytes[ 6 ] == 0xFF ) && ( blockBytes[ 7 ] == 0xFF ) )
			{
				myJob.enableAutoStart = false;
				myJob.isContiguous = ( blockBytes[ 17 ] == 0x88 );
				myJob.isRedundant = !myJob.isContiguous;
				myJob.enableSROMode = false;
				myJob.timeIncrement = 1;
				byte[] programBytes = new byte[ 224 ];
				Array.Copy( blockBytes, 24, programBytes, 0, 224 );
				myJob.jobProgram = new deviceSettings();
				parseProgramSteps( programBytes, ref myJob.jobProgram, 0, numberOfProgramSteps, programStepSize );
				index = 248;
			}
			else
			{
				index = dataBlockHeaderLength;
			}

			long timeResetCounter = 0;
			while( index + sampleLength <= blockBytes.Length )
			{
				if( isEmptySample( blockBytes, 0xFF, index, sampleLength ) == false )
				{
					sample newSample = new sample( samplingCountBufferSize );
					myJob.sampleCounter++;
					newSample.timeStampleBytes = myTypeConversion.assembleFourByteUInt( 0x00, 0x00, blockBytes[ index ], blockBytes[ index + 1 ] );
					newSample.timeStamp_Seconds = ( ( ( timeResetCounter * 65536 ) + newSample.timeStampleBytes ) / this.timeIncrement );
					if( myJob.samples.Count > 0 )
					{
						// A smaller time than the last sample's means the 16-bit counter wrapped
						while( newSample.timeStamp_Seconds < myJob.samples[ myJob.samples.Count - 1 ].timeStamp_Seconds )
						{
							timeResetCounter += 1;
							newSample.timeStamp_Seconds = ( ( ( timeResetCounter * 65536 ) + newSample.timeStampleBytes ) / this.timeIncrement );
						}
					}
					newSample.rawPressure = myTypeConversion.assembleFourByteUInt( 0x00, blockBytes[ index + 2 ], blockBytes[ index + 3 ], blockBytes[ index + 4 ] );
					newSample.rawTemperature = myTypeConversion.assembleFourByteUInt( 0x00, blockBytes[ index + 5 ], blockBytes[ index + 6 ], blockBytes[ index + 7 ] );
					if( calibrationInfo != null )
					{
						jobRawToReal_PT( ref myJob, ref newSample, calibrationInfo, jobFileSettings );
					}
					myJob.samples.Add( newSample );
					dataBlockSampleList.Add( newSample );
				}
				index += sampleLength;
			}
			return dataBlockSampleList;
		}

		/// <summary>
		/// A header line starting with 0x37 and 0xFF in bytes 5 to 7 opens a job; an erased line ends
		/// the data; any other line continues the current job.
		/// </summary>
		protected internal override void parseJobHeader( byte[] blockHeaderLine, ref bool keepLookingFlag, int chip, int sector, int block )
		{
			if( blockHeaderLine.Length < dataBlockHeaderLength )
			{
				return;
			}
			bool erased = true;
			for( int i = 0; i < dataBlockHeaderLength; i++ )
			{
				erased = erased && ( blockHeaderLine[ i ] == 0xFF );
			}
			bool newJob = ( blockHeaderLine[ 0 ] == 0x37 && blockHeaderLine[ 5 ] == 0xFF && blockHeaderLine[ 6 ] == 0xFF && blockHeaderLine[ 7 ] == 0xFF );

			if( newJob || erased )
			{
				if( erased )
				{
					keepLookingFlag = false;
				}
				if( jobList.Count > 0 )
				{
					// The previous job ends on the block before this one
					int localChip = chip;
					int localSector = sector;
					int localBlock = block;
					getPreviousChipSectorBlock( ref localChip, ref localSector, ref localBlock );
					job lastJob = jobList[ jobList.Count - 1 ];
					if( !lastJob.chipSet.Contains( localChip ) )
					{
						lastJob.chipSet.Add( localChip );
					}
					lastJob.endChip = localChip;
					lastJob.endSector = localSector;
					lastJob.endBlock = localBlock;
				}
				if( newJob )
				{
					job localJob = new job();
					localJob.jobIndex = Convert.ToInt16( jobList.Count );
					localJob.chipSet.Add( chip );
					localJob.startChip = chip;
					localJob.startSector = sector;
					localJob.startBlock = block;
					localJob.totalBlocks++;
					jobList.Add( localJob );
				}
			}
			else if( jobList.Count > 0 )
			{
				job lastJob = jobList[ jobList.Count - 1 ];
				lastJob.totalBlocks++;
				if( !lastJob.chipSet.Contains( chip ) )
				{
					lastJob.chipSet.Add( chip );
				}
				lastJob.endChip = chip;
				lastJob.endSector = sector;
				lastJob.endBlock = block;
			}
		}

		/// <summary>
		/// Live sample reply: temperature in bytes 0 to 2, pressure in 3 to 5, then a four-byte time
		/// count (bytes 8, 7, 6, 9 from least to most significant).
		/// </summary>
		protected override void parseSampleBytes( byte[] response, ref uint rawTemperature, ref uint rawPressure, ref ulong timeCount )
		{
			if( response != null && response.Length > 9 )
			{
				rawTemperature = myTypeConversion.assembleFourByteUInt( 0x00, response[ 0 ], response[ 1 ], response[ 2 ] );
				rawPressure = myTypeConversion.assembleFourByteUInt( 0x00, response[ 3 ], response[ 4 ], response[ 5 ] );
				byte[] timeArray = { response[ 8 ], response[ 7 ], response[ 6 ], response[ 9 ], 0x00, 0x00, 0x00, 0x00 };
				timeCount = System.Convert.ToUInt64( BitConverter.ToUInt64( timeArray, 0 ) / this.timeIncrement );
			}
		}

		/// <summary>
		/// False for the blocks below dataStartBlock in sector 0 of either chip, which hold the tool data.
		/// </summary>
		protected override bool isToolDataBlock( int chip, int sector, int block )
		{
			return !( ( chip == chipSetList[ 0 ][ 0 ] || chip == chipSetList[ 1 ][ 0 ] ) && sector == 0 && block < dataStartBlock );
		}

		/// <summary>
		/// The device answers the format command once, when every sector is erased, so the reply is
		/// awaited for up to formatTimeOut seconds. The bad block table is read back and the device
		/// information restored afterwards.
		/// </summary>
		protected override bool _formatFlash( int comPortNumber, ref bool cancelRequested, bool channelOpen )
		{
			bool returnValue = false;

			if( setMessageBoxMessage_PromptResponseText( ( languageResource.str_FormatConfirmNoRestore + Convert.ToChar( 13 ) + Convert.ToChar( 13 ) + languageResource.str_doYouWishToProceed ), messageBoxMessageIndex.showQuestion ) )
			{
				cancelRequested = false;
				if( channelOpen || openComPort( comPortNumber ) )
				{
					setToolStripStatus( languageResource.str_FormattingMemory, toolStripMessageTypeCodes.status );
					if( _sendData( comPortNumber, _formatFlashCommand( out responseTypeEnumeration, out bytesToExpect ), "Format Flash", formatTimeOut, 0, 0, true ) )
					{
						if( !( _readBadBlockTable( comPortNumber, out mainBadBlockTable, true, true ) && badBlockTablePrimaryOK && _restoreDeviceInformation( comPortNumber, true ) ) )
						{
							setMessageBoxMessageText( languageResource.str_DeviceInformationRestoreFail, messageBoxMessageIndex.showError );
						}
						returnValue = true;
						setToolStripStatus( languageResource.str_FormatComplete, toolStripMessageTypeCodes.status );
					}
					else
					{
						setToolStripStatus( languageResource.str_FormatFail, toolStripMessageTypeCodes.status );
					}
					if( !channelOpen )
					{
						closeComPort();
					}
				}
			}
			else
			{
				cancelRequested = true;
				returnValue = true;
			}
			return returnValue;
		}

		#endregion

		#region | Commands |

		private byte[] frame( byte type, params byte[] arguments )
		{
			return frame( type, arguments, new byte[ 0 ] );
		}

		// Data written to the device follows the A8 55 pair, as on the Hades tool.
		private byte[] frame( byte type, byte[] arguments, byte[] data )
		{
			byte[] newCommand = new byte[ arguments.Length + data.Length + 9 ];
			newCommand[ 0 ] = 0xFF;
			newCommand[ 1 ] = 0xFF;
			newCommand[ 2 ] = 0x37;
			newCommand[ 3 ] = type;
			// The length counts the bytes after the length field, the checksum included
			newCommand[ 4 ] = Convert.ToByte( ( arguments.Length + data.Length + 3 ) % 256 );
			newCommand[ 5 ] = Convert.ToByte( ( arguments.Length + data.Length + 3 ) / 256 );
			Array.Copy( arguments, 0, newCommand, 6, arguments.Length );
			newCommand[ arguments.Length + 6 ] = 0xA8;
			newCommand[ arguments.Length + 7 ] = 0x55;
			Array.Copy( data, 0, newCommand, arguments.Length + 8, data.Length );
			return myChecksum.appendXORchecksum( newCommand, 2 );
		}

		// Flash byte address of a chip, sector, block, page and line; chips follow one another.
		private byte[] flashAddress( int chip, int sector, int block, int page, int line )
		{
			long address = ( ( (long)( ( chip * numberOfSectors ) + sector ) * 256 * blockSize ) + ( block * blockSize ) + ( page * pageSize ) + ( line * lineSize ) );
			return new byte[] { (byte)( ( address >> 24 ) & 0xFF ), (byte)( ( address >> 16 ) & 0xFF ), (byte)( ( address >> 8 ) & 0xFF ), (byte)( address & 0xFF ) };
		}

		protected override byte[] _sampleDataCommand( out int responseTypeEnumeration, out int minimumBytesToExpect )
		{
			responseTypeEnumeration = 1;
			minimumBytesToExpect = 1;
			return frame( 0x02, 0x74, 0x00, 0x0C, 0xF4, 0x00, 0x00 );
		}

		protected override byte[] _eraseSectorCommand( int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect )
		{
			responseTypeEnumeration = 1;
			minimumBytesToExpect = 1;
			return frame( 0x04, flashAddress( chip, sector, block, 0, 0 ) );
		}

		protected override byte[] _formatFlashCommand( out int responseTypeEnumeration, out int minimumBytesToExpect )
		{
			responseTypeEnumeration = 1;
			minimumBytesToExpect = 1;
			return frame( 0x08 );
		}

		protected override byte[] _readLineCommand( int chip, int sector, int block, int page, int line, out int responseTypeEnumeration, out int minimumBytesToExpect )
		{
			responseTypeEnumeration = 1;
			minimumBytesToExpect = 1;
			return frame( 0x10, flashAddress( chip, sector, block, page, line ) );
		}

		protected override byte[] _writeLineCommand( int chip, int sector, int block, int page, int line, byte[] dataArray, out int responseTypeEnumeration, out int minimumBytesToExpect )
		{
			responseTypeEnumeration = 1;
			minimumBytesToExpect = 1;
			// Short data is padded with 0x00 to a full line, longer data cut to one line
			byte[] data = new byte[ lineSize ];
			Array.Copy( dataArray, 0, data, 0, Math.Min( dataArray.Length, lineSize ) );
			return frame( 0x20, flashAddress( chip, sector, block, page, line ), data );
		}

		protected override byte[] _readBlockCommand( int chip, int sector, int block, out int responseTypeEnumeration, out int minimumBytesToExpect )
		{
			responseTypeEnumeration = 2;
			minimumBytesToExpect = blockSize + 1; // adding one for the message type
			return frame( 0x40, flashAddress( chip, sector, block, 0, 0 ) );
		}

		protected override byte[] _testRealTimeClockCommand( byte RTCFlags, out int responseTypeEnumeration, out int minimumBytesToExpect )
		{
			responseTypeEnumeration = 3;
			minimumBytesToExpect = 1;
			return frame( 0x69, RTCFlags );
		}

		protected override byte[] _bootloaderCommand( out int responseTypeEnumeration, out int minimumBytesToExpect )
		{
			responseTypeEnumeration = 1;
			minimumBytesToExpect = 1;
			return frame( 0x96 );
		}

		protected override byte[] _readEntireEEPROMCommand( out int responseTypeEnumeration, out int minimumBytesToExpect )
		{
			responseTypeEnumeration = 2;
			minimumBytesToExpect = eepromSize + 1; // adding one for the message type
			return frame( 0xBA );
		}

		// EEPROM addresses take two bytes, high first, to reach all of the 1024-byte EEPROM.
		protected override byte[] _readEEPROMByteCommand( int address, out int responseTypeEnumeration, out int minimumBytesToExpect )
		{
			responseTypeEnumeration = 1;
			minimumBytesToExpect = 1;
			return frame( 0xBB, (byte)( ( address >> 8 ) & 0xFF ), (byte)( address & 0xFF ) );
		}

		protected override byte[] _writeEEPROMByteCommand( int address, byte data, out int responseTypeEnumeration, out int minimumBytesToExpect )
		{
			responseTypeEnumeration = 1;
			minimumBytesToExpect = 1;
			return frame( 0xBC, new byte[] { (byte)( ( address >> 8 ) & 0xFF ), (byte)( address & 0xFF ) }, new byte[] { data } );
		}

		protected override byte[] _writeEEPROMByte16Command( int address, byte[] dataArray, out int responseTypeEnumeration, out int minimumBytesToExpect )
		{
			responseTypeEnumeration = 1;
			minimumBytesToExpect = 1;
			byte[] data = new byte[ 16 ];
			Array.Copy( dataArray, 0, data, 0, Math.Min( dataArray.Length, 16 ) );
			return frame( 0xBD, new byte[] { (byte)( ( address >> 8 ) & 0xFF ), (byte)( address & 0xFF ) }, data );
		}

		#endregion
	}

	class Hades2CurrentDrawFile: genericCurrentDrawFile
	{
		public Hades2CurrentDrawFile()
		{
			englishCanadaCultureInfo = new System.Globalization.CultureInfo( "en-CA" );
			boardType = deviceResource.hades2;
			supportedTools = new List<string>();
			supportedTools.Add( "Modular Memory Gauge" );
			if( ReadFile( deviceResource.Hades2_Current_Draw ) == true )
			{
				equalizeArrayListSize();
				ValidCurrentDrawFile = true;
			}
			else
			{
				ValidCurrentDrawFile = false;
			}
		}
	}
}
