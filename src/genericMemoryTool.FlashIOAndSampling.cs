/*
 * Writes device programs out as text, reads flash and EEPROM over a serial link, runs a timed
 * gauge-sampling loop, and writes flash line by line. Each read and write helper builds a command,
 * hands it to _sendData, and then parses the shared globalRecieveBuffer. The command builders
 * leave the response type and expected byte count in the shared fields responseTypeEnumeration and
 * bytesToExpect. The page and block helpers loop over line-level calls and open or close the port
 * only when the caller has not already done so. startSampling opens the port, clears the sample
 * buffers, takes one sample, optionally writes a header and first row, and starts a 500 ms timer
 * whose handler OnTimedEvent takes each later sample through _sampleGauge. stopSampling ends that
 * loop, waits for any receive in progress and closes the port.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using System.ComponentModel;
using Microsoft.Win32;
using System.IO;
using System.Collections.Generic;
using System.Linq;

// This class has all the generic memory reader/ data logger functions!
namespace Gateway.Device_Classes.Memory_Tools;
public partial class genericMemoryTool
{
    /// <summary>
    /// Writes a program as labelled sections in a fixed order: a Program list of rate,hours pairs,
    /// three detail lines, the projected start, fast sampling, SRO and memory mode settings, an
    /// AutoStart block, and a Program+ list that carries every trigger of each step. Sample rates
    /// and Duration thresholds are divided by timeIncrement. Duration thresholds are also divided
    /// by 3600, so they are taken as seconds.
    /// </summary>
    public void exportUserProgram(string filename, deviceSettings program, double timeIncrement)
    {
        programStep stateChangeSegment;
        string sampleRate = "";
        string triggerString = "";

        // An IOException while creating or writing the file reaches the caller, and the file may
        // be left partly written.
        try
        {
            using (StreamWriter sw = File.CreateText(filename))
            {
                sw.WriteLine("Program");
                // With a null program the output holds only the Program heading.
                if (program != null)
                {
                    int iter;
                    //Since the start time is stored in a separate data field along with the start sample rate we need to avoid 
                    //adding it once again to the program list and write the file with the wrong values
                    for (iter = 1; iter < program.programSteps.Count - 1; iter++)
                    {
                        stateChangeSegment = program.programSteps[iter];

                        // A step with no triggers, or whose first trigger is not Duration, adds no
                        // line to this first list.
                        if (stateChangeSegment.triggerList.Count > 0)
                        {
                            switch (stateChangeSegment.triggerList[0].type)
                            {
                                case (int)triggerTypes.Duration: //write into the program string in hours
                                    // Worked example: with timeIncrement 1, sampleRate 5 and a
                                    // Duration threshold of 7200 give "5,2". With timeIncrement
                                    // 0.5 the same step gives "10,4". englishCanadaCultureInfo
                                    // keeps the number format independent of the machine's
                                    // culture.
                                    sw.WriteLine(Convert.ToString(stateChangeSegment.sampleRate / timeIncrement, englishCanadaCultureInfo) + "," + Convert.ToString(stateChangeSegment.triggerList[0].exitThreshold / 3600.0 / timeIncrement, englishCanadaCultureInfo));
                                    break;
                            }
                        }
                    }

                    sw.WriteLine("ProgramDetails");
                    // The three detail lines carry no labels of their own, so only their order
                    // tells them apart.
                    sw.WriteLine(program.batterySerialNumber);
                    sw.WriteLine(program.jobNumber);
                    sw.WriteLine(program.ticketNumber);
                    sw.WriteLine("ProjectedStartTime");
                    // ToOADate turns the start date into a double day count, which is written in
                    // place of a formatted date.
                    sw.WriteLine(program.projectedStartDate.ToOADate());
                    sw.WriteLine("FastSamplingMode");

                    // Each of the following settings is a label line followed by a value line,
                    // either on/off or contiguous/redundant.
                    if (program.enableFastSamplingMode)
                    {
                        sw.WriteLine("on");
                    }
                    else
                    {
                        sw.WriteLine("off");
                    }

                    sw.WriteLine("SROMode");
                    if (program.enableSROMode)
                    {
                        sw.WriteLine("on");
                    }
                    else
                    {
                        sw.WriteLine("off");
                    }

                    sw.WriteLine("MemoryMode");
                    if (program.IsContiguous)
                    {
                        sw.WriteLine("contiguous");
                    }
                    else
                    {
                        sw.WriteLine("redundant");
                    }

                    sw.WriteLine("AutoStart");
                    // The AutoStart block is four lines when on (the flag, the pre-start sample
                    // rate, the pressure threshold and the temperature threshold) and one line
                    // when off. Anything reading this text must branch on the flag before taking
                    // more lines.
                    if (program.enableAutoStartMode)
                    {
                        sw.WriteLine("on");
                        sw.WriteLine(program.preAutoStatSampleRate);
                        sw.WriteLine(program.pressureAutoStartThreshold);
                        sw.WriteLine(program.temperatureAutoStartThreshold);
                    }
                    else
                    {
                        sw.WriteLine("off");
                    }

                    // Program+ covers the same middle steps, but keeps every trigger of a step
                    // rather than just the first. It also includes steps whose first trigger is
                    // not Duration.
                    sw.WriteLine("Program+");
                    //Since the start time is stored in a separate data field along with the start sample rate we need to avoid 
                    //adding it once again to the program list and write the file with the wrong values
                    for (iter = 1; iter < program.programSteps.Count - 1; iter++)
                    {
                        stateChangeSegment = program.programSteps[iter];

                        if (stateChangeSegment.triggerList.Count > 0)
                        {
                            // The rate string is built once per step and becomes the start of that
                            // step's line.
                            sampleRate = Convert.ToString(stateChangeSegment.sampleRate / timeIncrement, englishCanadaCultureInfo);//write into the program string in hours
                            // Cleared for each step so triggers of an earlier step do not carry
                            // into this line.
                            triggerString = "";
                            for (var triggerListIndex = 0; triggerListIndex < stateChangeSegment.triggerList.Count; triggerListIndex++)
                            {
                                switch (stateChangeSegment.triggerList[triggerListIndex].type)
                                {
                                    case (int)triggerTypes.Duration: //write into the program string in hours
                                        // Each trigger appends "|type,threshold,nextStep". Example
                                        // with timeIncrement 1: rate 5, a Duration trigger of 7200
                                        // s going to step 3, and another trigger with threshold
                                        // 150 going to step 4 give "5|<Duration type>,2,3|<other
                                        // type>,150,4".
                                        triggerString = triggerString + "|" + Convert.ToString(stateChangeSegment.triggerList[triggerListIndex].type) + "," + Convert.ToString(stateChangeSegment.triggerList[triggerListIndex].exitThreshold / 3600.0 / timeIncrement, englishCanadaCultureInfo) + "," + Convert.ToString(stateChangeSegment.triggerList[triggerListIndex].nextStep);
                                        break;

                                    // Triggers other than Duration keep their raw threshold, with
                                    // no division by timeIncrement or 3600.
                                    default:
                                        triggerString = triggerString + "|" + Convert.ToString(stateChangeSegment.triggerList[triggerListIndex].type) + "," + Convert.ToString(stateChangeSegment.triggerList[triggerListIndex].exitThreshold, englishCanadaCultureInfo) + "," + Convert.ToString(stateChangeSegment.triggerList[triggerListIndex].nextStep);
                                        break;
                                }
                            }

                            sw.WriteLine(sampleRate + triggerString);
                        }
                    }
                }
            }
        }
        catch (IOException)
        {
            throw;
        }
    }

    /*
    * Function Name: exportJobProgram
    * Description: This function is called to export a job invertal program to a txt file which can then be read by excel
    * It can be re-importet inot the software, sent to third party software for data analysis and anything else.
    * The format is simply a list of commands which if imported into Excel will look very user firendly 
    * Arguments: string, filename, job, myJob
    * Return: no return
    * */
    public void exportJobProgram(string filename, job myJob)
    {
        programStep stateChangeSegment;
        // As in exportUserProgram, file errors reach the caller.
        using (StreamWriter sw = File.CreateText(filename))
        {
            sw.WriteLine(Gateway.languageResource.str_Program);
            sw.WriteLine("");
            // Each optional block is written only when its class-level flag (autoStartFlag,
            // memoryModeFlag or sroFlag) is set; the job's own setting then picks the text.
            if (autoStartFlag == true)
            {
                if (myJob.enableAutoStart)
                {
                    sw.WriteLine(Gateway.languageResource.str_AutoStart + ": " + Gateway.languageResource.str_On);
                    sw.WriteLine(Gateway.languageResource.str_PressureThreshold + ": " + Convert.ToString(myJob.pressureAutoStartThreshold));
                    sw.WriteLine(Gateway.languageResource.str_TemperatureThreshold + ": " + Convert.ToString(myJob.temperatureAutoStartThreshold));
                }
                else
                {
                    sw.WriteLine(Gateway.languageResource.str_AutoStart + ": " + Gateway.languageResource.str_Off);
                }
            }
            if (memoryModeFlag == true)
            {
                if (myJob.isContiguous)
                {
                    sw.WriteLine(Gateway.languageResource.str_MemoryMode + ": " + Gateway.languageResource.str_Contiguous);
                }
                else
                {
                    sw.WriteLine(Gateway.languageResource.str_MemoryMode + ": " + Gateway.languageResource.str_Redundant);
                }
            }
            if (sroFlag == true)
            {
                if (myJob.enableSROMode)
                {
                    sw.WriteLine(Gateway.languageResource.str_SROMode + ": " + Gateway.languageResource.str_On);
                }
                else
                {
                    sw.WriteLine(Gateway.languageResource.str_SROMode + ": " + Gateway.languageResource.str_Off);
                }
            }
            sw.WriteLine("");
            //I'm going to add an * on each side of first and last since they are "default", just to make it clear, hopefully
            sw.WriteLine(Gateway.languageResource.str_SampleRate + Convert.ToChar(9) + Gateway.languageResource.str_IntervalDuration);
            sw.WriteLine("(" + Gateway.languageResource.str_SecondsPerSample + ")" + Convert.ToChar(9) + "(" + Gateway.languageResource.str_Hours + ")");
            if (myJob.jobProgram != null)
            {
                if (myJob.jobProgram.programSteps.Count > 0)
                {
                    // Unlike exportUserProgram, this loop includes the first and last steps, and
                    // marks them with asterisks. Only steps whose first trigger is Duration
                    // produce a line.
                    for (var iter = 0; iter < myJob.jobProgram.programSteps.Count; iter++)
                    {
                        stateChangeSegment = myJob.jobProgram.programSteps[iter];

                        if (stateChangeSegment.triggerList.Count > 0)
                        {
                            switch (stateChangeSegment.triggerList[0].type)
                            {
                                case (int)triggerTypes.Duration: //write into the program string in hours
                                    // Example with timeIncrement 1: a middle step with rate 10 and
                                    // a threshold of 5400 s writes "10", two tabs and "1.500". The
                                    // first or last step writes "*10", two tabs and "1.500*". F3
                                    // always gives three decimals.
                                    if (iter == 0 || iter == myJob.jobProgram.programSteps.Count - 1)
                                    {
                                        sw.WriteLine("*" + Convert.ToString(stateChangeSegment.sampleRate / myJob.timeIncrement, englishCanadaCultureInfo) + Convert.ToChar(9) + Convert.ToChar(9) + string.Format(englishCanadaCultureInfo, "{0:F3}", stateChangeSegment.triggerList[0].exitThreshold / 3600.0 / myJob.timeIncrement) + "*");
                                    }
                                    else
                                    {
                                        sw.WriteLine(Convert.ToString(stateChangeSegment.sampleRate / myJob.timeIncrement, englishCanadaCultureInfo) + Convert.ToChar(9) + Convert.ToChar(9) + string.Format(englishCanadaCultureInfo, "{0:F3}", stateChangeSegment.triggerList[0].exitThreshold / 3600.0 / myJob.timeIncrement));
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            sw.WriteLine("");
            // The closing note explains the asterisks on the first and last rows.
            sw.WriteLine("*" + Gateway.languageResource.str_Default);
        }
    }

    //Function to calculate total number of hours from a programmed device
    public double calculateTotalHours(deviceSettings deviceSettings)
    {
        double totalHours_Float = 0.0;

        // Only the middle steps are summed, and with two steps or fewer the result is 0. Example:
        // middle steps with Duration thresholds of 7200 and 1800 seconds give 2.0 + 0.5 = 2.5
        // hours.
        if (deviceSettings.programSteps.Count > 2)
        {
            programStep segment;
            programStep.SchedulerTrigger triggerPoint;

            for (int progIndex = 1; progIndex < (deviceSettings.programSteps.Count - 1); progIndex++)
            {
                try
                {
                    segment = deviceSettings.programSteps[progIndex];
                    // Only the trigger returned by searchTrigger(0) is looked at, and a step
                    // counts only when that trigger's type is Duration.
                    triggerPoint = segment.searchTrigger(0);

                    if (triggerPoint.type == (int)triggerTypes.Duration)
                    {
                        // A FormatException from this conversion is caught below, so only that
                        // step is left out and the loop goes on to the next step.
                        totalHours_Float = totalHours_Float + (Convert.ToDouble(triggerPoint.exitThreshold, englishCanadaCultureInfo) / 3600.0);
                    }
                }
                catch (FormatException)
                {
                }
            }
        }
        return totalHours_Float;
    }

    //Function to get the units of a specific trigger type
    public string getTriggerTypeUnits(int triggerType)
    {
        // Two positional lookups are chained. triggerType picks the value at that position in
        // triggerTypesDictionary, and that value picks the key at that position in
        // triggerUnitsDictionary. Example: if the value at position 2 is 1, the key at position 1
        // is returned. A position out of range throws ArgumentOutOfRangeException.
        return (triggerUnitsDictionary.Keys.ElementAt(triggerTypesDictionary.Values.ElementAt(triggerType)));
    }

    #region generic port communication commands

    //read block message
    protected virtual bool _readBlock(int comPortNumber, int chip, int sector, int block, ref Byte[] response, bool channelOpen)
    {
        bool result = false;

        // response is null on every failed path, so callers should read it only when the method
        // returns true.
        response = null;
        int virtualComPortNumber = comPortNumber;
        // The command builder fills the shared fields responseTypeEnumeration and bytesToExpect,
        // which remain set for the _sendData call that follows.
        Byte[] message = _readBlockCommand(chip, sector, block, out responseTypeEnumeration, out bytesToExpect);
        if (_sendData(virtualComPortNumber, message, "Read Block: Chip " + chip + ", Sector " + sector + ", Block " + block, responseWaitTime, 0, maxMessageRetries, channelOpen))
        {
            // The reply is parsed from globalRecieveBuffer, which all the read helpers share,
            // straight after the send succeeds.
            response = parseReadBlock(globalRecieveBuffer);
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Reads a whole page as numberOfLines successive line reads and joins their bytes in order.
    /// </summary>
    protected virtual bool _readPage(int comPortNumber, int chip, int sector, int block, int page, ref Byte[] response, bool channelOpen)
    {
        bool result = false;
        int readPageLine = 0;
        Byte[] lineBytes;
        List<Byte> currentPageBytes = new List<Byte>();

        response = null;
        bool portIsOpen = false;
        //check to see if com port is already open
        if (channelOpen)
        {
            portIsOpen = true;
        }
        //otherwise open com port without a device query
        else
        {
            if (openComPort(comPortNumber, false))
            {
                portIsOpen = true;
            }
            else
            {
                portIsOpen = false;
            }
        }

        //if channel is open finish routine
        if (portIsOpen)
        {
            //read a page a line at a page
            while (readPageLine < numberOfLines)
            {
                int virtualComPortNumber = comPortNumber;
                // Each line request passes true for channelOpen, because the port is open at this
                // point whoever opened it.
                Byte[] message = _readLineCommand(chip, sector, block, page, readPageLine, out responseTypeEnumeration, out bytesToExpect);
                if (_sendData(virtualComPortNumber, message, "Read Line: Chip " + chip + ", Sector " + sector + ", Block " + block + ", Page " + page + ", Line " + readPageLine, responseWaitTime, 0, maxMessageRetries, true))
                {
                    lineBytes = parseReadLine(globalRecieveBuffer);
                    for (int j = 0; j < lineBytes.Length; j++)
                    {
                        currentPageBytes.Add(lineBytes[j]);
                    }

                    result = true;
                }
                else
                {
                    result = false;
                    // The first failed line ends the loop. The bytes read so far are still
                    // returned in response, but the result is false.
                    break;
                }
                readPageLine++;
            }
            // If numberOfLines is zero, response is an empty array and the result stays false.
            response = currentPageBytes.ToArray();

            if (!channelOpen)
            {
                closeComPort();
            }
        }
        // If the port cannot be opened, response stays null and the result is false.
        return result;
    }

    protected virtual bool _readLine(int comPortNumber, int chip, int sector, int block, int page, int line, ref Byte[] response, bool channelOpen)
    {
        bool result = false;

        response = null;
        int virtualComPortNumber = comPortNumber;
        // Follows the same build, send and parse pattern as _readBlock, for a single line
        // addressed down to its line index.
        Byte[] message = _readLineCommand(chip, sector, block, page, line, out responseTypeEnumeration, out bytesToExpect);
        if (_sendData(virtualComPortNumber, message, "Read Line: Chip " + chip + ", Sector " + sector + ", Block " + block + ", Page " + page + ", Line " + line, responseWaitTime, 0, maxMessageRetries, channelOpen))
        {
            response = parseReadLine(globalRecieveBuffer);
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    //Read EEPROM Byte
    protected bool _readEEPROMByte(int comPortNumber, int EEPROMAddress, ref byte[] response, bool channelOpen)
    {
        bool result = false;

        response = null;
        // The address appears in the log text as four hex digits; for example, 300 becomes 0x012C.
        if (_sendData(comPortNumber, _readEEPROMByteCommand(EEPROMAddress, out responseTypeEnumeration, out bytesToExpect), "Read EEPROM Byte: EPPROM Address 0x" + EEPROMAddress.ToString("X4"), responseWaitTime, 0, maxMessageRetries, channelOpen))
        {
            response = parseReadEEPROMByte(globalRecieveBuffer);
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    //Read entire EEPROM
    protected bool _readEntireEEPROM(int comPortNumber, ref byte[] response, bool channelOpen)
    {
        bool result = false;

        response = null;
        // The whole EEPROM comes back in one exchange, parsed from the shared receive buffer.
        if (_sendData(comPortNumber, _readEntireEEPROMCommand(out responseTypeEnumeration, out bytesToExpect), "Read Entire EEPROM", responseWaitTime, 0, maxMessageRetries, channelOpen))
        {
            response = parseReadEntireEEPROM(globalRecieveBuffer);
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    //sample data
    protected virtual bool _getSample(int comPortNumber, ref Byte[] response, bool channelOpen)
    {
        bool result = false;

        response = null;
        // Uses a fixed wait argument of 7 and zero retries, instead of responseWaitTime and
        // maxMessageRetries. A single missed reply therefore fails the sample and, in the timed
        // loop, ends logging.
        if (_sendData(comPortNumber, _sampleDataCommand(out responseTypeEnumeration, out bytesToExpect), "Get Sample", 7, 0, 0, channelOpen))
        {
            response = parseGetSample(globalRecieveBuffer);
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    //sample gauge
    protected virtual bool _sampleGauge(int comPortNumber, calibrationObject calibrationInfo, dataFileSettings samplingFileSettings, ref sample dataSample, bool channelOpen)
    {
        // Takes one raw sample and converts it with the calibration. It then stores the values in
        // the rolling buffers, derives averages, spreads and repeat flags, and finally converts
        // the real values to the chosen units. Any exception, such as buffers not yet created by
        // startSampling, makes the result false.
        bool result = true;
        Byte[] response = null;

        try
        {
            //get sample
            if (_getSample(comPortNumber, ref response, channelOpen))
            {
                // The raw temperature, raw pressure and device time count are filled in from the
                // reply bytes by reference.
                parseSampleBytes(response, ref dataSample.rawTemperature, ref dataSample.rawPressure, ref dataSample.timeCountSample);

                //calculate
                if (calibrationInfo != null)
                {
                    try
                    {
                        // Index 0 and any unknown value use the polynomial calculation; 1 uses the
                        // wave calculation. Both read the raw values and write the real pressure
                        // and temperature.
                        switch (samplingFileSettings.algorithmSelectionIndex)
                        {
                            case 0:     //poly
                                calibrationInfo.calculate_PolyCal(dataSample.rawPressure, dataSample.rawTemperature, ref dataSample.realPressure, ref dataSample.realTemperature);
                                break;
                            case 1:     //wave
                                calibrationInfo.calculate_WaveCal(dataSample.rawPressure, dataSample.rawTemperature, ref dataSample.realPressure, ref dataSample.realTemperature);
                                break;
                            default:    //poly
                                calibrationInfo.calculate_PolyCal(dataSample.rawPressure, dataSample.rawTemperature, ref dataSample.realPressure, ref dataSample.realTemperature);
                                break;
                        }

                        if (samplingFileSettings.enableDataSmoothing)
                        {
                            dataSample.realPressure = myUnitConversion.atmosphericPressureAdjustment(dataSample.realPressure);
                        }

                        // The real averages are cleared here because the loop below adds into
                        // them. A calibration error skips this whole block.
                        dataSample.pressureRealAverage = 0;
                        dataSample.temperatureRealAverage = 0;
                    }
                    catch
                    {
                        //not crucial if this does not work, may not have calibaration for raw data taking
                    }
                }

                //fill buffer
                if (samplingBufferIndex >= samplingCountBufferSize)
                {
                    samplingBufferIndex = 0;
                }
                else
                {
                    // The four buffers share one index, so any slot holds the real and raw values
                    // of the same sample.
                    dataSample.samplingPressureRealBufferArray[samplingBufferIndex] = dataSample.realPressure;
                    dataSample.samplingTemperatureRealBufferArray[samplingBufferIndex] = dataSample.realTemperature;
                    dataSample.samplingPressureRawBufferArray[samplingBufferIndex] = dataSample.rawPressure;
                    dataSample.samplingTemperatureRawBufferArray[samplingBufferIndex] = dataSample.rawTemperature;
                    samplingBufferIndex++;
                }



                //understand the sample data
                dataSample.pressureRawAverage = 0;
                dataSample.temperatureRawAverage = 0;
                dataSample.pressureVariance = 0;
                dataSample.temperatureVariance = 0;
                // Each average divides by the full buffer size. Each variance is the mean absolute
                // distance of the current raw reading from every buffered raw reading. Example
                // with size 4, buffered raw pressures 100, 102, 98 and 100, and a current reading
                // of 100: (0 + 2 + 2 + 0) / 4 = 1.
                for (int i = 0; i < samplingCountBufferSize; i++)
                {
                    dataSample.pressureRealAverage += dataSample.samplingPressureRealBufferArray[i]; //allways track real time in psi, cause this is what have calibration values for
                    dataSample.temperatureRealAverage += dataSample.samplingTemperatureRealBufferArray[i];
                    dataSample.pressureRawAverage += dataSample.samplingPressureRawBufferArray[i];
                    dataSample.temperatureRawAverage += dataSample.samplingTemperatureRawBufferArray[i];
                    dataSample.pressureVariance += Math.Abs(dataSample.rawPressure - dataSample.samplingPressureRawBufferArray[i]);
                    dataSample.temperatureVariance += Math.Abs(dataSample.rawTemperature - dataSample.samplingTemperatureRawBufferArray[i]);
                }
                dataSample.pressureRealAverage /= samplingCountBufferSize;
                dataSample.temperatureRealAverage /= samplingCountBufferSize;
                dataSample.pressureRawAverage /= samplingCountBufferSize;
                dataSample.temperatureRawAverage /= samplingCountBufferSize;
                dataSample.pressureVariance /= samplingCountBufferSize;
                dataSample.temperatureVariance /= samplingCountBufferSize;
                // The differences compare against the raw counts saved by the previous call, which
                // are updated further down.
                dataSample.pressureDifference = dataSample.rawPressure - samplingPreviousPressureRawCounts;
                dataSample.temperatureDifference = dataSample.rawTemperature - samplingPreviousTemperatureRawCounts;

                // Each consecutive equal time count adds one to the counter. The flag is set once
                // the counter passes 2, after which counting stops, and any change clears both.
                // Example: time counts 40, 41, 41, 41, 41 give counts 0, 0, 1, 2, 3, and the flag
                // turns on at the last reading.
                if (samplingPreviousDeviceRunTime == dataSample.timeCountSample)
                {
                    if (!dataSample.duplicateDeviceRunTimeSample)
                    {
                        dataSample.duplicateDeviceRunTimeSampleCount++;

                        if (dataSample.duplicateDeviceRunTimeSampleCount > 2)
                        {
                            dataSample.duplicateDeviceRunTimeSample = true;
                        }
                    }
                }
                else
                {
                    dataSample.duplicateDeviceRunTimeSampleCount = 0;
                    dataSample.duplicateDeviceRunTimeSample = false;
                }

                // The same repeat rule is applied to the raw pressure counts.
                if (samplingPreviousPressureRawCounts == dataSample.rawPressure)
                {
                    if (!dataSample.duplicateRawPressureSample)
                    {
                        dataSample.duplicateRawPressureCountSampleCount++;

                        if (dataSample.duplicateRawPressureCountSampleCount > 2)
                        {
                            dataSample.duplicateRawPressureSample = true;
                        }
                    }
                }
                else
                {
                    dataSample.duplicateRawPressureCountSampleCount = 0;
                    dataSample.duplicateRawPressureSample = false;
                }

                // The same repeat rule is applied to the raw temperature counts.
                if (samplingPreviousTemperatureRawCounts == dataSample.rawTemperature)
                {
                    if (!dataSample.duplicateRawTemperatureSample)
                    {
                        dataSample.duplicateRawTemperatureCountSampleCount++;
                        if (dataSample.duplicateRawTemperatureCountSampleCount > 2)
                        {
                            dataSample.duplicateRawTemperatureSample = true;
                        }
                    }
                }
                else
                {
                    dataSample.duplicateRawTemperatureCountSampleCount = 0;
                    dataSample.duplicateRawTemperatureSample = false;
                }

                // The previous values are saved after all comparisons are done. They hold raw
                // counts, which the unit conversion below never changes.
                samplingPreviousDeviceRunTime = dataSample.timeCountSample;
                samplingPreviousPressureRawCounts = dataSample.rawPressure;
                samplingPreviousTemperatureRawCounts = dataSample.rawTemperature;



                //modify pressure units
                switch (samplingFileSettings.PressureUnitsEnumeration)
                {
                    case 0:     //psia
                        break;
                    case 1:     //psig
                        dataSample.realPressure = dataSample.realPressure - (samplingFileSettings.atmosphericValue);
                        dataSample.pressureRealAverage = dataSample.pressureRealAverage - (samplingFileSettings.atmosphericValue);
                        break;
                    case 2:     //kpaa
                        dataSample.realPressure = myUnitConversion.psiToKpa(dataSample.realPressure);
                        dataSample.pressureRealAverage = myUnitConversion.psiToKpa(dataSample.pressureRealAverage);
                        break;
                    case 3:     //kpag
                        dataSample.realPressure = myUnitConversion.psiToKpa(dataSample.realPressure) - (samplingFileSettings.atmosphericValue);
                        dataSample.pressureRealAverage = myUnitConversion.psiToKpa(dataSample.pressureRealAverage) - (samplingFileSettings.atmosphericValue);
                        break;
                    case 4:     //bara
                        dataSample.realPressure = myUnitConversion.psiToBar(dataSample.realPressure);
                        dataSample.pressureRealAverage = myUnitConversion.psiToBar(dataSample.pressureRealAverage);
                        break;
                    case 5:     //barg
                        dataSample.realPressure = (myUnitConversion.psiToBar(dataSample.realPressure)) - (samplingFileSettings.atmosphericValue);
                        dataSample.pressureRealAverage = (myUnitConversion.psiToBar(dataSample.pressureRealAverage)) - (samplingFileSettings.atmosphericValue);
                        break;
                    case 6:     //mpaa
                        dataSample.realPressure = myUnitConversion.psiToMpa(dataSample.realPressure);
                        dataSample.pressureRealAverage = myUnitConversion.psiToMpa(dataSample.pressureRealAverage);
                        break;
                    case 7:     //mpag
                        dataSample.realPressure = (myUnitConversion.psiToMpa(dataSample.realPressure)) - (samplingFileSettings.atmosphericValue);
                        dataSample.pressureRealAverage = (myUnitConversion.psiToMpa(dataSample.pressureRealAverage)) - (samplingFileSettings.atmosphericValue);
                        break;
                    case 8:     //kg/cm2a
                        dataSample.realPressure = myUnitConversion.psiToKgCm2(dataSample.realPressure);
                        dataSample.pressureRealAverage = myUnitConversion.psiToKgCm2(dataSample.pressureRealAverage);
                        break;
                    case 9:     //kg/cm2g
                        dataSample.realPressure = (myUnitConversion.psiToKgCm2(dataSample.realPressure)) - (samplingFileSettings.atmosphericValue);
                        dataSample.pressureRealAverage = (myUnitConversion.psiToKgCm2(dataSample.pressureRealAverage)) - (samplingFileSettings.atmosphericValue);
                        break;
                }

                //modify temperature units
                switch (samplingFileSettings.TemperatureUnitsEnumeration)
                {
                    // Case 0 and any unknown value leave the temperature in Celsius, which is the
                    // unit the buffers use.
                    case 0:     //C
                        break;
                    case 1:     //F
                        dataSample.realTemperature = myUnitConversion.CelsiusToFahrenheit(dataSample.realTemperature);
                        dataSample.temperatureRealAverage = myUnitConversion.CelsiusToFahrenheit(dataSample.temperatureRealAverage);
                        break;
                    case 2:     //K
                        dataSample.realTemperature = myUnitConversion.CelsiusToKelvin(dataSample.realTemperature);
                        dataSample.temperatureRealAverage = myUnitConversion.CelsiusToKelvin(dataSample.temperatureRealAverage);
                        break;
                }
            }
            else
            {
                result = false;
            }
        }
        catch
        {
            result = false;
        }

        return result;
    }
    #endregion

    #region generic sampling code
    //start sampling
    public virtual bool startSampling(int comPortNumber, string dataSamplingFilename, calibrationObject samplingCalibrationInfo, dataFileSettings dataSamplingSettings, bool writeDataSampleToFile, bool enableRawDataSampling)
    {
        // Returns true only when the port opens and the first sample succeeds; the timer is
        // started only in that case.
        bool returnValue = false;

        if (samplingCalibrationInfo != null)
        {
            // A non-null calibration is stored as a deepCopy, which the timed samples in
            // OnTimedEvent use.
            this.samplingCalibrationInfo = samplingCalibrationInfo.deepCopy();
        }
        this.writeDataSampleToFile = writeDataSampleToFile;
        this.dataSamplingSettings = dataSamplingSettings;
        this.dataSamplingFilename = dataSamplingFilename;
        this.enableRawDataSampling = enableRawDataSampling;
        // The start time is taken before the port is opened and is passed to the header and to
        // each written sample.
        dataSamplingStartTime = System.DateTime.Now;


        //open port
        if (openComPort(comPortNumber, true))
        {

            //empty buffer
            currentDataSample.pressureRealAverage = 0.0;
            currentDataSample.temperatureRealAverage = 0.0;
            currentDataSample.pressureVariance = 0.0;
            currentDataSample.temperatureVariance = 0.0;
            // New zeroed buffers of samplingCountBufferSize are created on every start, so values
            // from an earlier session do not enter the averages.
            currentDataSample.samplingPressureRealBufferArray = new double[samplingCountBufferSize];
            currentDataSample.samplingTemperatureRealBufferArray = new double[samplingCountBufferSize];
            currentDataSample.samplingPressureRawBufferArray = new double[samplingCountBufferSize];
            currentDataSample.samplingTemperatureRawBufferArray = new double[samplingCountBufferSize];

            //take a sample
            if (_sampleGauge(comPortNumber, samplingCalibrationInfo, dataSamplingSettings, ref currentDataSample, true))
            {

                //time stuff
                elapsedTimeStopwatch.Reset();

                //write sample to data file

                if (writeDataSampleToFile)
                {
                    try
                    {
                        // The stopwatch was reset but not started, so the first row is written
                        // with an elapsed time of 0 seconds. The header is written first, then
                        // that first row.
                        writeDataSampleFileHeader(dataSamplingFilename, samplingCalibrationInfo, dataSamplingStartTime, dataSamplingSettings, enableRawDataSampling, (samplingCalibrationInfo != null));
                        writeDataSample(dataSamplingFilename, samplingCalibrationInfo, dataSamplingStartTime, dataSamplingSettings, enableRawDataSampling, (samplingCalibrationInfo != null), elapsedTimeStopwatch.Elapsed.TotalSeconds, currentDataSample);
                    }
                    catch (Exception fileError)
                    {
                        // A data file that cannot be written turns sample saving off; sampling
                        // still starts.
                        this.writeDataSampleToFile = false;
                        // The message reaches the user through setMessageBoxMessageText; the
                        // method still returns true.
                        setMessageBoxMessageText(Gateway.languageResource.str_Error_Saving_File + " " + fileError.Message, messageBoxMessageIndex.showError);
                    }
                }

                //turn on timer
                samplingOn = true;
                // Each start creates a new 500 ms timer and attaches OnTimedEvent to it.
                // System.Timers.Timer raises Elapsed on thread-pool threads, not the UI thread.
                // The stopwatch starts only after the timer is enabled.
                samplingTimer = new System.Timers.Timer(500);
                samplingTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
                samplingTimer.Enabled = true;
                elapsedTimeStopwatch.Start();
                returnValue = true;
            }
        }
        return returnValue;
    }

    //stop sampling
    public virtual void stopSampling()
    {
        //turn off sampling and timer
        samplingOn = false;
        // samplingOn is cleared before the timer is disabled, so a handler already in progress
        // sees false and does not re-enable the timer.
        if (samplingTimer != null)
        {
            samplingTimer.Enabled = false;
        }

        elapsedTimeStopwatch.Stop();
        // Waits for any receive in progress before closing the port. Application.DoEvents keeps
        // window messages flowing meanwhile, and the loop runs for as long as comPortReceiveBusy
        // stays true.
        while (comPortReceiveBusy == true)
        {
            Application.DoEvents();
        }

        //close port
        if (mainSerialPort.IsOpen)
        {
            closeComPort();
        }
    }

    //call back timer event
    private void OnTimedEvent(Object source, ElapsedEventArgs e)
    {
        // The timer is disabled on entry so a slow exchange cannot overlap the next tick. It is
        // re-enabled only after a successful sample while samplingOn is still true. The port
        // number comes from the port name by dropping its first three characters; for example,
        // COM7 gives 7.
        samplingTimer.Enabled = false;
        //Extract port number
        if (mainSerialPort.IsOpen)
        {
            if (samplingOn)
            {
                //retrieve virtual com port number
                string managedComPortNumber = mainSerialPort.PortName.Substring(3);

                //ask for a sample
                if (_sampleGauge(Convert.ToInt16(managedComPortNumber), samplingCalibrationInfo, dataSamplingSettings, ref currentDataSample, true))
                {
                    //get time
                    currentDataSample.realTimeStamp = System.DateTime.Now;
                    // The time stamp and elapsed time are set after the exchange, so they mark
                    // when the reply was handled.
                    currentDataSample.elapsedTime = elapsedTimeStopwatch.Elapsed;

                    //return values to main form
                    if (samplingOn)
                    {
                        // samplingOn is checked again because stopSampling may clear it during the
                        // exchange. A late sample is then not reported, not written, and not
                        // followed by a new tick.
                        if (DataSampleReceivedCallBack != null)
                        {
                            DataSampleReceivedCallBack(currentDataSample);
                        }

                        //write sample to file
                        if (writeDataSampleToFile)
                        {
                            writeDataSample(dataSamplingFilename, samplingCalibrationInfo, dataSamplingStartTime, dataSamplingSettings, enableRawDataSampling, true, elapsedTimeStopwatch.Elapsed.TotalSeconds, currentDataSample);
                        }

                        //reset time timer
                        if (samplingOn)
                        {
                            samplingTimer.Enabled = true;
                        }
                    }
                }
                else
                {
                    // After a failed sample the timer stays disabled, so logging stops. The
                    // callback, status text and message box report the failure, with the most
                    // recent failure text appended when there is one.
                    if (samplingOn)
                    {
                        if (EndDataLoggingCallBack != null)
                        {
                            EndDataLoggingCallBack();
                        }
                        setToolStripStatus(Gateway.languageResource.str_CommunicationError, 1);
                        if (!(mostRecentCommunicationFailureMessage.Length > 0))
                        {
                            setMessageBoxMessageText(Gateway.languageResource.str_CommunicationError, messageBoxMessageIndex.showError);
                        }
                        else
                        {
                            setMessageBoxMessageText(Gateway.languageResource.str_CommunicationError + "\n" + mostRecentCommunicationFailureMessage, messageBoxMessageIndex.showError);
                        }
                    }
                }
            }
        }
        else
        {
            // A closed port ends logging and is reported the same way, whatever samplingOn holds.
            if (EndDataLoggingCallBack != null)
            {
                EndDataLoggingCallBack();
            }
            setToolStripStatus(Gateway.languageResource.str_CommunicationError, 1);
            if (!(mostRecentCommunicationFailureMessage.Length > 0))
            {
                setMessageBoxMessageText(Gateway.languageResource.str_CommunicationError, messageBoxMessageIndex.showError);
            }
            else
            {
                setMessageBoxMessageText(Gateway.languageResource.str_CommunicationError + "\n" + mostRecentCommunicationFailureMessage, messageBoxMessageIndex.showError);
            }
        }
    }
    #endregion

    #region generic write commands
    protected bool _writeBlock(int comPortNumber, int chip, int sector, int block, byte[] data, bool forceWrite, bool channelOpen)
    {
        // returnValue starts true and is set to false only when a line write fails.
        bool returnValue = true;
        int dataPointer = 0;
        bool portIsOpen = false;
        Byte[] outGoingLine;
        // Progress example: 4 pages of 8 lines give 32 tasks, so after 8 lines are written the bar
        // shows 25. Float division keeps the fraction before it is scaled to a percentage.
        float totalTasks = (numberOfPages * numberOfLines);
        float completedTasks = 0;

        //check to see if com port is already open
        if (channelOpen)
        {
            portIsOpen = true;

        }
        else
        {
            // When the caller has not opened the channel, the port is opened here with a device
            // query and is closed at the end only in that case.
            portIsOpen = openComPort(comPortNumber, true);

        }

        //if channel is open finish routine
        if (portIsOpen)
        {
            updateProgressBar(0);
            for (int i = 0; i < numberOfPages; i++)
            {
                for (int j = 0; j < numberOfLines; j++)
                {
                    //prepare message
                    outGoingLine = new byte[lineSize];

                    for (int k = 0; k < lineSize; k++)
                    {
                        if ((dataPointer + k) >= data.Length)
                        {
                            //just in case the lineSize exceeds the data input
                            outGoingLine[k] = 0xff;
                        }
                        else
                        {
                            outGoingLine[k] = data[dataPointer + k];
                        }
                    }

                    //write data
                    if (_writeLine(comPortNumber, chip, sector, block, i, j, outGoingLine, forceWrite, true))
                    {
                        completedTasks++;
                        updateProgressBar(Convert.ToInt16((completedTasks / totalTasks) * 100));

                        //increment data pointer
                        dataPointer = dataPointer + lineSize;
                    }
                    else
                    {
                        // A failed line ends the inner loop, and the check after it ends the page
                        // loop too, so no further lines are sent.
                        returnValue = false;
                        break;
                    }
                }

                if (!returnValue)
                {
                    break;
                }
            }
            // The bar is set back to 0 whether or not the write succeeded.
            updateProgressBar(0);

            if (!channelOpen)
            {
                closeComPort();
            }
        }
        return returnValue;
    }

    protected bool _writePage(int comPortNumber, int chip, int sector, int block, int page, byte[] outGoingPage, bool forceWrite, bool channelOpen)
    {
        // Splits one page into numberOfLines lines of lineSize bytes, padded with 0xff as in
        // _writeBlock. channelOpen is passed through to each line; this method never opens or
        // closes the port itself. The first failed line stops the page and returns false.
        bool returnValue = true;
        int dataPointer = 0;

        for (int i = 0; i < numberOfLines; i++)
        {
            //prepare message
            byte[] outGoingLine = new byte[lineSize];

            for (int j = 0; j < lineSize; j++)
            {
                if ((dataPointer + j) >= outGoingPage.Length)
                {
                    //just in case the lineSize exceeds the data input
                    outGoingLine[j] = 0xff;
                }
                else
                {
                    outGoingLine[j] = outGoingPage[dataPointer + j];
                }
            }

            //write data
            if (_writeLine(comPortNumber, chip, sector, block, page, i, outGoingLine, forceWrite, channelOpen))
            {
                //increment data pointer
                dataPointer = dataPointer + lineSize;
            }
            else
            {
                returnValue = false;
                break;
            }
        }

        return returnValue;
    }

    protected bool _writeLine(int comPortNumber, int chip, int sector, int block, int page, int line, byte[] data, bool forceWrite, bool channelOpen)
    {
        bool result = false;
        // Unless forceWrite is set, a line whose bytes are all 0xff is reported as written without
        // being sent. An empty data array also counts as all 0xff and returns true.
        bool dataEmpty = true;

        if (forceWrite)
        {
            // With forceWrite, the line is sent whatever its contents.
            result = _sendData(comPortNumber, _writeLineCommand(chip, sector, block, page, line, data, out responseTypeEnumeration, out bytesToExpect), "Write Line", responseWaitTime, 0, maxMessageRetries, channelOpen);
        }
        else
        {
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] != 0xff)
                {
                    dataEmpty = false;
                    break;
                }
            }
            if (dataEmpty)
            {
                result = true;
            }
            else
            {
                result = _sendData(comPortNumber, _writeLineCommand(chip, sector, block, page, line, data, out responseTypeEnumeration, out bytesToExpect), "Write Line", responseWaitTime, 0, maxMessageRetries, channelOpen);
            }
        }
        return result;
    }
#endregion
}
