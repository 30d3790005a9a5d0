/*
 * Serial-port plumbing and device workflows for a memory tool: finding the port a device is on,
 * opening and closing it, sending a command packet and waiting for a reply, and chaining reads and
 * writes into connect, delete and download operations. Every device exchange goes through
 * _sendData, which resets the receive state, writes the packet, then pumps the UI message loop
 * until recState turns true or the wait runs out, optionally probing several baud rates and
 * retrying by recursion. The shared mainSerialPort, communicationBaudRate and
 * mostRecentCommunicationFailureMessage carry state between calls: detection stores the working
 * baud rate, later exchanges reuse it, and failures leave a message for the caller. The multi-step
 * workflows (connect, deleteToolHistory, downloadSingleJob) open the port, run their steps in
 * order, stop at the first failure and close the port at the end. Progress and grid updates go out
 * through optional callbacks, so they do nothing when no listener is attached.
 */
using System;
using System.Collections.Generic;
using Gateway.Device_Classes.Memory_Tools;
using Gateway;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.IO;
using System.Management;
using System.Linq;
namespace Gateway.Device_Classes.Memory_Tools;
/// <summary>
/// Common device operations routines.
/// </summary>
public partial class genericMemoryTool
{
    //Updates the Progress Bar
    protected void updateProgressBar(int progressBarValue)
    {
        // The callback is optional; when none is attached the update is dropped silently rather
        // than throwing. The same null check guards the two helpers below.
        if (UpdateProgressBarCallBack != null)
        {
            UpdateProgressBarCallBack(progressBarValue);
        }
    }

    //Updates the Job Download List Progress Box
    protected void updateDownloadJobListDataGrid(job myJob)
    {
        if (UpdateDownloadJobListDataGridCallBack != null)
        {
            UpdateDownloadJobListDataGridCallBack(myJob);
        }
    }

    //Updates the Diagnostics Tests List
    protected void updateDiagnosticsTestsDataGrid()
    {
        if (UpdateDiagnosticsTestsDataGridCallBack != null)
        {
            UpdateDiagnosticsTestsDataGridCallBack();
        }
    }

    /// <summary>
    /// Returns a list of COM Ports
    /// </summary>
    /// <returns></returns>
    public List<string> getFriendlyNameList()
    {
        // The list is created before the query so the catch below can still return it; on a clean
        // run it comes back sorted, otherwise it holds whatever names were gathered before the
        // failure, unsorted.
        List<string> comPortList = new List<string>();
        // Queries WMI for Plug and Play devices that report a ConfigManagerErrorCode of 0, meaning
        // Windows sees no configuration problem with them.
        ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnpEntity WHERE ConfigManagerErrorCode = 0");
        
        try
        {
            foreach (ManagementObject device in searcher.Get())
            {
                // GetPropertyValue returns null for a device with no Name, and ToString on that
                // throws the NullReferenceException caught below, which ends the scan early.
                string friendlyName = device.GetPropertyValue("Name").ToString();
                // Serial devices show their port in the friendly name, for example "USB Serial
                // Port (COM5)", so the "(COM" marker keeps only those.
                if (friendlyName.Contains("(COM"))
                {
                    comPortList.Add(friendlyName);
                }
            }
            searcher.Dispose();
            // Sorting compares whole names as text, so entries are ordered by device description
            // first, not by port number.
            comPortList.Sort();
        }
        catch (NullReferenceException)
        {
            return comPortList;
        }
        
        return comPortList;
    }

    /// <summary>
    /// Used to Poll Com Ports and Detect a Connected Device
    /// Returns true if a device responded; the COM Port number is set by reference.
    /// </summary>
    /// <param name="comPortNumber"></param>
    /// <param name="baudRate"></param>
    /// <returns></returns>
    private bool usbPolling(ref int comPortNumber, ref int baudRate)
    {
        bool success = false;
        // Ports are tried in the order GetPortNames returns them, and polling stops at the first
        // one that answers.
        string[] comPortNames = SerialPort.GetPortNames();
        int comPortNum = 0;

        // Storing the caller's baud rate first means every _sendData attempt uses it, or probes
        // every rate in communicationBaudRates when it is 1.
        communicationBaudRate = baudRate;    //Force Baud Rate
        
        for (int k = 0; k < comPortNames.Length; k++)
        {
            if (comPortNames[k].Contains("COM"))
            {   //for every known com port device
                try
                {
                    // Every non-digit is stripped to get the number, so "COM12" becomes 12; a name
                    // with no digits makes Convert throw, and the empty catch skips that port.
                    comPortNum = Convert.ToInt32(Regex.Replace(comPortNames[k], "[^0-9]", string.Empty));
                    setToolStripStatus(Gateway.languageResource.str_DetectingDevice + ": " + comPortNames[k], toolStripMessageTypeCodes.status); //Show Searching for Tool
                    updateProgressBar(0);
                    setDebugText("Polling Port: " + Convert.ToString(comPortNum));
                    // Closing first releases whichever port an earlier pass opened, because
                    // openComPort assigns PortName, and SerialPort throws when PortName is set on
                    // an open port.
                    mainSerialPort.Close();
                    myCommonUtils.timeOutTicks(100);
                    // Errors are suppressed, so a missing or busy port just moves polling on to
                    // the next name without a message box.
                    if (openComPort(comPortNum, true))
                    {
                        // comPortNumber is written as soon as a port opens, so after a failed poll
                        // it holds the last port that opened rather than its entry value.
                        comPortNumber = comPortNum;
                        // Retry 0 with a maximum of 1 allows one repeat of the null command;
                        // channelOpen false makes _sendData close the port after the exchange.
                        if (_sendData(comPortNumber, _sendNullCommand( out responseTypeEnumeration, out bytesToExpect), "Send Null", responseWaitTime, 0, 1, false))
                        {
                            // During probing, communicationBaudRate may have been replaced by the
                            // rate that answered, so that rate is handed back to the caller.
                            baudRate = communicationBaudRate;
                            success = true;
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
        }
        return success;
    }

    /// <summary>
    /// Opens the appropriate Com Port with appropriate settings
    /// </summary>
    /// <param name="comPortNumber"></param>
    /// <param name="suppressErrorMessages"></param>
    /// <returns></returns>
    protected bool openComPort(int comPortNumber, bool suppressErrorMessages = false)
    {
        bool success = false;
        
        try
        {
            //set port name
            mainSerialPort.PortName = "COM" + Convert.ToString(comPortNumber);

            //open port
            if (mainSerialPort.IsOpen == false)
            {
                setDebugText(Gateway.languageResource.str_OpeningPort + ": " + mainSerialPort.PortName);
                // SerialPort.Open throws UnauthorizedAccessException when another process holds
                // the port and IOException when the port is missing or in an invalid state; each
                // case is handled below.
                mainSerialPort.Open();
            }

            if (mainSerialPort.IsOpen)
            {
                // A newly opened port starts with empty driver buffers and an empty
                // globalTempList, so bytes from an earlier session cannot reach the next response.
                mainSerialPort.DiscardInBuffer();
                mainSerialPort.DiscardOutBuffer();
                globalTempList.Clear();
                success = true;

                // Any exception here is swallowed and leaves success true; only the open state
                // decides the result.
                try
                {
                    //Try to suppress the native system garbage collection from doing things it should not
                    GC.SuppressFinalize(mainSerialPort.BaseStream);
                }
                catch
                {
                }
            }
        }
        catch (System.IO.IOException)
        {
            // Every failure path records the reason in mostRecentCommunicationFailureMessage even
            // when messages are suppressed, so silent callers such as polling can still report it
            // later.
            success = false;
            setDebugText(mainSerialPort.PortName + " " + Gateway.languageResource.str_isUnavailable);
            mostRecentCommunicationFailureMessage = mainSerialPort.PortName + " " + Gateway.languageResource.str_isUnavailable;
            if (!suppressErrorMessages)
            {
                setMessageBoxMessageText(mainSerialPort.PortName + " " 
                    + Gateway.languageResource.str_isUnavailable, 
                    MessageBoxMessageTypeCodes.information);
            }
        }
        catch (System.InvalidOperationException)
        {
            // SerialPort raises InvalidOperationException when the port is already open, including
            // when PortName is set on an open port, and this handler reports it as in use.
            success = false;
            setDebugText(mainSerialPort.PortName + " " 
                + Gateway.languageResource.str_isInUse);
            mostRecentCommunicationFailureMessage = mainSerialPort.PortName + " " + Gateway.languageResource.str_isInUse;
            if (!suppressErrorMessages)
            {
                setMessageBoxMessageText(mainSerialPort.PortName + " " 
                        + Gateway.languageResource.str_isInUse, 
                        MessageBoxMessageTypeCodes.information);
            }
        }
        catch (System.UnauthorizedAccessException)
        {
            // Access denial is reported with the same in-use text as the previous handler.
            success = false;
            setDebugText(mainSerialPort.PortName + " " 
                + Gateway.languageResource.str_isInUse);
            mostRecentCommunicationFailureMessage = mainSerialPort.PortName + " " + Gateway.languageResource.str_isInUse;
            if (!suppressErrorMessages)
            {
                setMessageBoxMessageText(mainSerialPort.PortName + " " 
                    + Gateway.languageResource.str_isInUse, 
                    MessageBoxMessageTypeCodes.information);
            }
        }
        return success;
    }

    /// <summary>
    /// Closes the Com Port if it is open.
    /// </summary>
    protected void closeComPort()
    {
        if (mainSerialPort.IsOpen)
        {
            // This method never clears comPortReceiveBusy itself; Application.DoEvents keeps the
            // UI and pending work running until the flag drops, and the loop spins for as long as
            // it stays true.
            while (this.comPortReceiveBusy) //Don't Close Port unless we are done checking for responses.
            {
                Application.DoEvents();
            }
            // Buffers are discarded before Close so a half-received reply cannot carry into the
            // next session.
            mainSerialPort.DiscardInBuffer();
            mainSerialPort.DiscardOutBuffer();
            mainSerialPort.Close();
            // Pauses after closing, matching the pause usbPolling takes between closing a port and
            // reopening one.
            myCommonUtils.timeOutTicks(100);
        }
    }

    /// <summary>
    /// Sends the Data to the comPort specified
    /// </summary>
    /// <param name="comPortNumber"></param>
    /// <param name="sendPacket"></param>
    /// <param name="cmd"></param>
    /// <param name="waitTime"></param>
    /// <param name="retry"></param>
    /// <param name="retryMax"></param>
    /// <param name="channelOpen"></param>
    /// <returns></returns>
    protected bool _sendData(int comPortNumber, byte[] sendPacket, string cmd, double waitTime, int retry, int retryMax, bool channelOpen)
    {
        Int64 startTime = 0;
        Int64 timeSent;
        bool goodSend = false;

        myCommonUtils.timeOutTicks(1);
        // recState is the only success signal: it is cleared here, the wait below ends early only
        // if it becomes true, and this method never sets it to true itself.
        recState = false;
        resetCommunicationStates();
        globalTempList.Clear();

        //Clean Message Error Messages
        receiveMessageStatusList.Clear();

        try
        {
            // With channelOpen false the method owns the port for this one exchange, opening it if
            // needed and closing it at the end; with true the caller must already have it open, or
            // nothing is sent and false is returned.
            if (channelOpen == false)
            {
                try
                {
                    if (mainSerialPort.IsOpen == false)
                    {
                        mainSerialPort.Close();
                        openComPort(comPortNumber, true);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                }
            }

            if (mainSerialPort.IsOpen)
            {
                // sequenceNumber advances once per call, including each recursive retry, before
                // anything is written.
                sequenceNumber++;
                // The failure text is set up front and cleared only when a good response arrives.
                mostRecentCommunicationFailureMessage = Gateway.languageResource.str_NoResponse;

                //Check Each Baude Rate
                for (int i = 0; i < communicationBaudRates.Length; i++)
                {
                    // A communicationBaudRate of 1 means auto-detect, so each rate in
                    // communicationBaudRates is tried in turn; any other value is used directly,
                    // and setting i to Length makes this the only pass.
                    if (communicationBaudRate == 1)
                    {
                        setDebugText("Trying Baud Rate: " + Convert.ToString(communicationBaudRates[i]));
                        mainSerialPort.BaudRate = communicationBaudRates[i];
                    }
                    else
                    {
                        i = communicationBaudRates.Length;            //Break out of Loop
                        mainSerialPort.BaudRate = communicationBaudRate;        //Set Current Baudrate
                    }
                    mainSerialPort.DiscardOutBuffer();
                    mainSerialPort.DiscardInBuffer();
                    // Pending input and output are discarded first, so the response check sees
                    // only bytes that follow this packet.
                    mainSerialPort.Write(sendPacket, 0, sendPacket.Length);

                    setDebugText("COMMAND: " + cmd);
                    setDebugText("Message Out:");
                    setDebugText(myTypeConversion.ByteArrayToHexString(sendPacket));
                    setDebugText("Response:");
                    startTime = DateTime.Now.Ticks;
                    do   //Wait until it receives a response or a certain amount of time has expired
                    {
                        // DoEvents keeps the window responsive during this busy wait.
                        Application.DoEvents();
                        // Ticks are 100 ns, so dividing by 10,000,000 gives seconds, truncated by
                        // integer division; with waitTime 0.25, timeSent stays 0 and the loop
                        // waits until a full second has passed.
                        timeSent = (DateTime.Now.Ticks - startTime) / 10000000;         //time in seconds
                        goodSend = (recState == false && (timeSent <= waitTime));
                    } while (goodSend);

                    if (recState)
                    {
                        retry = 0;
                        goodSend = recState;
                        if (communicationBaudRate == 1)
                        {
                            // Only while auto-detecting does the rate that answered replace the 1
                            // marker, so later calls skip probing; for example, with rates {9600,
                            // 115200} and only 115200 answering, communicationBaudRate becomes
                            // 115200.
                            communicationBaudRate = communicationBaudRates[i];
                            setDebugText("Baud Rate Set: " + Convert.ToString(communicationBaudRate));
                        }
                        setDebugText("[Good Response]");
                        setDebugText("");
                        // A pause follows every good response before the loop exits.
                        myCommonUtils.timeOutTicks(1000);
                        break;
                    }
                }

                // On failure the status messages gathered during the wait are logged, then the
                // packet is resent by recursion with retry+1 and a tagged command name until retry
                // reaches retryMax; retry 0 with retryMax 2 gives the first send plus up to two
                // retries.
                if (!recState)
                {
                    if(receiveMessageStatusList!=null)
                    {
                        for (int i = 0; i < receiveMessageStatusList.Count; i++)
                        {
                            setDebugText(receiveMessageStatusList[i]);
                        }
                    }
                    setDebugText("[Bad Response]");
                    setDebugText("");
                    receiveMessageStatusList.Clear();
                    if (retry < retryMax)
                    {
                        myCommonUtils.timeOutTicks(100);
                        retry++;
                        // A nested success returns true at once; a nested failure falls through,
                        // so this level closes the port if it owns it and returns false.
                        if(_sendData(comPortNumber, sendPacket, cmd + " - Retry: " + retry.ToString() + " ", waitTime, retry, retryMax, channelOpen))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    goodSend = recState;
                    // Clearing the failure message marks success for callers that read it instead
                    // of the return value.
                    mostRecentCommunicationFailureMessage = "";
                    if (receiveMessageStatusList != null)
                    {
                        for (int i = 0; i < receiveMessageStatusList.Count; i++)
                        {
                            setDebugText(receiveMessageStatusList[i]);
                        }
                    }
                    setDebugText("[Good Response]");
                    setDebugText("");
                    retry = 0;
                    receiveMessageStatusList.Clear();
                }

                if (channelOpen == false)
                {
                    mainSerialPort.Close();
                }
            }
        }
        catch
        {
            // Any exception from the port operations becomes a false result rather than
            // propagating to the caller.
            goodSend = false;
        }
        return goodSend;
    }

    /// <summary>
    /// Used to determine if a device is connected based on a supplied com port number
    /// Or by attempting to locate a USB connection interface
    /// if autoDetectComPort is false and no comPort is passed then the method will return false
    /// </summary>
    /// <param name="autoDetectComPort"></param>
    /// <param name="comPortNumber"></param>
    /// <param name="baudRate"></param>
    /// <returns></returns>
    public bool identifyConnectedDevice(bool autoDetectComPort, ref int comPortNumber, ref int baudRate)
    {
        bool deviceConnected = false;

        // As in usbPolling, the caller's baud rate (1 for auto-detect) is stored before any
        // exchange and replaced by the detected rate on success.
        communicationBaudRate = baudRate;    //Force Baud Rate

        if (autoDetectComPort)
        {
            //Auto Detect Com Port Number
            setDebugText("LOCATING USB DEVICE INTERFACE");
            setToolStripStatus(Gateway.languageResource.str_DetectingDevice, toolStripMessageTypeCodes.status); //Show Searching for Tool
            updateProgressBar(0);
            string comPortName = "";
            // Auto-detection matches WMI friendly names against three device name strings instead
            // of polling every port.
            List<string> comPortList = this.getFriendlyNameList();
            if (comPortList != null)
            {
                for (int i = 0; i < comPortList.Count; i++)
                {
                    comPortName = comPortList[i];
                    // The names are compared lowercased, so the case of the device name does not matter.
                    if (comPortName.ToLower().Contains(Gateway.Device_Classes.Memory_Tools.deviceResource.USBDeviceName.ToLower()) || comPortName.ToLower().Contains(Gateway.Device_Classes.Memory_Tools.deviceResource.USBDeviceNameAlternate.ToLower()) || comPortName.ToLower().Contains(Gateway.Device_Classes.Memory_Tools.deviceResource.USBDeviceNameGeneric.ToLower()))
                    {
                        // The number is parsed from the friendly name and must be in 1 through
                        // 256; anything else counts as no device for that entry.
                        comPortNumber = myCommonUtils.parseComPortNumber(comPortName);
                        if (comPortNumber > 0 && comPortNumber < 257)
                        {
                            setDebugText("Located USB Device Interface: " + comPortName);
                            setDebugText("Com Port: " + Convert.ToString(comPortNumber));
                            setDebugText("");
                            setDebugText("DETERMINING DEVICE TYPE");
                            
                            // The version read both proves the device answers and fills deviceID,
                            // model and the firmware fields; the first matching entry that answers
                            // ends the search, while a silent one lets the loop try the next
                            // match.
                            if (_readVersionInformation(comPortNumber, ref this.deviceID, ref this.model, ref this.firmwareDateEncoding, ref this.firmwareDate, this.responseWaitTime, Gateway.commConstants.ALLOWED_RETRIES_2, false))
                            {
                                deviceConnected = true;
                                baudRate = communicationBaudRate;
                                break;
                            }
                        }
                        else
                        {
                            deviceConnected = false;
                        }
                    }
                    else
                    {
                        // Each non-matching name is logged and sets the failure message, but a
                        // device found later in the list still ends the search with success.
                        setDebugText("Cannot Detect USB Device Interface: " + comPortList[i]);
                        mostRecentCommunicationFailureMessage = Gateway.languageResource.str_CannotDetectUSBDevice;
                    }
                }
            }
            else
            {
                //Polling
                deviceConnected = usbPolling(ref comPortNumber, ref baudRate);
            }
        }
        else
        {
            //Detect Device Presence
            setDebugText("DETERMINING DEVICE TYPE");
            // With a caller-supplied port, a single version read decides presence, using the
            // ONEQUARTERTIMEOUT wait instead of responseWaitTime.
            if (_readVersionInformation(comPortNumber, ref this.deviceID, ref this.model, ref this.firmwareDateEncoding, ref this.firmwareDate, commConstants.ONEQUARTERTIMEOUT, Gateway.commConstants.ALLOWED_RETRIES_2, false))
            {
                deviceConnected = true;
                baudRate = communicationBaudRate;
            }
        }
        return deviceConnected;
    }

    /// <summary>
    /// Parent connect function to be overridden.
    /// </summary>
    public virtual bool connect(int comPortNumber)
    {
        bool connected = false;
        bool queryOperator = true;
        // stepTotal counts the eight stages below; the percent is stepCount / 8 * 100, and
        // Convert.ToInt16 rounds halves to even, so one step shows 12, three show 38 and five show
        // 62.
        float stepTotal = 8;
        float stepCount = 0;
        
        setToolStripStatus(Gateway.languageResource.str_DetectedDevice + ": " + boardType, toolStripMessageTypeCodes.status);
        updateProgressBar(0);
        
        // Opening without suppression shows a message box if the port is unavailable or in use; in
        // that case no stage runs and false is returned.
        if (openComPort(comPortNumber, false))
        {
            stepCount++;
            
            //Get Device Info
            setToolStripStatus(Gateway.languageResource.str_ReadingDeviceInfo, toolStripMessageTypeCodes.status);
            updateProgressBar(Convert.ToInt16(stepCount / stepTotal * 100));
            // Each stage runs only if every earlier one succeeded, so the order is fixed: device
            // information, bad block table, program, calibrations, jobs, tool history, job start
            // times; the first failure leaves connected false.
            if (_readDeviceInformation(comPortNumber, true, queryOperator))
            {
                stepCount++;

                //Get Bad Block Table
                setToolStripStatus(Gateway.languageResource.str_ReadingBadBlockTable, toolStripMessageTypeCodes.status);
                updateProgressBar(Convert.ToInt16(stepCount / stepTotal * 100));
                // The out parameter replaces mainBadBlockTable with whatever this read produces,
                // and the check after the last stage inspects that value.
                if (_readBadBlockTable(comPortNumber, out mainBadBlockTable, true, queryOperator))
                {
                    stepCount++;

                    //Get Program Information
                    setToolStripStatus(Gateway.languageResource.str_ReadingProgram, toolStripMessageTypeCodes.status);
                    updateProgressBar(Convert.ToInt16(stepCount / stepTotal * 100));
                    if (_readProgramInformation(comPortNumber, true, queryOperator))
                    {
                        stepCount++;

                        //Get Calibration Files
                        setToolStripStatus(Gateway.languageResource.str_ReadingCalibrationFiles, toolStripMessageTypeCodes.status);
                        updateProgressBar(Convert.ToInt16(stepCount / stepTotal * 100));
                        if (_readCalibrations(comPortNumber, true, queryOperator))
                        {
                            stepCount++;

                            //Get Job List
                            setToolStripStatus(Gateway.languageResource.str_ReadingJobs, toolStripMessageTypeCodes.status);
                            updateProgressBar(Convert.ToInt16(stepCount / stepTotal * 100));
                            if (_readAllJobs(comPortNumber, queryOperator))
                            {
                                stepCount++;

                                //Get Tool History
                                setToolStripStatus(Gateway.languageResource.str_ReadingToolHistory, toolStripMessageTypeCodes.status);
                                updateProgressBar(Convert.ToInt16(stepCount / stepTotal * 100));
                                if (_readToolHistory(comPortNumber, true, queryOperator))
                                {
                                    stepCount++;

                                    //Get Job Start List
                                    setToolStripStatus(Gateway.languageResource.str_ReadingJobStartTime, toolStripMessageTypeCodes.status);
                                    updateProgressBar(Convert.ToInt16(stepCount / stepTotal * 100));
                                    if (_readJobStartTimeList(comPortNumber, queryOperator))
                                    {
                                        stepCount++;

                                        //Clean up
                                        setToolStripStatus("", toolStripMessageTypeCodes.status);
                                        updateProgressBar(Convert.ToInt16(stepCount / stepTotal * 100));
                                        _updateDiagnostics();
                                        _initializeDiagnosticTests();

                                        // When the device keeps a bad block table but none was
                                        // read, the user is warned and sampleCapacity is left
                                        // unchanged; the connection still counts as successful.
                                        if (badBlockTableFlag == true && mainBadBlockTable == null)
                                        {
                                            setMessageBoxMessageText(Gateway.languageResource.str_NoBBT + "\r" + Gateway.languageResource.str_RecomendFormat, 
                                                MessageBoxMessageTypeCodes.warning);
                                                
                                        }
                                        else
                                        {
                                            sampleCapacity = calculateTotalSampleCapacity();
                                        }
                                        connected = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The port is closed whether or not the chain completed, so connect leaves no port
            // open.
            closeComPort();
        }
        return connected;
    }

    /// <summary>
    /// Basic function to test if a device is connected to the passed com port
    /// </summary>
    /// <returns></returns>
    public bool sendNull(int comPortNumber)
    {
        bool deviceConnected = false;

        // Uses the ONEQUARTERTIMEOUT wait with up to ALLOWED_RETRIES_2 retries, and lets _sendData
        // open and close the port itself.
        if (_sendData(comPortNumber, _sendNullCommand( out responseTypeEnumeration, out bytesToExpect),"Send Null", commConstants.ONEQUARTERTIMEOUT, 0, Gateway.commConstants.ALLOWED_RETRIES_2, false))
        {
            deviceConnected = true;
        }
        return deviceConnected;
    }

    /// <summary>
    /// Basic function to read device id for specific device
    /// sets the value of the device id if retrieved
    /// returns true if successful
    /// </summary>
    public bool readDeviceID(int comPortNumber, ref int deviceID, ref int model, ref int firmwareDateEncoding, ref DateTime firmwareDate)
    {
        // Calls the shorter _readVersionInformation form, without the wait time and retry count
        // that detection passes.
        return _readVersionInformation(comPortNumber, ref deviceID, ref model, ref firmwareDateEncoding, ref firmwareDate, false);
    }

    /// <summary>
    /// Basic function to read device file for specific device
    /// sets the value of the device information if retrieved
    /// returns true if successful
    /// </summary>
    public bool readDeviceInformation(int comPortNumber)
    {
        // This reader and those below pass false where connect passes true for the same flags.
        return _readDeviceInformation(comPortNumber, false, false);
    }

    /// <summary>
    /// Basic function to read device settings
    /// sets the value of the settings file if retrieved
    /// returns true if successful
    /// </summary>
    public bool readDeviceSettings(int comPortNumber)
    {
        return _readProgramInformation(comPortNumber, false, false);
    }

    /// <summary>
    /// Basic function to read device serial number
    /// sets the value of the device serial number if retrieved
    /// returns true if successful
    /// </summary>
    public bool readDeviceSerialNumber(int comPortNumber)
    {
        return _readDeviceSerialNumber(comPortNumber, false, false);
    }

    /// <summary>
    /// Basic function to read calibration files for specific device
    /// sets the value of the calbration file if retrieved
    /// returns true if successful
    /// </summary>
    public bool readCalibrationsFile(int comPortNumber)
    {
        return _readCalibrations(comPortNumber, false, false);
    }

    /// <summary>
    /// Basic function to read history for specific device
    /// sets the value of the toolHistory if retrieved
    /// returns true if successful
    /// </summary>
    public bool readToolHistory(int comPortNumber)
    {
        if (toolHistoryFlag)
        {
            // When toolHistoryFlag is false, true is returned without any device exchange.
            return _readToolHistory(comPortNumber, false, false);
        }
        else
        {
            //Return True Because there is no history to read.
            return true;
        }
    }

    /// <summary>
    /// Basic function to read complete list of jobs for specific device
    /// sets the value of the jobList if retrieved
    /// returns true if successful
    /// </summary>
    public bool readAllJobs(int comPortNumber)
    {
        bool retVal = false;
        retVal = _readAllJobs(comPortNumber, false);
        // Status text and progress are reset after the read whatever its result, so the UI never
        // stays mid-progress.
        setToolStripStatus("", toolStripMessageTypeCodes.status);
        updateProgressBar(0);
        return retVal;
    }

    /// <summary>
    /// special case function for a specific type of tools to read back a job list assigned to a single chipset
    /// </summary>
    /// <param name="comPortNumber"></param>
    /// <param name="chipSet"></param>
    /// <returns></returns>
    public bool readMemoryChipJobList(int comPortNumber, List<int> chipSet)
    {
        bool retVal = false;
        // Reads jobs only for the given chip set, then resets status and progress the same way
        // readAllJobs does.
        retVal = _readJobsList(comPortNumber, chipSet, false);
        setToolStripStatus("", toolStripMessageTypeCodes.status);
        updateProgressBar(0);
        return retVal;
    }

    /// <summary>
    /// Generic Clear Tool History Function
    /// </summary>
    /// <param name="comPortNumber"></param>
    /// <returns></returns>
    public virtual bool deleteToolHistory(int comPortNumber)
    {
        // If the port cannot be opened, or every chip set is empty, retVal stays false.
        bool retVal = false;
        // Devices without tool history report success without touching the port.
        if (toolHistoryFlag)
        {
            //Erase Blocks
            if (openComPort(comPortNumber, false))
            {
                // The history block at toolDataSector and toolHistory_BlockAddress is erased on
                // the first chip of each non-empty chip set; the first failed erase stops the loop
                // and returns false.
                for (int i = 0; i < chipSetList.Count; i++)
                {
                    if (chipSetList[i].Count > 0)
                    {
                        if (_eraseBlock_Single(comPortNumber, chipSetList[i][0], toolDataSector, toolHistory_BlockAddress, false, true))
                        {
                            // In-memory history and the exceeded flags are cleared after every
                            // successful erase, so they are already cleared if a later chip set
                            // fails.
                            retVal = true;
                            toolHistoryList.Clear();
                            maxPressureExceeded = false;
                            maxTemperatureExceeded = false;
                        }
                        else
                        {
                            retVal = false;
                            break;
                        }
                    }
                }
                closeComPort();
            }
        }
        else
        {
            retVal = true;
        }
        return retVal;
    }

    /// <summary>
    /// Downloads a Single job and writes out the data to file
    /// </summary>
    /// <param name="comPortNumber"></param>
    /// <param name="jobIndex"></param>
    /// <param name="fileName"></param>
    /// <param name="jobStartTime"></param>
    /// <param name="calibrationInfo"></param>
    /// <param name="jobFileSettings"></param>
    /// <param name="writeHistoryRecords"></param>
    /// <returns></returns>
    public bool downloadSingleJob(int comPortNumber, int jobIndex, string fileName, 
        DateTime jobStartTime, calibrationObject calibrationInfo, dataFileSettings jobFileSettings, bool writeHistoryRecords)
    {
        bool successfullDownload = false;
        string fileNameNoExt;
        string myPath;
        string myExt;
        // jobList is indexed directly, so jobIndex must be a valid position in it.
        job downloadJob = jobList[jobIndex];

        // A null job and an invalid job both count as a successful download with no device
        // exchange; an invalid one is also marked downloaded.
        if(downloadJob != null)
        {
            if (downloadJob.invalidJob == false)
            {
                if (openComPort(comPortNumber, false))
                {
                    downloadJob.realValuesFileName = fileName;
                    // Companion file names are derived from fileName; for C:\jobs\run.txt the raw
                    // file is C:\jobs\run_<str_Raw>.txt and the encoded real-values file is
                    // C:\jobs\run plus EncodedFileExtension.
                    fileNameNoExt = Path.GetFileNameWithoutExtension(downloadJob.realValuesFileName);
                    myPath = Path.GetDirectoryName(downloadJob.realValuesFileName);
                    myExt = Path.GetExtension(downloadJob.realValuesFileName);
                    downloadJob.rawValuesFileName = myPath + "\\" + fileNameNoExt + "_" + Gateway.languageResource.str_Raw + myExt;
                    downloadJob.rawValuesEncodedFileName = myPath + "\\" + fileNameNoExt + "_" + Gateway.languageResource.str_Raw + jobFileSettings.EncodedFileExtension;
                    downloadJob.realValuesEncodedFileName = myPath + "\\" + fileNameNoExt + jobFileSettings.EncodedFileExtension;

                    if (voltageFileFlag)
                    {
                        // Only FileFormatEnumeration 2 gives the voltage file the str_DotCsv
                        // extension; any other value uses str_DotTxt, whatever fileName's own
                        // extension is.
                        switch (jobFileSettings.FileFormatEnumeration)
                        {
                            case 2:
                                myExt = Gateway.languageResource.str_DotCsv;
                                break;
                            default:
                                myExt = Gateway.languageResource.str_DotTxt;
                                break;
                        }

                        downloadJob.voltageFileName = myPath + "\\" + fileNameNoExt + "_" + Gateway.languageResource.str_Voltage + myExt;
                        downloadJob.voltageEncodedFileName = myPath + "\\" + fileNameNoExt + "_" + Gateway.languageResource.str_Voltage + jobFileSettings.EncodedFileExtension;
                    }
                    if (localJobProgramFlag)
                    {
                        downloadJob.jobProgramFileName = myPath + "\\" + fileNameNoExt + "_" + Gateway.languageResource.str_Program + Gateway.languageResource.str_DotTxt;
                    }

                    downloadJob.jobStartTime = jobStartTime;
                    // The start time is also stored in jobStartTimeList as an OLE Automation date,
                    // but only when the list exists and has an entry at jobIndex.
                    if (jobStartTimeList != null)
                    {
                        if (jobStartTimeList.Count > jobIndex)
                        {
                            jobStartTimeList[jobIndex] = jobStartTime.ToOADate();
                        }
                    }
                    // The bad block table is read again before downloading; if that read fails the
                    // job is not attempted and the result is false.
                    if (_readBadBlockTable(comPortNumber, out mainBadBlockTable, false, true))
                    {
                        bool jobDownloaded;
                        try
                        {
                            jobDownloaded = _downloadSingleJob(comPortNumber, ref downloadJob, calibrationInfo, jobFileSettings, true);
                        }
                        catch (Exception fileError)
                        {
                            // A job file that cannot be written ends the download as a failed job.
                            this.setMessageBoxMessageText(Gateway.languageResource.str_Error_Saving_File + " " + fileError.Message, messageBoxMessageIndex.showError);
                            jobDownloaded = false;
                        }
                        // Only a downloaded job refreshes the grid and goes on to history writing;
                        // a failed one leaves successfullDownload false.
                        if (jobDownloaded)
                        {
                            this.updateDownloadJobListDataGrid(downloadJob);

                            // With writeHistoryRecords the result depends on the write-back:
                            // toolHistoryFlag with jobStartTimeFlag writes history records,
                            // toolHistoryFlag alone writes tool history, jobStartTimeFlag alone
                            // writes the start-time list, and with neither flag there is nothing
                            // to write, so the result is success.
                            if (writeHistoryRecords)
                            {
                                if (toolHistoryFlag)
                                {
                                    // A history entry is added only when the job produced samples
                                    // and calibration data was supplied; the write that follows
                                    // runs either way.
                                    if (downloadJob.sampleCounter > 0 && calibrationInfo != null)
                                    {
                                        downloadJob.updateJobHistoryEntry();
                                        insertToolHistoryEntry(downloadJob.historyEntry);
                                    }
                                    if (jobStartTimeFlag)
                                    {
                                        successfullDownload = _writeHistoryRecords(comPortNumber, true);
                                    }
                                    else
                                    {
                                        successfullDownload = _writeToolHistory(comPortNumber, true);
                                    }
                                }
                                else if (jobStartTimeFlag)
                                {
                                    successfullDownload = _writeJobStartTimeList(comPortNumber, true);
                                }
                                else
                                {
                                    successfullDownload = true;
                                }
                            }
                            else
                            {
                                successfullDownload = true;
                            }
                        }
                    }
                    else
                    {
                        successfullDownload = false;
                    }
                    // The port is closed on every path that opened it, including a failed bad
                    // block read.
                    closeComPort();
                }
            }
            else
            {
                successfullDownload = true;
                downloadJob.jobDownloaded = true;
            }
        }
        else
        {
            successfullDownload = true;
        }

        return successfullDownload;
    }
}
