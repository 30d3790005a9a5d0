namespace Gateway.Device_Classes.Memory_Tools
{
    using System;
    using System.Collections.Generic;

	class QM200PlusTool: Hades2Tool
	{
		#region | Constructors |

		public QM200PlusTool( int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance )
			: base( deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance )
		{
			this.initialization( deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance );
		}

		public QM200PlusTool( Action<string> serialPortMessageCallBack, Action<string,int> messageBoxShowCallBack,
			Func<string,int,bool> messageBoxShow_PromptResponseCallBack, Action<string,int> setToolStripStatusCallBack, Action<int> updateProgressBarCallBack,
			Action<job> updateDownloadJobListDataGridCallBack, Action updateDiagnosticsTestsDataGridCallBack, Action<sample> dataSampleReceivedCallBack, Action endDataLoggingCallBack,
			int maxMessageRetries, double responseWaitTime, int communicationBaudRate, int samplingCountBufferSize,
			int deviceID, int model, int firmwareDateEncoding, int algorithmSelectionIndex, int calibrationExpirationDays, double pressureOverratingTolerance, double temperatureOverratingTolerance )
			: base( serialPortMessageCallBack, messageBoxShowCallBack, messageBoxShow_PromptResponseCallBack, setToolStripStatusCallBack, updateProgressBarCallBack,
			updateDownloadJobListDataGridCallBack, updateDiagnosticsTestsDataGridCallBack, dataSampleReceivedCallBack, endDataLoggingCallBack,
			maxMessageRetries, responseWaitTime, communicationBaudRate, samplingCountBufferSize,
			deviceID, model, firmwareDateEncoding, algorithmSelectionIndex, calibrationExpirationDays, pressureOverratingTolerance, temperatureOverratingTolerance )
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
				case 187:
					this.boardType = deviceResource.QM200SPlus;
					break;

				case 188:
					this.boardType = deviceResource.QM200Plus;
					break;

				default:
					this.boardType = deviceResource.QM200Plus;
					break;
			}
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

			// Create the ChipSet list
			this.chipSetList = new List<List<int>>();
			this.chipSetList.Add( new List<int>() );
			this.chipSetList[ 0 ].Add( 0 );
			this.chipSetList.Add( new List<int>() );
			this.chipSetList[ 1 ].Add( 1 );

			// Create the Memory Map, ensuring that each lower element is smaller than the higher element
			this.memoryCapacityDivider_Backup = 2; //QM200 Backup

			// Assign Map elements
			this.toolDataSector = 0;
			this.totalSamplesPerBlock = 1023;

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
			this.minimumSampleRate = 1; //131072/131072
			this.maximumSampleRate = 131071; //131072/1
			this.maximumPreAutoStartSampleRate = 0; //131072/32768
			this.maximumIntervalDuration = 2147483647;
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

			this.rawPressureSampleSize_ToolHistory = 4;
			this.rawTemperatureSampleSize_ToolHistory = 4;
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

			// Calculate Timeouts
			this.formatResponses = 0;
			this.formatSectorTime = 8000 / 1000;
			this.formatTimeOut = this.numberOfChips * this.numberOfSectors * this.formatSectorTime; //Can have more than 1 chipset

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
			this.datFileCompatible = false;
			this.coefficientFileCompatible = true;
			this.coefficientLock = true;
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
			this.jobStartTimeBlockSet.Add( 6 );

			// Test Flags
			this.test_RealTimeClock = true;
			this.test_AtoDConverter = true;
		}

		#endregion

		#region | Overridden Methods |

		protected override bool parseCalibrations( byte[] calibrationBlock )
		{
			return this.parseCalibrationFileCoefficient( calibrationBlock );
		}
		
		protected override byte[] calibrationsToBytes( calibrationObject calibrationObject )
		{
			return this.calibrationCoefficientFileToBytes( calibrationObject );
		}

		protected override List<sample> parseJobBlock( byte[] blockBytes, ref job myJob, calibrationObject calibrationInfo, dataFileSettings jobFileSettings )
		{
			int index = 0;
			List<sample> dataBlockSampleList = new List<sample>();
			byte[] ahuStep = new byte[ 224 ];

			#region | Process Job Block Header |

			if( ( blockBytes[ 0 ] == 0x37 ) && ( blockBytes[ 5 ] == 0xFF ) && ( blockBytes[ 6 ] == 0xFF ) && ( blockBytes[ 7 ] == 0xFF ) )
			{
				if( this.autoStartFlag == true )
				{
					try
					{
						byte[] thresholdBytes = new byte[ 4 ];
						thresholdBytes[ 3 ] = blockBytes[ 8 ];
						thresholdBytes[ 2 ] = blockBytes[ 9 ];
						thresholdBytes[ 1 ] = blockBytes[ 10 ];
						thresholdBytes[ 0 ] = blockBytes[ 11 ];
						myJob.pressureAutoStartThreshold = myTypeConversion.hexToFloat( thresholdBytes );
						if( double.IsNaN( myJob.pressureAutoStartThreshold ) == true )
						{
							myJob.pressureAutoStartThreshold = 0;
						}

						thresholdBytes[ 3 ] = blockBytes[ 12 ];
						thresholdBytes[ 2 ] = blockBytes[ 13 ];
						thresholdBytes[ 1 ] = blockBytes[ 14 ];
						thresholdBytes[ 0 ] = blockBytes[ 15 ];
						myJob.temperatureAutoStartThreshold = myTypeConversion.hexToFloat( thresholdBytes );
						if( double.IsNaN( myJob.temperatureAutoStartThreshold ) == true )
						{
							myJob.temperatureAutoStartThreshold = 0;
						}
					}
					catch( Exception ) { }
					if( blockBytes[ 16 ] == 0x00 )
					{
						myJob.enableAutoStart = false;
					}
					else if( blockBytes[ 16 ] == 0x10 )
					{
						myJob.enableAutoStart = true;
					}
					else
					{
						myJob.enableAutoStart = false;
					}
				}
				else
				{
					myJob.enableAutoStart = false;
				}
				if( this.memoryModeFlag == true )
				{
					if( blockBytes[ 17 ] == 0x88 )
					{
						myJob.isContiguous = true;
						myJob.isRedundant = false;
					}
					else
					{
						myJob.isContiguous = false;
						myJob.isRedundant = true;
					}
				}
				else
				{
					myJob.isContiguous = true;
					myJob.isRedundant = false;
				}
				if( this.sroFlag == true )
				{
					if( blockBytes[ 17 ] == 0xFF )
					{
						myJob.enableSROMode = false;
					}
					else
					{
						myJob.enableSROMode = true;
					}
				}
				else
				{
					myJob.enableSROMode = false;
				}

				if( blockBytes[ 19 ] == 0xFF )
				{
					myJob.timeIncrement = 1;
				}
				else
				{
					myJob.timeIncrement = 1;
				}

				for( int i = 0; i < 224; i++ )
				{
					ahuStep[ i ] = blockBytes[ 24 + i ];
				}

				myJob.jobProgram = new deviceSettings();

				parseProgramSteps( ahuStep, ref myJob.jobProgram, 0, numberOfProgramSteps, programStepSize );

				index = 248;
			}
			else
			{
				index = dataBlockHeaderLength;
			}

			#endregion

			#region | Process Job Data |

			long timeResetCounter = 0; //Keep track of the number of times the timer reset

			while( index + sampleLength <= blockBytes.Length )
			{
				//If anything in the sample is not FF then its not an empty sample, must run check for all blanks FF
				if( isEmptySample( blockBytes, 0xFF, index, sampleLength ) == false )
				{
					#region | Get Sample |

					sample newSample = new sample( samplingCountBufferSize );

					myJob.sampleCounter++; //Increment the count to be the sampleCount

					newSample.timeStampleBytes = myTypeConversion.assembleFourByteUInt( 0x00, 0x00, blockBytes[ index ], blockBytes[ index + 1 ] );
					newSample.timeStamp_Seconds = ( ( ( timeResetCounter * 131072 ) + newSample.timeStampleBytes ) / this.timeIncrement );

					if( myJob.samples.Count > 0 )
					{
						// If the new time is smaller but still greater than the last time then a clock reset has happened
						while( newSample.timeStamp_Seconds < myJob.samples[ myJob.samples.Count - 1 ].timeStamp_Seconds )
						{
							timeResetCounter += 1;
							newSample.timeStamp_Seconds = ( ( ( timeResetCounter * 131072 ) + newSample.timeStampleBytes ) / this.timeIncrement );
						}
					}

					newSample.rawPressure = myTypeConversion.assembleFourByteUInt( 0x00, blockBytes[ index + 2 ], blockBytes[ index + 3 ], System.Convert.ToByte( blockBytes[ index + 4 ] ) ) << 2; //contains error byte at first byte msb
					newSample.rawTemperature = myTypeConversion.assembleFourByteUInt( 0x00, blockBytes[ index + 5 ], blockBytes[ index + 6 ], System.Convert.ToByte( blockBytes[ index + 7 ] ) ) << 2;

					if( calibrationInfo != null )
					{
						jobRawToReal_PT( ref myJob, ref newSample, calibrationInfo, jobFileSettings );
					}
					myJob.samples.Add( newSample );

					dataBlockSampleList.Add( newSample );

					#endregion
				}

				index += sampleLength; //Increment by the sample length
			}

			#endregion

			return dataBlockSampleList;
		}

		protected override void parseSampleBytes( byte[] response, ref uint rawTemperature, ref uint rawPressure, ref ulong timeCount )
		{
			if( response != null )
			{
				if( response.Length > 9 )
				{
					rawTemperature = ( myTypeConversion.assembleFourByteUInt( 0x00, response[ 0 ], response[ 1 ], response[ 2 ] ) ) << 2;
					rawPressure = ( myTypeConversion.assembleFourByteUInt( 0x00, response[ 3 ], response[ 4 ], response[ 5 ] ) ) << 2;

					byte[] timeArray = { response[ 8 ], response[ 7 ], response[ 6 ], response[ 9 ], 0x00, 0x00, 0x00, 0x00 };
					timeCount = ( BitConverter.ToUInt64( timeArray, 0 ) );
					timeCount = System.Convert.ToUInt64( timeCount / this.timeIncrement );
				}
			}
		}

		#endregion
	}
}
