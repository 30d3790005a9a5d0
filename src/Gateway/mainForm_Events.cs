/*
 * Runs the main window's startup and the shared user-interface plumbing the rest of the form
 * relies on. On load it carries saved settings over from earlier installs, picks the UI language
 * and decides whether the extended edition may run. It then builds the window title, reads
 * settings and initializes the form. The access check grants the extended features when a bypass
 * flag is set or the machine's domain matches a known network name; otherwise it counts down a
 * 14-day period from a stored start time. The callback methods pass sampling, progress and message
 * requests from other parts of the program into this form's controls and open child forms. A
 * language change goes through setLanguage, which sets the thread's UI culture and re-applies text
 * everywhere; the logo comes from a custom file or the selected skin folder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Media;
namespace Gateway {
public partial class mainForm : Form {

    #region "FormEvents"

    /// <summary>
    /// Startup order matters here: settings are upgraded before the saved language is read, the
    /// language is set before any localized title or message is built, and getSettings/initialize
    /// run only after the edition and help file are decided.
    /// </summary>
    private void mainForm_Load(object sender, EventArgs e)
    {
        bool allowAccess = false;
        string fullText = "";

        // Vertical positions of the calibration-date label and panel, plus 2 pixels, are kept as
        // offsets for later layout.
        labelOffset = calibrationDateLbl.Top + 2;
        panelOffset = calibrationDatePanel.Top + 2;

        // update upgraded application settings from previous installations
        upgradeVersion();

        // try initializing with last language used
        switch (Properties.Settings.Default.settings_language)
        {
            case "en":
                setLanguage(generalResource.String_English);
                break;
            case "ru":
                setLanguage(generalResource.String_Russian);
                break;
            case "de":
                setLanguage(generalResource.String_German);
                break;
            case "es":
                setLanguage(generalResource.String_Spanish);
                break;
            case "zh":
                setLanguage(generalResource.String_Chinese);
                break;
            case "fr":
                setLanguage(generalResource.String_French);
                break;
            default:
                switch (System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName)
                {
                    case "en":
                        setLanguage(generalResource.String_English);
                        break;
                    case "ru":
                        setLanguage(generalResource.String_Russian);
                        break;
                    case "de":
                        setLanguage(generalResource.String_German);
                        break;
                    case "es":
                        setLanguage(generalResource.String_Spanish);
                        break;
                    case "zh":
                        setLanguage(generalResource.String_Chinese);
                        break;
                    case "fr":
                        setLanguage(generalResource.String_French);
                        break;
                    default:
                        setLanguage(generalResource.String_English);
                        break;
                }
                break;
        }
        // superUser arrives already set; it is only a request for the extended edition, and
        // checkAccess_Settings decides whether it is kept or cleared.
        if (superUser)
        {
            softwareHelpFileName = "Gateway Plus User Manual.pdf";
            // The check uses the application-settings store; checkAccess_WindowsRegistry is the
            // registry-based form of the same check.
            allowAccess = checkAccess_Settings();
            if (allowAccess)
            {
                superUser = true;
                Text = generalResource.application_title + " " + generalResource.version_number + " " + generalResource.str_Plus;
            }
            else
            {
                // When access is refused the session drops to the standard edition: superUser is
                // cleared, which also keeps showDebugWindow from opening the communication window,
                // and the standard manual is used.
                superUser = false;
                Text = generalResource.application_title + " " + generalResource.version_number + " " + generalResource.str_Plus + " [" + languageResource.str_Restricted + "]";
                softwareHelpFileName = "Gateway User Manual.pdf";
                // Convert.ToChar(13) is a carriage return; each pair puts a blank line between the
                // three message parts.
                showMessageBox(languageResource.str_RestrictedAccessMessage1 + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_cannotDetectHomeNetwork + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_RestrictedAccessMessage2, 1);
            }
        }
        else
        {
            // For the standard edition the title gains a hex code of the unlocked feature flags,
            // but only when at least one flag is set; a code of zero leaves the plain title.
            fullText = this.generateUnlockedFeaturesCode();
            if (myTypeConversion.hexToInt(fullText) == 0)
            {
                this.Text = generalResource.application_title + " " + generalResource.version_number;
            }
            else
            {
                this.Text = generalResource.application_title + " " + generalResource.version_number + "-0X" + fullText;
            }
            softwareHelpFileName = "Gateway User Manual.pdf";
        }
        getSettings();
        initialize();
        // Read here rather than in getSettings, so showDebugWindow sees the saved choice together
        // with the superUser result decided above.
        enableDebugWindow = Properties.Settings.Default.settings_enableCommunicationWindow;
        showDebugWindow();

        // wait for form to load
        if (Properties.Settings.Default.settings_enableSimpleMode)
        {
            enterSimpleMode();
        }
        else
        {
            // Pauses for 10 ticks, as counted by timeOutTicks, before making the form fully
            // visible.
            myCommonUtils.timeOutTicks(10);
            Opacity = 100;
        }
    }
    /// <summary>
    /// Returns the title as built in mainForm_Load, including any edition marker or feature code.
    /// </summary>
    public string getApplicationTitle()
    {
        return this.Text;
    }
    /// <summary>
    /// Packs three feature flags into a string of '0'/'1' characters, in the order
    /// EraseToolHistory, EraseBlock, LowPressureIndicator, then reverses it before the conversion
    /// to hex.
    /// </summary>
    public string generateUnlockedFeaturesCode()
    {
        string fullText = "";
        if (unlock_EraseToolHistory)
        { fullText += "1"; } else { fullText += "0"; }
        if (unlock_EraseBlock)
        { fullText += "1"; } else { fullText += "0"; }
        if (disable_LowPressureIndicator)
        { fullText += "1"; } else { fullText += "0"; }
        // Reversing moves unlock_EraseToolHistory to the last character: with only that flag set,
        // "100" becomes "001" before binaryToInt runs. All flags off gives "000", the case
        // mainForm_Load tests with hexToInt to leave the feature code out of the title.
        char[] charArray = fullText.ToCharArray();
        Array.Reverse(charArray);
        // The width argument 2 is passed to intToHex for the hex text.
        return myTypeConversion.intToHex(myTypeConversion.binaryToInt(new string(charArray)), 2);
    }
    /// <summary>
    /// messageTypeIndex picks the title and icon: 0 error, 1 warning, 2 success; any other value
    /// shows nothing. The form is the owner, so the box is modal to this window.
    /// </summary>
    private void showMessageBox(string text, int messageTypeIndex)
    {
        switch (messageTypeIndex)
        {
            case 0: // error
                MessageBox.Show(this, text, languageResource.str_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                break;
            case 1: // warning
                MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                break;
            case 2: // success
                MessageBox.Show(this, text, languageResource.str_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Asks a question under a Warning title and returns true only for the affirmative button: 0
    /// gives OK/Cancel, 1 gives Yes/No, 2 gives Retry/Cancel. Any other index returns false without
    /// showing a box.
    /// </summary>
    private bool showMessageBox_PromptResponse(string text, int messageTypeIndex)
    {
        switch (messageTypeIndex)
        {
            case 0:
                if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    return true;
                }
                else { return false; }
            case 1:
                if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    return true;
                }
                else { return false; }
            case 2:
                if (MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                {
                    return true;
                }
                else { return false; }
            default:
                return false;
        }
    }
    /// <summary>
    /// Callback target that only routes text to setDebugText.
    /// </summary>
    private void setTextCallBack(string text)
    {
        setDebugText(text); 
    }
    /// <summary>
    /// Same index meaning as showMessageBox, but each box is owned by a new TopMost form instead of
    /// this window, so it appears above other windows whatever this form's state.
    /// </summary>
    private void messageBoxShowCallBack(string text, int messageTypeIndex)
    {
        System.Windows.Forms.Form tempForm;
        switch (messageTypeIndex)
        {
            case 0: // error
                tempForm = new System.Windows.Forms.Form();
                tempForm.TopMost = true;
                MessageBox.Show(tempForm, text, languageResource.str_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                break;
            case 1: // warning
                tempForm = new System.Windows.Forms.Form();
                tempForm.TopMost = true;
                MessageBox.Show(tempForm, text, languageResource.str_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                break;
            case 2: // success
                tempForm = new System.Windows.Forms.Form();
                tempForm.TopMost = true;
                MessageBox.Show(tempForm, text, languageResource.str_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Prompt form of messageBoxShowCallBack: the same button sets and return rules as
    /// showMessageBox_PromptResponse, with each box owned by a new TopMost form.
    /// </summary>
    private bool messageBoxShow_PromptResponseCallBack(string text, int messageTypeIndex)
    {
        System.Windows.Forms.Form tempForm;
        switch (messageTypeIndex)
        {
            case 0:
                tempForm = new System.Windows.Forms.Form();
                tempForm.TopMost = true;
                if (MessageBox.Show(tempForm, text, languageResource.str_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    return true;
                }
                else { return false; }
            case 1:
                tempForm = new System.Windows.Forms.Form();
                tempForm.TopMost = true;
                if (MessageBox.Show(tempForm, text, languageResource.str_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    return true;
                }
                else { return false; }
            case 2:
                tempForm = new System.Windows.Forms.Form();
                tempForm.TopMost = true;
                if (MessageBox.Show(tempForm, text, languageResource.str_Warning, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                {
                    return true;
                }
                else { return false; }
            default:
                return false;
        }
    }
    /// <summary>
    /// Only the label text reaches the status strip; toolStripLabelColorIndex is accepted but not
    /// passed on.
    /// </summary>
    private void setToolStripStatusCallBack(string toolStripLabelText, int toolStripLabelColorIndex)
    {
        setToolStripStatusLabel(toolStripLabelText);
    }
    private void updateProgressBarCallBack(int progressBarValue)
    {
        setProgressBarValue(progressBarValue);
    }
    /// <summary>
    /// Switches the UI into the sampling state: stop enabled, start disabled, here and in the
    /// sampling window if it exists.
    /// </summary>
    private void startSamplingCallBack()
    {
        dataSamplingGroupBox.Enabled = true;
        // apply sampling mode changes
        setStopSamplingButtonEnabledState(true);
        setStartSamplingButtonEnabledState(false);
        if (mySamplingForm != null)
        {
            mySamplingForm.setStopSamplingButtonEnabled(true);
        }
        // Counters are reset before progressTimer is enabled and samplingOn is set, so the timer
        // and sample handling start from cleared values.
        resetSamplingVariables();
        progressTimer.Enabled = true;
        samplingOn = true;
        if (mySamplingGraphForm != null)
        {
            // Axis titles are refreshed each time sampling starts.
            mySamplingGraphForm.updateAxisTitles();
        }
    }
    /// <summary>
    /// A null sample is ignored entirely. Otherwise the sample is shown on this form and the
    /// sampling window, while separate deep copies are kept as currentDataSample and sent to the
    /// chart, so those two keep their own objects apart from the one displayed.
    /// </summary>
    private void dataSampleReceivedCallBack(sample dataSample)
    {
        sample tempSample;
        if (dataSample != null)
        {
            tempSample = dataSample.deepCopy();
            if (dataSample != null)
            {
                currentDataSample = dataSample.deepCopy();
            }
            if (enableDataSamplingSound)
            {
                // The beep plays once per received sample when the sound option is on.
                SystemSounds.Beep.Play();
            }
            displayDataSample(dataSample);
            if (mySamplingForm != null)
            {
                mySamplingForm.displayDataSample(dataSample);
            }
            insertChartDataSamples(tempSample);
        }
    }
    /// <summary>
    /// Callback target that ends sampling through stopDataSampling.
    /// </summary>
    private void stopSamplingCallBack()
    {
        stopDataSampling();
    }
    /// <summary>
    /// Passes the job to the download window's grid; nothing happens when that window has not been
    /// created.
    /// </summary>
    private void updateDownloadFormJobListDataGrid(job myJob)
    {
        if (myDownloadForm != null)
        {
            myDownloadForm.updateJobListDataGrid(myJob);
        }
    }
    /// <summary>
    /// Refreshes the diagnostics window from the connected tool's current test list, and only when
    /// that window exists.
    /// </summary>
    private void updateDiagnosticsTestsDataGrid()
    {
        if (myDiagnosticsForm != null)
            myDiagnosticsForm.updateDiagnosticTests(connectedMemoryTool.DiagnosticsTestsList);
    }

    #endregion

    /// <summary>
    /// Registry-based access check that returns true to grant the extended edition. A stored bypass
    /// value of exactly 1 grants access at once. Otherwise, being on a recognized network grants
    /// access and resets the stored start time; off that network, access lasts 14 days from the
    /// stored start time.
    /// </summary>
    private bool checkAccess_WindowsRegistry()
    {
        bool allowAccess = false;
        int expireDays;
        bool bypassCode = false;
        string registryQuery = "";
        int offset = 0;
        // The query result is searched for registry_bypassKey; if it is absent, no bypass applies.
        registryQuery = myRegistry.query("/v ssapyB");
        offset = registryQuery.IndexOf(registry_bypassKey);
        if (offset < 0)
        {
            bypassCode = false;
        }
        else
        {
            registryQuery = myRegistry.getData(registryQuery);
            try
            {
                // A value that is not an integer throws, and the catch treats it as no bypass.
                if (Convert.ToInt32(registryQuery) == 1)
                {
                    bypassCode = true;
                }
                else
                {
                    bypassCode = false;
                }
            }
            catch
            {
                bypassCode = false;
            }
        }
        if (bypassCode)
        {
            allowAccess = true;
        }
        else
        {
            if (networkLookUp())
            {
                // reset start Timer internally;
                registryQuery = "";
                offset = 0;
                // On a recognized network the stored start time is set to now, added if absent or
                // updated if present, so the 14-day period restarts from the last time the machine
                // was seen on that network.
                registryQuery = myRegistry.query("/v emiT");
                offset = registryQuery.IndexOf(registry_timeStampKey);
                if (offset < 0)
                {
                    // ToOADate stores the time as a double count of days, with the time of day as
                    // the fraction, so the stored value can be subtracted directly.
                    myRegistry.add("/v emiT /d " + DateTime.Now.ToOADate());
                }
                else
                {
                    myRegistry.update("/v emiT", " /d " + DateTime.Now.ToOADate());
                }
                allowAccess = true;
            }
            else
            {
                registryQuery = "";
                offset = 0;
                expireDays = 0;
                int defualtTestPeriod = 14;
                registryQuery = myRegistry.query("/v emiT");
                offset = registryQuery.IndexOf(registry_timeStampKey);
                // With no stored start time the period starts now and the full 14 days remain.
                if (offset < 0)
                {
                    myRegistry.add("/v emiT /d " + DateTime.Now.ToOADate()); // Set Start Date
                    expireDays = defualtTestPeriod;
                }
                else
                {
                    registryQuery = myRegistry.getData(registryQuery);
                    try
                    {
                        // Days left = 14 − days elapsed since the stored time, rounded. For
                        // example, 3.4 days elapsed gives 10.6, which rounds to 11. 13.6 days
                        // elapsed gives 0.4, which rounds to 0, and access is refused. Math.Round
                        // rounds halves to even, so 13.5 days elapsed gives 0.5, which becomes 0.
                        expireDays = Convert.ToInt32(Math.Round(defualtTestPeriod - (DateTime.Now.ToOADate() - Convert.ToDouble(registryQuery)), 0));
                    }
                    catch
                    {
                        // A stored value that cannot be read as a number counts as zero days left.
                        expireDays = 0;
                        allowAccess = false;
                    }
                }
                // Exactly one day left uses the singular str_Day text; more than one uses
                // str_Days; zero or negative refuses access without a message here.
                if (expireDays == 1)
                {
                    allowAccess = true;
                    showMessageBox(languageResource.str_ExpiringPlusEditionMessage1 + ": " + Convert.ToString(expireDays) + " " + languageResource.str_Day + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_ExpiringPlusEditionMessage2, 1);
                }
                else if (expireDays <= 0)
                {
                    allowAccess = false;
                }
                else
                {
                    allowAccess = true;
                    showMessageBox(languageResource.str_ExpiringPlusEditionMessage1 + ": " + Convert.ToString(expireDays) + " " + languageResource.str_Days + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_ExpiringPlusEditionMessage2, 1);
                }
            }
        }
        return allowAccess;
    }
    /// <summary>
    /// Settings-based access check used by mainForm_Load, returning true to grant the extended
    /// edition. The ssapyB setting grants access at once; a recognized network grants access and
    /// resets the stored emiT start time. Otherwise access lasts 14 days from emiT, with a warning
    /// showing the days left.
    /// </summary>
    private bool checkAccess_Settings()
    {
        bool allowAccess = false;
        int expireDays;
        bool bypassCode = false;
        // An exception while reading the setting is treated the same as the flag being off.
        try
        {
            if (Properties.Settings.Default.ssapyB)
            {
                bypassCode = true;
            }
            else
            {
                bypassCode = false;
            }
        }
        catch
        {
            bypassCode = false;
        }
        if (bypassCode)
        {
            allowAccess = true;
        }
        else
        {
            if (networkLookUp())
            {
                // reset start Timer internally;
                try
                {
                    // Resets the start time to now; if saving fails, the exception is swallowed
                    // and access is still granted.
                    Properties.Settings.Default.emiT = DateTime.Now.ToOADate();
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
                allowAccess = true;
            }
            else
            {
                if (Properties.Settings.Default.ssapyB)
                {
                    // reset start Timer internally;
                    try
                    {
                        Properties.Settings.Default.emiT = DateTime.Now.ToOADate();
                        Properties.Settings.Default.Save();
                    }
                    catch
                    {
                    }
                    allowAccess = true;
                }
                else
                {
                    expireDays = 0;
                    int defualtTestPeriod = 14;
                    // A stored emiT of -1 is treated as no start time yet: now is saved, and the
                    // full 14 days apply.
                    if (Properties.Settings.Default.emiT == -1)
                    {
                        try
                        {
                            Properties.Settings.Default.emiT = DateTime.Now.ToOADate(); // Set Start Date
                            Properties.Settings.Default.Save();
                        }
                        catch
                        {
                        }
                        expireDays = defualtTestPeriod;
                    }
                    else
                    {
                        try
                        {
                            // Same arithmetic as the registry check: 14 minus the days elapsed,
                            // rounded half to even. For example, 12.8 days elapsed gives 1.2,
                            // which becomes 1 and shows the single-day warning.
                            expireDays = Convert.ToInt32(Math.Round(defualtTestPeriod - (DateTime.Now.ToOADate() - Properties.Settings.Default.emiT), 0));
                        }
                        catch
                        {
                            expireDays = 0;
                            allowAccess = false;
                        }
                    }
                    if (expireDays == 1)
                    {
                        allowAccess = true;
                        showMessageBox(languageResource.str_ExpiringPlusEditionMessage1 + ": " + Convert.ToString(expireDays) + " " + languageResource.str_Day + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_ExpiringPlusEditionMessage2, 1);
                    }
                    else if (expireDays <= 0)
                    {
                        allowAccess = false;
                    }
                    else
                    {
                        allowAccess = true;
                        showMessageBox(languageResource.str_ExpiringPlusEditionMessage1 + ": " + Convert.ToString(expireDays) + " " + languageResource.str_Days + Convert.ToChar(13) + Convert.ToChar(13) + languageResource.str_ExpiringPlusEditionMessage2, 1);
                    }
                }
            }
        }
        return allowAccess;
    }
    /// <summary>
    /// ApplicationSettingsBase.Upgrade copies the previous version's user settings. Clearing
    /// UpgradeRequired and saving means later starts skip this step; any failure is swallowed, so
    /// startup goes on with the current settings.
    /// </summary>
    private void upgradeVersion()
    {
        // update upgraded application settings from previous installations
        try
        {
            if (Properties.Settings.Default.UpgradeRequired)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpgradeRequired = false;
                Properties.Settings.Default.Save();
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// True when the machine's domain name, lowercased, contains either localNetworkName1 or
    /// localNetworkName2. A machine with no domain gives an empty name, which matches neither.
    /// </summary>
    private bool networkLookUp()
    {
        bool networkFound = false;
        string domainName = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName;
        networkFound = (domainName.ToLower().Contains(generalResource.localNetworkName1)) || ((domainName.ToLower().Contains(generalResource.localNetworkName2)));
        return networkFound;
    }
    /// <summary>
    /// The communication window is shown only when it is both enabled and the session kept extended
    /// access; in every other case an existing window is closed.
    /// </summary>
    public void showDebugWindow()
    {
        if (enableDebugWindow && superUser)
        {
            try
            {
                myCommunicationWindowForm.Show();
            }
            catch (ObjectDisposedException)
            {
                myCommunicationWindowForm = new communicationWindowForm(this);
                myCommunicationWindowForm.Show();
            }
        }
        else
        {
            if (myCommunicationWindowForm != null)
            {
                myCommunicationWindowForm.Close();
            }
        }
    }
    /// <summary>
    /// The control rejects values outside its range with ArgumentOutOfRangeException, and the catch
    /// sets the Maximum instead, so a value below the Minimum also ends up at the Maximum.
    /// </summary>
    public void setComPortNumber(int comPortNumber)
    {
        try
        {
            comPortEdit.Value = comPortNumber;

        }
        catch (ArgumentOutOfRangeException)
        {
            comPortEdit.Value = comPortEdit.Maximum;
        }
    }

    #region "Application_Language_Settings"

    /// <summary>
    /// Re-reads every caption, menu item and tooltip on this form from languageResource, so it must
    /// run after the UI culture changes. The toolbar, start menu and context menu each hold their
    /// own copy of the same entries, and each copy is updated.
    /// </summary>
    public void applyLanguageText()
    {
        communicationGroupBox.Text = languageResource.str_Communication;
        comPortDetectGroupBox.Text = languageResource.str_Detection;
        deviceInformationGroupBox.Text = languageResource.str_DeviceInformation;
        memoryInformationGroupBox.Text = languageResource.str_MemoryInformation;
        dataSamplingGroupBox.Text = languageResource.str_DataSampling;
        calibrationsGroupBox.Text = languageResource.str_Calibrations;
        comPortLbl.Text = languageResource.str_ComPort + ":";
        serialNumberLbl.Text = languageResource.str_Serial_Number + ":";
        toolTypeLbl.Text = languageResource.str_ToolType + ":";
        fwDateLbl.Text = languageResource.str_FirmwareDate + ":";
        memoryModeLbl.Text = languageResource.str_MemoryMode + ":";
        totalJobsLbl.Text = languageResource.str_TotalJobs;
        boardTypeLbl.Text = languageResource.str_BoardType + ":";
        housingMaterialLbl.Text = languageResource.str_HousingMaterial + ":";
        transducerMaterialLbl.Text = languageResource.str_TransducerMaterial + ":";
        calibrationDateLbl.Text = languageResource.str_CalibrationDate + ":";
        calibrationDateDeviceLbl.Text = languageResource.str_CalibrationDate + ":";
        pressureRawLbl.Text = languageResource.str_RawPressure + ":";
        temperatureRawLbl.Text = languageResource.str_RawTemperature + ":";
        realPressureLbl.Text = languageResource.str_RealPressure + ":";
        realTempertatureLbl.Text = languageResource.str_RealTemperature + ":";
        pressureRatingLbl.Text = languageResource.str_PressureRating + ":";
        temperatureRatingLbl.Text = languageResource.str_TemperatureRating + ":";
        timeElaspsedLbl.Text = languageResource.str_ElaspsedTime + ":";
        deviceTimeElaspsedLbl.Text = languageResource.str_deviceRunTime + ":";
        ApproximateHourslbl.Text = languageResource.str_ApproximateHours+":";
        ApproximateSampleslbl.Text = languageResource.str_ApproximateSamples + ":";
        connectBtn.Text = languageResource.str_Connect;
        startsamplingBtn.Text = languageResource.str_Start;
        stopSamplingBtn.Text = languageResource.str_Stop;
        autoComPortRadioButton.Text = languageResource.str_Auto;
        manualComPortRadioButton.Text = languageResource.str_Manual;
        startToolStripDropDownButton.Text = languageResource.str_Start;
        deviceInformationToolStripButton.Text = languageResource.str_DeviceInformation;
        downloadToolStripButton.Text = languageResource.str_Download;
        programToolStripButton.Text = languageResource.str_ProgramInformation;
        samplingDropDownButton.Text = languageResource.str_Sampling;
        samplingToolStripMenuItem.Text = languageResource.str_Sampling;
        graphToolStripMenuItem.Text = languageResource.str_Graph;
        calibrationsToolStripButton.Text = languageResource.str_Calibrations;
        settingsToolStripButton.Text = languageResource.str_Preferences;
        utilitiesToolStripDropDownButton.Text = languageResource.str_Utilities;        
        debugToolStripMenuItem.Text = languageResource.str_Debug;
        debugPlusToolStripMenuItem.Text = languageResource.str_Debug + "+";
        batteryCalculatorToolStripMenuItem.Text = languageResource.str_BatteryEstimator;
        windowToolStripDropDownButton.Text = languageResource.str_Windows;
        showAllToolStripMenuItem.Text = languageResource.str_ShowAll;
        closeAllToolStripMenuItem.Text = languageResource.str_CloseAll;

        diagnosticsToolStripMenuItem.Text = languageResource.str_Diagnostics;
        toolHistoryToolStripMenuItem.Text = languageResource.str_ToolHistory;
        memorySnapshotToolStripMenuItem.Text = languageResource.str_MemorySnapshot;
        unitConverterToolStripMenuItem.Text = languageResource.str_UnitConverter;
        deviceDriverInstallationToolStripMenuItem.Text = languageResource.str_DeviceDriverInstallation;
        deviceManagerToolStripMenuItem.Text = languageResource.str_DeviceManager;

        helpToolStripDropDownButton.Text = languageResource.str_Help;
        aboutToolStripMenuItem.Text = languageResource.str_About + " " + generalResource.application_title;
        softwareHelpToolStripMenuItem.Text = languageResource.str_SoftwareHelp;
        simpleModeToolStripDropDownButton.Text = languageResource.str_SimpleView;

        deviceInformationStartMenuItem.Text = languageResource.str_DeviceInformation;
        downloadStartMenuItem.Text = languageResource.str_Download;
        programStartMenuItem.Text = languageResource.str_ProgramInformation;
        samplingStartMenuItem1.Text = languageResource.str_Sampling;
        samplingStartMenuItem2.Text = languageResource.str_Sampling;
        graphStartMenuItem.Text = languageResource.str_Graph;
        calibrationsStartMenuItem.Text = languageResource.str_Calibrations;
        settingsStartMenuItem.Text = languageResource.str_Preferences;
        utilitiesStartMenuItem.Text = languageResource.str_Utilities;
        debugStartMenuItem.Text = languageResource.str_Debug;
        debugPlusStartMenuItem.Text = languageResource.str_Debug + "+";
        batteryCalculatorStartMenuItem.Text = languageResource.str_BatteryEstimator;
        windowStartMenuItem.Text = languageResource.str_Windows;
        showAllStartMenuItem.Text = languageResource.str_ShowAll;
        closeAllStartMenuItem.Text = languageResource.str_CloseAll;

        diagnosticsStartMenuItem.Text = languageResource.str_Diagnostics;
        toolHistoryStartMenuItem.Text = languageResource.str_ToolHistory;
        memorySnapshotStartMenuItem.Text = languageResource.str_MemorySnapshot;
        unitConverterStartMenuItem.Text = languageResource.str_UnitConverter;
        deviceDriverInstallationStartMenuItem.Text = languageResource.str_DeviceDriverInstallation;
        deviceManagerStartMenuItem.Text = languageResource.str_DeviceManager;

        helpStartMenuItem.Text = languageResource.str_Help;
        aboutStartMenuItem.Text = languageResource.str_About + " " + generalResource.application_title; ;
        softwareHelpStartMenuItem.Text = languageResource.str_SoftwareHelp;
        simpleModeToolStripMenuItem.Text = languageResource.str_SimpleView;

        deviceInformationContextMenuItem.Text = languageResource.str_DeviceInformation;
        downloadContextMenuItem.Text = languageResource.str_Download;
        programContextMenuItem.Text = languageResource.str_ProgramInformation;
        samplingContextMenuItem1.Text = languageResource.str_Sampling;
        samplingContextMenuItem2.Text = languageResource.str_Sampling;
        graphContextMenuItem.Text = languageResource.str_Graph;
        calibrationsContextMenuItem.Text = languageResource.str_Calibrations;
        settingsContextMenuItem.Text = languageResource.str_Preferences;
        utilitiesContextMenuItem.Text = languageResource.str_Utilities;
        debugContextMenuItem.Text = languageResource.str_Debug;
        debugPlusContextMenuItem.Text = languageResource.str_Debug + "+";
        batteryCalculatorContextMenuItem.Text = languageResource.str_BatteryEstimator;
        windowContextMenuItem.Text = languageResource.str_Windows;
        showAllContextMenuItem.Text = languageResource.str_ShowAll;
        closeAllContextMenuItem.Text = languageResource.str_CloseAll;

        diagnosticsContextMenuItem.Text = languageResource.str_Diagnostics;
        toolHistoryContextMenuItem.Text = languageResource.str_ToolHistory;
        memorySnapshotContextMenuItem.Text = languageResource.str_MemorySnapshot;
        unitConverterContextMenuItem.Text = languageResource.str_UnitConverter;
        deviceDriverInstallationContextMenuItem.Text = languageResource.str_DeviceDriverInstallation;
        deviceManagerContextMenuItem.Text = languageResource.str_DeviceManager;

        helpContextMenuItem.Text = languageResource.str_Help;
        aboutContextMenuItem.Text = languageResource.str_About + " " + generalResource.application_title; ;
        softwareHelpContextMenuItem.Text = languageResource.str_SoftwareHelp;
        simpleModeContextMenuItem.Text = languageResource.str_SimpleView;

        quickConnectCheckBox.Text = languageResource.str_QuickConnect;
        enableSoundCheckBox.Text = languageResource.str_EnableSound;
        downloadAllJobsToolTip.SetToolTip(downloadPrimaryBtn, languageResource.str_DownloadAllJobs);
        readCalibrationsToolTip.SetToolTip(readCalibrationsBtn, languageResource.str_ExportCalibrations);
        writeCalibrationsToolTip.SetToolTip(writeCalibrationsBtn, languageResource.str_WriteCalibrations);
    }
    /// <summary>
    /// Updates this form first, then each child form that has been created; forms that were never
    /// opened are skipped, since they are null.
    /// </summary>
    public void applyLanguageTextAllForms()
    {
        applyLanguageText();
        if (myDeviceInfoForm != null)
        {
            myDeviceInfoForm.applyLanguageText();
        }
        if (myDebugForm != null)
        {
            myDebugForm.applyLanguageText();
        }
        if (myCalibrationsForm != null)
        {
            myCalibrationsForm.applyLanguageText();
        }
        if (mySettingsForm != null)
        {
            mySettingsForm.applyLanguageText();
        }
        if (mySamplingForm != null)
        {
            mySamplingForm.applyLanguageText();
        }
        if (myProgramForm != null)
        {
            myProgramForm.applyLanguageText();
        }
        if (myDownloadForm != null)
        {
            myDownloadForm.applyLanguageText();
        }
        if (myDiagnosticsForm != null)
        {
            myDiagnosticsForm.applyLanguageText();
        }
        if (myToolHistoryForm != null)
        {
            myToolHistoryForm.applyLanguageText();
        }
        if (mybatteryCalculatorForm != null)
        {
            mybatteryCalculatorForm.applyLanguageText();
        }
        if (mySamplingGraphForm != null)
        {
            mySamplingGraphForm.applyLanguageText();
        }
        if (myJobGraphForm != null)
        {
            myJobGraphForm.applyLanguageText();
        }
        if (myUnitConverterForm != null)
        {
            myUnitConverterForm.applyLanguageText();
        }
        if (myMemorySnapshotForm != null)
        {
            myMemorySnapshotForm.applyLanguageText();
        }
        if (myAboutForm != null)
        {
            myAboutForm.applyLanguageText();
        }
    }
    /// <summary>
    /// Maps a display name from generalResource to a culture for the current thread's UI culture;
    /// unknown names fall back to "en". Chinese uses the neutral culture name "zh-CHS". Text,
    /// graphs and the rest of the display are refreshed only after the culture is set.
    /// </summary>
    public void setLanguage(string language)
    {
        if (language == generalResource.String_English)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
        }
        else if (language == generalResource.String_Russian)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru");
        }
        else if (language == generalResource.String_German)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de");
        }
        else if (language == generalResource.String_Spanish)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es");
        }
        else if (language == generalResource.String_Chinese)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CHS");
        }
        else if (language == generalResource.String_French)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr");
        }
        else
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
        }
        applyLanguageTextAllForms();
        // The graph windows are rebuilt and replotted so their titles and labels follow the new
        // language; the sampling graph is redrawn from samplesList.
        if (mySamplingGraphForm != null)
        {
            mySamplingGraphForm.initialize();
            mySamplingGraphForm.updateGraph(samplesList);
        }
        if (myJobGraphForm != null)
        {
            myJobGraphForm.initialize();
            // The job graph is redrawn only when its jobIndex points to an existing job that has
            // been downloaded; an index outside the job list is caught and the graph is left
            // initialized but empty.
            if (connectedMemoryTool.JobList.Count > 0)
            {
                try
                {
                    job myJob = connectedMemoryTool.JobList[myJobGraphForm.jobIndex];
                    if (myJob.jobDownloaded)
                    {
                        displayJobGraphForm(myJob);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                }
            }
        }
        // Runs after all the text is replaced, so values redrawn by updateAll appear alongside the
        // new captions.
        updateAll();
    }

    #endregion

    #region "Application_Logo"

    /// <summary>
    /// A custom logo is tried first when enabled; if loading that file throws, the skin logo is
    /// used instead. Either way the result in applicationLogo becomes the picture box background.
    /// </summary>
    public void applyApplicationLogo()
    {
        logoPictureBox.Enabled = true;
        if (useCustomLogo)
        {
            try
            {
                applicationLogo = Image.FromFile(customLogoPath);
                logoPictureBox.BackgroundImageLayout = ImageLayout.Center;
            }
            catch
            {
                logoFromTheme();
            }
        }
        else
        {
            logoFromTheme();
        }
        logoPictureBox.BackgroundImage = applicationLogo;
    }
    /// <summary>
    /// Loads logo.png from the selected skin folder under the Skins directory next to the
    /// executable. themeSelectionIndex is 1-based: 1 picks the first folder in the order
    /// Directory.GetDirectories returns. A value of 0 or below, a missing Skins directory or an
    /// empty one leaves applicationLogo unchanged.
    /// </summary>
    private void logoFromTheme()
    {
        string appPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Skins";
        string skinsDir;
        int themeIndex = themeSelectionIndex - 1;
        if (Directory.Exists(appPath))
        {
            skinsDirectoryList = System.IO.Directory.GetDirectories(appPath);
            if (skinsDirectoryList != null)
            {
                if (themeIndex >= 0) 
                {
                    if (skinsDirectoryList.Length > 0)
                    {
                        try
                        {
                            // An index past the last folder falls back to the first; with 3
                            // folders and themeSelectionIndex 5, themeIndex 4 becomes 0.
                            if (themeIndex >= skinsDirectoryList.Length)
                            {
                                themeIndex = 0;
                            }
                            skinsDir = skinsDirectoryList[themeIndex];
                            // A skin folder without logo.png, like an index error, uses the
                            // built-in MainLogo.
                            if (File.Exists(skinsDir + "\\logo.png"))
                            {
                                // The file is opened read-only and the stream is closed when the
                                // using block ends.
                                using (FileStream myfileStream = new FileStream(skinsDir + "\\logo.png", FileMode.Open, FileAccess.Read))
                                {
                                    applicationLogo = Image.FromStream(myfileStream);
                                }
                            }
                            else
                            {
                                applicationLogo = generalResource.MainLogo;
                            }
                        }
                        catch (IndexOutOfRangeException)
                        {
                            applicationLogo = generalResource.MainLogo;
                        }
                    }
                }
            }
        }
        // Centered layout is set even when no logo was loaded here.
        logoPictureBox.BackgroundImageLayout = ImageLayout.Center;
    }   

    #endregion
}
}
