/*
 * A tool window that shows live pressure and temperature readings pushed to it by the main form,
 * and passes the user's start, stop and option clicks back to that form. The constructor builds
 * the controls, applies localized captions, restores the saved size, position and save-samples
 * choice, and then runs initialize. initialize applies theme and fonts, clears every readout and
 * sets which controls are enabled from the main form's flags. From then on the main form drives
 * the window through displayDataSample, updateSamplingElapsedTime and the public enable and set
 * methods. Each control access in those paths goes through a private setter or getter that moves
 * the call onto the UI thread with Invoke when needed. On close, the window bounds and the
 * save-samples choice are written back to application settings before the main form is told to
 * close the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


using Microsoft.VisualBasic.Devices;
using System.Management;
using Microsoft.Win32;

using System.Security.Cryptography;


using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
    #region sampling form
    /// <summary>
    /// Reads theme images, colors, fonts, user-level flags, unit indices and decimal places from
    /// the main form on every call instead of caching them. A change made on the main form
    /// therefore shows here the next time the matching method runs.
    /// </summary>
    public class samplingForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owner and single source of settings and commands. It is assigned in the constructor
        /// before applyTheme, initialize and the other methods that dereference it.
        /// </summary>
        mainForm mainFormInstance;
        unitConversion myUnitConversion;
        /// <summary>
        /// Container for the four time labels. Its designer black gradient background is not
        /// replaced by applyTheme.
        /// </summary>
        private System.Windows.Forms.Panel timePanel;
        /// <summary>
        /// Caption for the device run-time value shown in toolElapsedTimeLbl.
        /// </summary>
        private System.Windows.Forms.Label deviceTimeElaspsedLbl;
        /// <summary>
        /// Host-side elapsed time text. updateSamplingElapsedTime writes it, and displayDataSample
        /// copies it into toolElapsedTimeLbl when the tool does not report its own run time.
        /// </summary>
        private System.Windows.Forms.Label elapsedTimeLbl;
        private System.Windows.Forms.Label timeElaspsedLbl;
        /// <summary>
        /// Shows the tool's run-time count in seconds, or a copy of elapsedTimeLbl. Its back color
        /// turns Maroon while the run-time sample is flagged as a duplicate.
        /// </summary>
        private System.Windows.Forms.Label toolElapsedTimeLbl;
        private System.Windows.Forms.TextBox temperatureRealTextBox;
        private System.Windows.Forms.TextBox pressureRealTextBox;
        /// <summary>
        /// Raw-count boxes. Their back and fore colors change per sample to mark duplicates, so
        /// they are reset to black in initialize and on every non-duplicate sample.
        /// </summary>
        private System.Windows.Forms.TextBox temperatureRawTextBox;
        private System.Windows.Forms.TextBox pressureRawTextBox;
        private System.Windows.Forms.Label realTemperatureLbl;
        private System.Windows.Forms.Label realPressureLbl;
        private System.Windows.Forms.Label rawTemperatureLbl;
        private System.Windows.Forms.Label rawPressureLbl;
        private System.Windows.Forms.TextBox temperatureRealAverageTextBox;
        private System.Windows.Forms.TextBox pressureRealAverageTextBox;
        private System.Windows.Forms.Label temperatureRealAverageLbl;
        private System.Windows.Forms.Label pressureRealAverageLbl;
        private System.Windows.Forms.TextBox temperatureDifferenceTextBox;
        private System.Windows.Forms.Label pressureVarianceLbl;
        private System.Windows.Forms.Label temperatureDifferenceLbl;
        private System.Windows.Forms.Label pressureDifferenceLbl;
        private System.Windows.Forms.TextBox temperatureVarianceTextBox;
        private System.Windows.Forms.TextBox pressureVarianceTextBox;
        private System.Windows.Forms.Label temperatureVarianceLbl;
        private System.Windows.Forms.TextBox pressureDifferenceTextBox;
        /// <summary>
        /// Both buttons carry a background image that must match their Enabled state.
        /// setStartSamplingButtonEnabledState and setStopSamplingButtonEnabledState keep the two in
        /// step.
        /// </summary>
        private System.Windows.Forms.Button stopSamplingBtn;
        private System.Windows.Forms.Button startSamplingBtn;
        private System.Windows.Forms.GroupBox pressureGroupBox;
        private System.Windows.Forms.GroupBox temperatureGroupBox;
        /// <summary>
        /// These three checkboxes report to the main form through Click handlers. Setting Checked
        /// from code does not raise Click, so the public set methods change them without calling
        /// back into the main form.
        /// </summary>
        private System.Windows.Forms.CheckBox saveSamplesCheckBox;
        private System.Windows.Forms.CheckBox dataSmoothingCheckBox;
        private System.Windows.Forms.CheckBox enableSoundCheckBox;
        /// <summary>
        /// Designer component container that Dispose releases. InitializeComponent here does not
        /// assign it, so it stays null unless set elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order is needed: the controls must exist before any caption or setting is applied,
        /// and mainFormInstance must be set before initialize reads theme and flags from it.
        /// getSettings relies on MinimumSize, which InitializeComponent sets.
        /// </summary>
        public samplingForm(mainForm mainFormInstance, genericMemoryTool connectedTool)
        {
            // Creates every control and sets MinimumSize and StartPosition, which getSettings
            // depends on.
            InitializeComponent();
            this.mainFormInstance = mainFormInstance;
            // As an owned form, the window stays in front of the main form and is minimized and
            // closed along with it.
            this.Owner = mainFormInstance;
            myUnitConversion = new unitConversion();

            // Replaces the designer's English placeholder captions with localized text.
            applyLanguageText();
            // Restores bounds and the save-samples checkbox. StartPosition is Manual, so the Left
            // and Top set here are kept when the form is shown.
            getSettings();
            initialize();
        }

        /// <summary>
        /// Sets every static caption from languageResource and adds the trailing colon in code, not
        /// in the resource strings. The value labels and readout boxes are not touched here;
        /// initialize and displayDataSample fill them.
        /// </summary>
        public void applyLanguageText()
        {
            // Window title bar text.
            this.Text = languageResource.str_Sampling;

            pressureGroupBox.Text = languageResource.str_Pressure;
            temperatureGroupBox.Text = languageResource.str_Temperature;

            timeElaspsedLbl.Text = languageResource.str_ElaspsedTime + ":";
            deviceTimeElaspsedLbl.Text = languageResource.str_deviceRunTime + ":";

       
  
            // Both group boxes use the same raw-counts, average, variance and difference strings.
            // Only the second caption of each group names the quantity.
            rawPressureLbl.Text = languageResource.str_RawCounts + ":";
            realPressureLbl.Text = languageResource.str_Pressure + ":";
            pressureRealAverageLbl.Text = languageResource.str_RealAverage + ":";
            // The variance and difference rows are captioned as raw values. displayDataSample
            // fills them only when raw data is enabled and prints them as whole numbers.
            pressureVarianceLbl.Text = languageResource.str_RawVariance + ":";
            pressureDifferenceLbl.Text = languageResource.str_RawDifference + ":";

            rawTemperatureLbl.Text = languageResource.str_RawCounts + ":";
            realTemperatureLbl.Text = languageResource.str_Temperature + ":";
            temperatureRealAverageLbl.Text = languageResource.str_RealAverage + ":";
            temperatureVarianceLbl.Text = languageResource.str_RawVariance + ":";
            temperatureDifferenceLbl.Text = languageResource.str_RawDifference + ":";

            saveSamplesCheckBox.Text = languageResource.str_SaveSamples;
            dataSmoothingCheckBox.Text = languageResource.str_EnableDataSmoothing;
            enableSoundCheckBox.Text = languageResource.str_EnableSound;

            startSamplingBtn.Text = languageResource.str_Start;
            stopSamplingBtn.Text = languageResource.str_Stop;
        }

        /// <summary>
        /// Copies colors and images from the main form onto the captions, readouts and buttons.
        /// Captions use LabelTextColor. The two time captions and the real-value boxes use
        /// TextBoxInputColor. The time values and the other readouts use
        /// TextBoxOutputReadOnlyColor.
        /// </summary>
        public void applyTheme()
        {
            // Replaces the form's plain DarkGray designer background with the themed image, which
            // is stretched per the designer layout.
            this.BackgroundImage = mainFormInstance.SamplingFormBackground;

            pressureGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            rawPressureLbl.ForeColor = mainFormInstance.LabelTextColor;
            realPressureLbl.ForeColor = mainFormInstance.LabelTextColor;
            pressureRealAverageLbl.ForeColor = mainFormInstance.LabelTextColor;
            pressureVarianceLbl.ForeColor = mainFormInstance.LabelTextColor;
            pressureDifferenceLbl.ForeColor = mainFormInstance.LabelTextColor;

            temperatureGroupBox.ForeColor = mainFormInstance.LabelTextColor;
            rawTemperatureLbl.ForeColor = mainFormInstance.LabelTextColor;
            realTemperatureLbl.ForeColor = mainFormInstance.LabelTextColor;
            temperatureRealAverageLbl.ForeColor = mainFormInstance.LabelTextColor;
            temperatureVarianceLbl.ForeColor = mainFormInstance.LabelTextColor;
            temperatureDifferenceLbl.ForeColor = mainFormInstance.LabelTextColor;

            saveSamplesCheckBox.ForeColor = mainFormInstance.LabelTextColor;
            dataSmoothingCheckBox.ForeColor = mainFormInstance.LabelTextColor;
            enableSoundCheckBox.ForeColor = mainFormInstance.LabelTextColor;

            // The time captions and their values use different theme colors so that caption and
            // value can be told apart.
            timeElaspsedLbl.ForeColor = mainFormInstance.TextBoxInputColor;
            deviceTimeElaspsedLbl.ForeColor = mainFormInstance.TextBoxInputColor;
            elapsedTimeLbl.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            toolElapsedTimeLbl.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;

            // displayDataSample sets the raw boxes' fore color again on each raw sample: red for a
            // duplicate, TextBoxInputColor otherwise. This read-only color only lasts until the
            // first such sample.
            pressureRawTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            temperatureRawTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;

            pressureRealAverageTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            temperatureRealAverageTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;

            pressureVarianceTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            temperatureVarianceTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;

            pressureDifferenceTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;
            temperatureDifferenceTextBox.ForeColor = mainFormInstance.TextBoxOutputReadOnlyColor;

            // The live real values use the input color, which sets them apart from the read-only
            // averages, variances and differences.
            pressureRealTextBox.ForeColor = mainFormInstance.TextBoxInputColor;
            temperatureRealTextBox.ForeColor = mainFormInstance.TextBoxInputColor;

            // The image is chosen from the button's current Enabled state, so reapplying the theme
            // does not put the normal image on a disabled button. The state is read through the
            // getter, which marshals to the UI thread when needed.
            if (getStartSamplingButtonEnabledState())
                startSamplingBtn.BackgroundImage = mainFormInstance.ButtonImage;
            else
                startSamplingBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            // Text color is themed even while the button is disabled.
            startSamplingBtn.ForeColor = mainFormInstance.ButtonTextColor;

            // Same image choice as for the start button. The stop button starts disabled in the
            // designer, so on first load this takes the disabled image.
            if (getStopSamplingButtonEnabledState())
                stopSamplingBtn.BackgroundImage = mainFormInstance.ButtonImage;
            else
                stopSamplingBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            stopSamplingBtn.ForeColor = mainFormInstance.ButtonTextColor;


        }

        /// <summary>
        /// Gives the four time labels and all ten readout boxes the main form's LabelFont.
        /// Captions, group boxes, checkboxes and buttons keep their designer fonts.
        /// </summary>
        public void applyFont()
        {
            // Both time captions and both time values share one font, so their widths stay
            // comparable inside timePanel.
            timeElaspsedLbl.Font = mainFormInstance.LabelFont;
            deviceTimeElaspsedLbl.Font = mainFormInstance.LabelFont;
            elapsedTimeLbl.Font = mainFormInstance.LabelFont;
            toolElapsedTimeLbl.Font = mainFormInstance.LabelFont;

       
            // Raw boxes get the same font as the real-value boxes. The designer fonts set on them
            // are overwritten here.
            pressureRawTextBox.Font = mainFormInstance.LabelFont;
            temperatureRawTextBox.Font = mainFormInstance.LabelFont;

            pressureRealTextBox.Font = mainFormInstance.LabelFont;
            temperatureRealTextBox.Font = mainFormInstance.LabelFont;

            pressureRealAverageTextBox.Font = mainFormInstance.LabelFont;
            temperatureRealAverageTextBox.Font = mainFormInstance.LabelFont;

            pressureVarianceTextBox.Font = mainFormInstance.LabelFont;
            temperatureVarianceTextBox.Font = mainFormInstance.LabelFont;

            pressureDifferenceTextBox.Font = mainFormInstance.LabelFont;
            temperatureDifferenceTextBox.Font = mainFormInstance.LabelFont;
        }

        /// <summary>
        /// Resets the window to its idle look. Theme and fonts come first, then every readout is
        /// emptied, then control enablement is decided from the main form's flags. The final
        /// setUserLevelControls runs on both branches, including after disableControls, which does
        /// not call it itself.
        /// </summary>
        public void initialize()
        {
            applyTheme();
            applyFont();

          
            // Clear removes the designer placeholder text such as "Pressure Raw" before any sample
            // arrives.
            pressureRawTextBox.Clear();

            pressureRealTextBox.Clear();
            pressureRealAverageTextBox.Clear();
            pressureVarianceTextBox.Clear();
            pressureDifferenceTextBox.Clear();

          
            temperatureRawTextBox.Clear();

            temperatureRealTextBox.Clear();
            temperatureRealAverageTextBox.Clear();
            temperatureVarianceTextBox.Clear();
            temperatureDifferenceTextBox.Clear();

            // Starts with plural units, for example "0 Minutes 0 Seconds".
            // updateSamplingElapsedTime later switches to the singular forms for a value of
            // exactly 1.
            elapsedTimeLbl.Text = "0 " + languageResource.str_Minutes + " 0 " + languageResource.str_Seconds;
            toolElapsedTimeLbl.Text = "0 " + languageResource.str_Seconds;
            // Clears a Maroon duplicate marker that may remain from an earlier sampling run.
            toolElapsedTimeLbl.BackColor = Color.Transparent;

            // Undoes a Maroon duplicate background left on the raw boxes by displayDataSample.
            pressureRawTextBox.BackColor = Color.Black;

            temperatureRawTextBox.BackColor = Color.Black;

            // Checkboxes mirror the main form's current flags. Because Checked is set from code,
            // no Click fires and the main form is not called back.
            setDataSmoothingCheckBoxCheckedState(mainFormInstance.EnableDataSmoothing);
            setEnableSoundCheckBoxCheckedState(mainFormInstance.EnableDataSamplingSound);

            // ControlsDisabled takes priority: with it set, start, save-samples and smoothing are
            // turned off whether or not a device is connected.
            if (mainFormInstance.ControlsDisabled)
                disableControls();
            else
                enableControls();
            // Applies the raw-data and smoothing visibility rules after the general enable or
            // disable above.
            setUserLevelControls();
        }

        #region external control of this form

        /// <summary>
        /// Public entry for the main form. It marshals to the UI thread and does not raise the
        /// checkbox's Click handler.
        /// </summary>
        public void setSaveSamplesCheckBox(bool setting)
        {
            setSaveSamplesCheckBoxCheckedState(setting);
        }

        /// <summary>
        /// Besides Enabled, this also swaps the button's background to the normal or disabled
        /// image.
        /// </summary>
        public void setStopSamplingButtonEnabled(bool setting)
        {
            setStopSamplingButtonEnabledState(setting);
        }

        /// <summary>
        /// Turns off start, save-samples and data smoothing only. The stop button, the sound
        /// checkbox and the raw-data controls keep their current state.
        /// </summary>
        public void disableControls()
        {
            setStartSamplingButtonEnabledState(false);
            setSaveSamplesCheckBoxEnabledState(false);
            setDataSmoothingCheckBoxEnabledState(false);
        }

        /// <summary>
        /// Re-enables start and save-samples only when a memory device is connected and controls
        /// are not globally disabled. If either check fails, the controls are not switched off;
        /// they keep whatever state they had.
        /// </summary>
        public void enableControls()
        {
            if ((mainFormInstance.MemoryDeviceConnected == true) && (mainFormInstance.ControlsDisabled == false))
            {
                setStartSamplingButtonEnabledState(true);
                setSaveSamplesCheckBoxEnabledState(true);
            }
            // Runs on every call, even when the guard above fails, so smoothing and raw-data
            // controls follow the main form's user-level flags either way.
            setUserLevelControls();
        }

        /// <summary>
        /// Applies per-user feature flags. While CommunicationBusy is true it returns without
        /// changing anything. Otherwise the smoothing checkbox follows EnableMainDataSmoothing, and
        /// the twelve raw, variance and difference controls are shown or hidden together by
        /// EnableRawData.
        /// </summary>
        public void setUserLevelControls()
        {
            if (mainFormInstance.CommunicationBusy == false)
            {
                // Here the smoothing checkbox depends only on EnableMainDataSmoothing, not on
                // ControlsDisabled or device connection.
                if (mainFormInstance.EnableMainDataSmoothing == true)
                    setDataSmoothingCheckBoxEnabledState(true);
                else
                {
                    setDataSmoothingCheckBoxEnabledState(false);
                    // When the feature is off at this user level, the box is also unchecked so a
                    // greyed box is not left showing checked. Setting Checked from code does not
                    // notify the main form.
                    setDataSmoothingCheckBoxCheckedState(false);
                }
                
                // Raw counts, variances and differences are handled as one group of twelve
                // controls, all shown and enabled or all hidden and disabled.
                if (mainFormInstance.EnableRawData == true)
                {
                    // With ControlsDisabled set, the raw group is still made visible below but
                    // keeps its previous Enabled value.
                    if (mainFormInstance.ControlsDisabled == false)
                    {
                        setRawPressureLabelEnabledState(true);
                        setRawTemperatureLabelEnabledState(true);
                        setPressureRawTextBoxEnabledState(true);
                        setTemperatureRawTextBoxEnabledState(true);

                        setPressureVarianceLabelEnabledState(true);
                        setTemperatureVarianceLabelEnabledState(true);
                        setPressureVarianceTextBoxEnabledState(true);
                        setTemperatureVarianceTextBoxEnabledState(true);
                        setPressureDifferenceLabelEnabledState(true);
                        setTemperatureDifferenceLabelEnabledState(true);
                        setPressureDifferenceTextBoxEnabledState(true);
                        setTemperatureDifferenceTextBoxEnabledState(true);
                    }

                    // Visibility follows EnableRawData alone, regardless of ControlsDisabled.
                    setRawPressureLabelVisibleState(true);
                    setRawTemperatureLabelVisibleState(true);
                    setPressureRawTextBoxVisibleState(true);
                    setTemperatureRawTextBoxVisibleState(true);
                    setPressureVarianceLabelVisibleState(true);
                    setTemperatureVarianceLabelVisibleState(true);
                    setPressureVarianceTextBoxVisibleState(true);
                    setTemperatureVarianceTextBoxVisibleState(true);
                    setPressureDifferenceLabelVisibleState(true);
                    setTemperatureDifferenceLabelVisibleState(true);
                    setPressureDifferenceTextBoxVisibleState(true);
                    setTemperatureDifferenceTextBoxVisibleState(true);
                }
                else
                {
                    // With raw data off, the controls are both disabled and hidden.
                    // displayDataSample also blanks their text in this mode.
                    setRawPressureLabelEnabledState(false);
                    setRawTemperatureLabelEnabledState(false);
                    setPressureRawTextBoxEnabledState(false);
                    setTemperatureRawTextBoxEnabledState(false);
                    setPressureVarianceLabelEnabledState(false);
                    setTemperatureVarianceLabelEnabledState(false);
                    setPressureVarianceTextBoxEnabledState(false);
                    setTemperatureVarianceTextBoxEnabledState(false);
                    setPressureDifferenceLabelEnabledState(false);
                    setTemperatureDifferenceLabelEnabledState(false);
                    setPressureDifferenceTextBoxEnabledState(false);
                    setTemperatureDifferenceTextBoxEnabledState(false);

                    setRawPressureLabelVisibleState(false);
                    setRawTemperatureLabelVisibleState(false);
                    setPressureRawTextBoxVisibleState(false);
                    setTemperatureRawTextBoxVisibleState(false);
                    setPressureVarianceLabelVisibleState(false);
                    setTemperatureVarianceLabelVisibleState(false);
                    setPressureVarianceTextBoxVisibleState(false);
                    setTemperatureVarianceTextBoxVisibleState(false);
                    setPressureDifferenceLabelVisibleState(false);
                    setTemperatureDifferenceLabelVisibleState(false);
                    setPressureDifferenceTextBoxVisibleState(false);
                    setTemperatureDifferenceTextBoxVisibleState(false);
                }
            }
        }

        /// <summary>
        /// Restores window size, position and the save-samples choice from application settings,
        /// falling back when a stored value would give an unusable window. For size, both
        /// dimensions must be at least MinimumSize and strictly less than the virtual screen. For
        /// example, a stored 400 by 500 with MinimumSize 455 by 415 fails on width, so both
        /// dimensions reset to 455 by 415.
        /// </summary>
        public void getSettings()
        {
            //set window width, height, 
            if ((Properties.Settings.Default.settings_samplingFormWidth >= this.MinimumSize.Width) &&
                (Properties.Settings.Default.settings_samplingFormHeight >= this.MinimumSize.Height) &&
                (Properties.Settings.Default.settings_samplingFormWidth < SystemInformation.VirtualScreen.Width) &&
                (Properties.Settings.Default.settings_samplingFormHeight < SystemInformation.VirtualScreen.Height))
            {
                // Width and height are accepted or rejected together, never one by one.
                this.Width = Properties.Settings.Default.settings_samplingFormWidth;
                this.Height = Properties.Settings.Default.settings_samplingFormHeight;
            }
            else
            {
                // Fallback to the designer minimum, 455 by 415, which always satisfies the
                // MinimumSize constraint.
                this.Width = this.MinimumSize.Width;
                this.Height = this.MinimumSize.Height;
            }

            // Position is rejected if the right edge lies left of zero, if Top is negative at all,
            // or if Left or Top is at or past the virtual screen's width or height. For example,
            // Left -500 with Width 455 gives -45 and resets. Left -300 gives 155 and is kept,
            // partly off-screen.
            if ((Properties.Settings.Default.settings_samplingFormLeft + this.Width < 0) || 
                (Properties.Settings.Default.settings_samplingFormTop < 0) ||
                (Properties.Settings.Default.settings_samplingFormLeft >= SystemInformation.VirtualScreen.Width) || 
                (Properties.Settings.Default.settings_samplingFormTop >= SystemInformation.VirtualScreen.Height))
            {
                // Any rejected coordinate moves the window to the top-left corner.
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                // Uses this.Width from the size step above in the left-edge test, so size must be
                // restored before position.
                this.Left = Properties.Settings.Default.settings_samplingFormLeft;
                this.Top = Properties.Settings.Default.settings_samplingFormTop;
            }
            // Restores the save-samples checkbox. Since Click is not raised, the main form is not
            // told of this value here.
            setSaveSamplesCheckBoxCheckedState(Properties.Settings.Default.settings_saveSamples);
        }

        /// <summary>
        /// Applies the same size and position rules as getSettings to the current window before
        /// storing them, so an off-screen or undersized window is saved as the fallback values. All
        /// exceptions are caught and ignored, so a failure while storing settings does not stop the
        /// form from closing.
        /// </summary>
        private void saveSettings()
        {
            try
            {
                // A window at or above the virtual screen size in either direction is stored as
                // MinimumSize rather than its real size.
                if ((this.Width >= this.MinimumSize.Width) &&
                    (this.Height >= this.MinimumSize.Height) &&
                    (this.Width < SystemInformation.VirtualScreen.Width) &&
                    (this.Height < SystemInformation.VirtualScreen.Height))
                {
                    Properties.Settings.Default.settings_samplingFormWidth = this.Width;
                    Properties.Settings.Default.settings_samplingFormHeight = this.Height;
                }
                else
                {
                    Properties.Settings.Default.settings_samplingFormWidth = this.MinimumSize.Width;
                    Properties.Settings.Default.settings_samplingFormHeight = this.MinimumSize.Height;
                }
                // A window dragged fully off the left edge, or with any negative Top, is stored at
                // 0,0 and reopens there.
                if ((this.Left + this.Width < 0) || 
                    (this.Top < 0) ||
                    (this.Left >= SystemInformation.VirtualScreen.Width) || 
                    (this.Top >= SystemInformation.VirtualScreen.Height))
                {
                    Properties.Settings.Default.settings_samplingFormLeft = 0;
                    Properties.Settings.Default.settings_samplingFormTop = 0;
                }
                else
                {
                    Properties.Settings.Default.settings_samplingFormLeft = this.Left;
                    Properties.Settings.Default.settings_samplingFormTop = this.Top;
                }
                // Persists the checkbox state that getSettings restores when the window is next
                // created.
                Properties.Settings.Default.settings_saveSamples = getSaveSamplesCheckBoxCheckedState();
                // Writes the changed settings to the user's settings store. Without this call the
                // values above would last only for the current run.
                Properties.Settings.Default.Save();
            }
            catch { }
        }

        /// <summary>
        /// Used to sync the checkbox from outside. Setting Checked from code does not fire
        /// dataSmoothingCheckBox_Click, so the main form is not called back.
        /// </summary>
        public void setEnableSmoothing(bool state)
        {
            setDataSmoothingCheckBoxCheckedState(state);
        }

        /// <summary>
        /// Same pattern as setEnableSmoothing, for the sound checkbox.
        /// </summary>
        public void setEnableSound(bool state)
        {
            setEnableSoundCheckBoxCheckedState(state);
        }

        /// <summary>
        /// Same as setSaveSamplesCheckBox, giving a second public name for the same effect.
        /// </summary>
        public void setEnableSaveSamples(bool state)
        {
            setSaveSamplesCheckBoxCheckedState(state);
        }
        
        /// <summary>
        /// Renders one sample. It first picks unit suffixes from the main form's selection indices.
        /// Raw, variance and difference boxes are filled only when raw data is enabled, then the
        /// real values and averages are filled, then the run-time label. A NaN field means no value
        /// and shows str_None. Each write goes through a marshaling setter, so the method may be
        /// called from a non-UI thread.
        /// </summary>
        public void displayDataSample(sample dataSample)
        {
            #region set up units

            // Indices 0 to 9 map to the ten pressure unit strings. For example, index 3 gives
            // str_kPaG. Any other index leaves an empty suffix, so the number is followed by a
            // lone space.
            string pressureUnitsText = "";
            switch (mainFormInstance.PressureUnitsSelectionIndex)
            {
                case 0: { pressureUnitsText = languageResource.str_psiA; break; };
                case 1: { pressureUnitsText = languageResource.str_psiG; break; };
                case 2: { pressureUnitsText = languageResource.str_kPaA; break; };
                case 3: { pressureUnitsText = languageResource.str_kPaG; break; };
                case 4: { pressureUnitsText = languageResource.str_BarA; break; };
                case 5: { pressureUnitsText = languageResource.str_BarG; break; };
                case 6: { pressureUnitsText = languageResource.str_MPaA; break; };
                case 7: { pressureUnitsText = languageResource.str_MPaG; break; };
                case 8: { pressureUnitsText = languageResource.str_kgcm2A; break; };
                case 9: { pressureUnitsText = languageResource.str_kgcm2G; break; };
                default: { pressureUnitsText = ""; break; };
            }
            // Indices 0 to 2 select Celsius, Fahrenheit or Kelvin. With no default case, any other
            // index leaves the empty string set just above.
            string temperatureUnitsText = "";
            switch (mainFormInstance.TemperatureUnitsSelectionIndex)
            {
                case 0: { temperatureUnitsText = languageResource.str_CelsiusAbbr; break; };
                case 1: { temperatureUnitsText = languageResource.str_FahrenheitAbbr; break; };
                case 2: { temperatureUnitsText = languageResource.str_KelvinAbbr; break; };
            }
            #endregion

            #region set output box spice string depending on what data is available

            // Raw data is shown only at user levels with EnableRawData. Otherwise the raw,
            // variance and difference boxes are blanked in the else branch.
            if (mainFormInstance.EnableRawData == true)
            {
                // A duplicate raw reading is marked in Maroon and red with a localized suffix. For
                // example, raw 8123 becomes "8123 (" + str_Duplicate + ")".
                if (dataSample.duplicateRawPressureSample == true)
                {
                    setPressureRawTextBoxBackColor(Color.Maroon);
                    setPressureRawTextBoxForeColor(Color.Red);
                    setPressureRawTextBoxText(Convert.ToString(dataSample.rawPressure) + " (" + languageResource.str_Duplicate + ")");
                }
                else
                {
                    // A non-duplicate sample restores both colors, so a Maroon marker never
                    // outlasts the sample that caused it.
                    setPressureRawTextBoxBackColor(Color.Black);
                    setPressureRawTextBoxForeColor(mainFormInstance.TextBoxInputColor);
                    setPressureRawTextBoxText(Convert.ToString(dataSample.rawPressure));
                }

                if (dataSample.duplicateRawTemperatureSample == true)
                {
                    setTemperatureRawTextBoxBackColor(Color.Maroon);
                    setTemperatureRawTextBoxForeColor(Color.Red);
                    setTemperatureRawTextBoxText(Convert.ToString(dataSample.rawTemperature) + " (" + languageResource.str_Duplicate + ")");
                }
                else
                {
                    setTemperatureRawTextBoxBackColor(Color.Black);
                    setTemperatureRawTextBoxForeColor(mainFormInstance.TextBoxInputColor);
                    setTemperatureRawTextBoxText(Convert.ToString(dataSample.rawTemperature));
                }  

                // Difference and variance are rounded to whole numbers by F0. For example, 12.6
                // shows as "13". NaN shows str_None.
                if (double.IsNaN(dataSample.pressureDifference))
                    setPressureDifferenceTextBoxText(languageResource.str_None);
                else
                    setPressureDifferenceTextBoxText(String.Format("{0:F0}", dataSample.pressureDifference));

                if (double.IsNaN(dataSample.temperatureDifference))
                    setTemperatureDifferenceTextBoxText(languageResource.str_None);
                else
                    setTemperatureDifferenceTextBoxText(String.Format("{0:F0}", dataSample.temperatureDifference));

                if (double.IsNaN(dataSample.pressureVariance))
                    setPressureVarianceTextBoxText(languageResource.str_None);
                else
                    setPressureVarianceTextBoxText(String.Format("{0:F0}", dataSample.pressureVariance));

                if (double.IsNaN(dataSample.temperatureVariance))
                    setTemperatureVarianceTextBoxText(languageResource.str_None);
                else
                    setTemperatureVarianceTextBoxText(String.Format("{0:F0}", dataSample.temperatureVariance));
            }
            else
            {
                // Only the back color is reset in this branch. The raw boxes' fore color keeps
                // whatever the last raw sample set.
                setPressureRawTextBoxBackColor(Color.Black);
                setTemperatureRawTextBoxBackColor(Color.Black);
                setPressureRawTextBoxText("");
                setTemperatureRawTextBoxText("");
                setPressureDifferenceTextBoxText("");
                setTemperatureDifferenceTextBoxText("");
                setPressureVarianceTextBoxText("");
                setTemperatureVarianceTextBoxText("");
            }

            // NaN real pressure shows str_None, not a number and unit.
            if (double.IsNaN(dataSample.realPressure))
            {
                setPressureRealTextBoxText(languageResource.str_None);
            }
            else
            {
                // For a non-super user with the indicator not disabled, a value under
                // LowPressureLimit is replaced by str_LowPressure. The comparison uses the sample
                // value as it is, with no unit conversion here. For example, a limit of 15 with
                // 12.3 shows the low-pressure text, while a super user sees "12.30 psiA" at two
                // decimal places.
                if ((mainFormInstance.SuperUser == false) && (mainFormInstance.Disable_LowPressureIndicator == false) && (dataSample.realPressure < mainFormInstance.LowPressureLimit))
                {
                    setPressureRealTextBoxText(languageResource.str_LowPressure);
                }
                else
                {
                    // The format string is built at run time from DecimalPlaces. A value of 3
                    // gives "{0:F3}", so 101.32499 with index 2 becomes "101.325 kPaA".
                    setPressureRealTextBoxText(String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", dataSample.realPressure) + " " + pressureUnitsText);
                }
            }
            if (double.IsNaN(dataSample.realTemperature))
            {
                setTemperatureRealTextBoxText(languageResource.str_None);
            }
            else
            {
                // Temperature has no low-limit check and always shows the formatted value with its
                // unit.
                setTemperatureRealTextBoxText(String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", dataSample.realTemperature) + " " + temperatureUnitsText);
            }

            // The pressure average follows the same NaN and low-pressure rules as the live real
            // pressure.
            if (double.IsNaN(dataSample.pressureRealAverage))
            {
                setPressureRealAverageTextBoxText(languageResource.str_None);
            }
            else
            {
                // Same three conditions as for live pressure, tested against the average instead
                // of the current reading.
                if ((mainFormInstance.SuperUser == false) && (mainFormInstance.Disable_LowPressureIndicator == false) && (dataSample.pressureRealAverage < mainFormInstance.LowPressureLimit))
                {
                    setPressureRealAverageTextBoxText(languageResource.str_LowPressure);
                }
                else
                {
                    setPressureRealAverageTextBoxText(String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", dataSample.pressureRealAverage) + " " + pressureUnitsText);
                }
            } 
            if (double.IsNaN(dataSample.temperatureRealAverage))
            {
                setTemperatureRealAverageTextBoxText(languageResource.str_None);
            }
            else
            {
                // Temperature average uses the same DecimalPlaces formatting as the live
                // temperature.
                setTemperatureRealAverageTextBoxText(String.Format("{0:F" + mainFormInstance.DecimalPlaces + "}", dataSample.temperatureRealAverage) + " " + temperatureUnitsText);
            }

            // Reads the run-time flag from the main form's connected tool on every sample. When it
            // is set, the tool's own counter is shown. Otherwise the host elapsed time is
            // mirrored.
            if (mainFormInstance.connectedMemoryTool.DeviceSamplingRunTimeFlag == true)
            {
                // Picks singular only for exactly 1: 1 gives "1 Second", while 0 or 42 use
                // str_Seconds.
                if (dataSample.timeCountSample != 1)
                {
                    setToolElapsedTimeLblText(Convert.ToString(dataSample.timeCountSample) + " " + languageResource.str_Seconds);
                }
                else
                {
                    setToolElapsedTimeLblText(Convert.ToString(dataSample.timeCountSample) + " " + languageResource.str_Second);
                }
                // A repeated run-time value is marked with a Maroon background. The next
                // non-duplicate sample makes it transparent again.
                if (dataSample.duplicateDeviceRunTimeSample == true)
                {
                    setToolElapsedTimeLblColor(Color.Maroon);
                }
                else
                {
                    setToolElapsedTimeLblColor(Color.Transparent);
                }
            }
            else
            {
                // Copies the text that updateSamplingElapsedTime last wrote. The label's back
                // color is left unchanged in this branch.
                setToolElapsedTimeLblText(getElapsedTimeLblText());
            }
            #endregion
        }

        #region thread safe update form elements


        /// <summary>
        /// Shared marshaling pattern for all members in this region. InvokeRequired is true when
        /// the caller is not on the thread that created the control. Invoke then runs this same
        /// method on the UI thread with the same argument, blocks until it finishes, and the else
        /// branch does the assignment there.
        /// </summary>
        private void setDataSmoothingCheckBoxEnabledState(bool enabled)
        {
            if (this.dataSmoothingCheckBox.InvokeRequired)
                this.dataSmoothingCheckBox.Invoke(new Action<bool>(this.setDataSmoothingCheckBoxEnabledState), enabled);
            else
                this.dataSmoothingCheckBox.Enabled = enabled;
        }

        /// <summary>
        /// Getter form of the pattern. Invoke returns object, so the result of the Func is cast
        /// back to bool.
        /// </summary>
        private bool getStartSamplingButtonEnabledState()
        {
            if (this.startSamplingBtn.InvokeRequired)
                return (bool)this.startSamplingBtn.Invoke(new Func<bool>(this.getStartSamplingButtonEnabledState));
            else
                return this.startSamplingBtn.Enabled;
        }

        /// <summary>
        /// Changing Enabled and the background image together keeps the button's look consistent.
        /// The mouse-over handlers rely on this and only swap images while the button is enabled.
        /// </summary>
        private void setStartSamplingButtonEnabledState(bool enabled)
        {
            if (this.startSamplingBtn.InvokeRequired)
                this.startSamplingBtn.Invoke(new Action<bool>(this.setStartSamplingButtonEnabledState), enabled);
            else
            {
                this.startSamplingBtn.Enabled = enabled;
                if (enabled == true)
                    this.startSamplingBtn.BackgroundImage = mainFormInstance.ButtonImage;
                else
                    this.startSamplingBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
        }
        /// <summary>
        /// Toggled by disableControls and enableControls. The checked value is left unchanged.
        /// </summary>
        private void setSaveSamplesCheckBoxEnabledState(bool enabled)
        {
            if (this.saveSamplesCheckBox.InvokeRequired)
                this.saveSamplesCheckBox.Invoke(new Action<bool>(this.setSaveSamplesCheckBoxEnabledState), enabled);
            else
                this.saveSamplesCheckBox.Enabled = enabled;
        }

        /// <summary>
        /// Read by applyTheme and the mouse handlers to pick the stop button's image.
        /// </summary>
        private bool getStopSamplingButtonEnabledState()
        {
            if (this.stopSamplingBtn.InvokeRequired)
                return (bool)this.stopSamplingBtn.Invoke(new Func<bool>(this.getStopSamplingButtonEnabledState));
            else
                return this.stopSamplingBtn.Enabled;
        }

        /// <summary>
        /// Counterpart of setStartSamplingButtonEnabledState. The public
        /// setStopSamplingButtonEnabled wraps it.
        /// </summary>
        private void setStopSamplingButtonEnabledState(bool enabled)
        {
            if (this.stopSamplingBtn.InvokeRequired)
                this.stopSamplingBtn.Invoke(new Action<bool>(this.setStopSamplingButtonEnabledState), enabled);
            else
            {
                this.stopSamplingBtn.Enabled = enabled;
                if (enabled == true)
                    this.stopSamplingBtn.BackgroundImage = mainFormInstance.ButtonImage;
                else
                    this.stopSamplingBtn.BackgroundImage = mainFormInstance.ButtonImageDisabled;
            }
        }
              
        /// <summary>
        /// Used by displayDataSample to copy the host elapsed time into toolElapsedTimeLbl. Invoke
        /// returns object, so the result is cast to string.
        /// </summary>
        private string getElapsedTimeLblText()
        {
            if (this.elapsedTimeLbl.InvokeRequired)
                return (string)this.elapsedTimeLbl.Invoke(new Func<string>(this.getElapsedTimeLblText));
            else
                return this.elapsedTimeLbl.Text;
        }

        /// <summary>
        /// Sole writer of elapsedTimeLbl after initialize, called from updateSamplingElapsedTime.
        /// </summary>
        private void setElapsedTimeLblText(string text)
        {
            if (this.elapsedTimeLbl.InvokeRequired)
                this.elapsedTimeLbl.Invoke(new Action<string>(this.setElapsedTimeLblText), text);
            else
                this.elapsedTimeLbl.Text = text;    
        }

        /// <summary>
        /// Receives either the device seconds text or the mirrored host time from
        /// displayDataSample.
        /// </summary>
        private void setToolElapsedTimeLblText(string text)
        {
            if (this.toolElapsedTimeLbl.InvokeRequired)
                this.toolElapsedTimeLbl.Invoke(new Action<string>(this.setToolElapsedTimeLblText), text);
            else
                this.toolElapsedTimeLbl.Text = text;
        }

        /// <summary>
        /// Sets the background, not the text color: Maroon for a duplicate run-time sample,
        /// Transparent otherwise.
        /// </summary>
        private void setToolElapsedTimeLblColor(Color backColor)
        {
            if (this.toolElapsedTimeLbl.InvokeRequired)
                this.toolElapsedTimeLbl.Invoke(new Action<Color>(this.setToolElapsedTimeLblColor), backColor);
            else
                this.toolElapsedTimeLbl.BackColor = backColor;
        }

        /// <summary>
        /// The raw boxes have separate text, back color and fore color setters. displayDataSample
        /// calls all three per raw sample, each with its own marshaling call.
        /// </summary>
        private void setPressureRawTextBoxText(string text)
        {
            if (this.pressureRawTextBox.InvokeRequired)
                this.pressureRawTextBox.Invoke(new Action<string>(this.setPressureRawTextBoxText), text);
            else
                this.pressureRawTextBox.Text = text;
        }

        private void setPressureRawTextBoxBackColor(Color backColor)
        {
            if (this.pressureRawTextBox.InvokeRequired)
                this.pressureRawTextBox.Invoke(new Action<Color>(this.setPressureRawTextBoxBackColor), backColor);
            else
                this.pressureRawTextBox.BackColor = backColor;
        }

        private void setPressureRawTextBoxForeColor(Color foreColor)
        {
            if (this.pressureRawTextBox.InvokeRequired)
                this.pressureRawTextBox.Invoke(new Action<Color>(this.setPressureRawTextBoxForeColor), foreColor);
            else
                this.pressureRawTextBox.ForeColor = foreColor;
        }

        private void setTemperatureRawTextBoxText(string text)
        {
            if (this.temperatureRawTextBox.InvokeRequired)
                this.temperatureRawTextBox.Invoke(new Action<string>(this.setTemperatureRawTextBoxText), text);
            else
                this.temperatureRawTextBox.Text = text;
        }

        private void setTemperatureRawTextBoxBackColor(Color backColor)
        {
            if (this.temperatureRawTextBox.InvokeRequired)
                this.temperatureRawTextBox.Invoke(new Action<Color>(this.setTemperatureRawTextBoxBackColor), backColor);
            else
                this.temperatureRawTextBox.BackColor = backColor;
        }

        private void setTemperatureRawTextBoxForeColor(Color foreColor)
        {
            if (this.temperatureRawTextBox.InvokeRequired)
                this.temperatureRawTextBox.Invoke(new Action<Color>(this.setTemperatureRawTextBoxForeColor), foreColor);
            else
                this.temperatureRawTextBox.ForeColor = foreColor;
        }

        /// <summary>
        /// Receives either a formatted value with unit, str_None or str_LowPressure.
        /// </summary>
        private void setPressureRealTextBoxText(string text)
        {
            if (this.pressureRealTextBox.InvokeRequired)
                this.pressureRealTextBox.Invoke(new Action<string>(this.setPressureRealTextBoxText), text);
            else
                this.pressureRealTextBox.Text = text;
        }

        private void setTemperatureRealTextBoxText(string text)
        {
            if (this.temperatureRealTextBox.InvokeRequired)
                this.temperatureRealTextBox.Invoke(new Action<string>(this.setTemperatureRealTextBoxText), text);
            else
                this.temperatureRealTextBox.Text = text;
        }

        private void setPressureRealAverageTextBoxText(string text)
        {
            if (this.pressureRealAverageTextBox.InvokeRequired)
                this.pressureRealAverageTextBox.Invoke(new Action<string>(this.setPressureRealAverageTextBoxText), text);
            else
                this.pressureRealAverageTextBox.Text = text;
        }

        private void setTemperatureRealAverageTextBoxText(string text)
        {
            if (this.temperatureRealAverageTextBox.InvokeRequired)
                this.temperatureRealAverageTextBox.Invoke(new Action<string>(this.setTemperatureRealAverageTextBoxText), text);
            else
                this.temperatureRealAverageTextBox.Text = text;
        }

        /// <summary>
        /// The variance and difference setters receive F0-formatted numbers, str_None, or an empty
        /// string when raw data is off.
        /// </summary>
        private void setPressureVarianceTextBoxText(string text)
        {
            if (this.pressureVarianceTextBox.InvokeRequired)
                this.pressureVarianceTextBox.Invoke(new Action<string>(this.setPressureVarianceTextBoxText), text);
            else
                this.pressureVarianceTextBox.Text = text;
        }

        private void setTemperatureVarianceTextBoxText(string text)
        {
            if (this.temperatureVarianceTextBox.InvokeRequired)
                this.temperatureVarianceTextBox.Invoke(new Action<string>(this.setTemperatureVarianceTextBoxText), text);
            else
                this.temperatureVarianceTextBox.Text = text;
        }

        private void setPressureDifferenceTextBoxText(string text)
        {
            if (this.pressureDifferenceTextBox.InvokeRequired)
                this.pressureDifferenceTextBox.Invoke(new Action<string>(this.setPressureDifferenceTextBoxText), text);
            else
                this.pressureDifferenceTextBox.Text = text;
        }

        private void setTemperatureDifferenceTextBoxText(string text)
        {
            if (this.temperatureDifferenceTextBox.InvokeRequired)
                this.temperatureDifferenceTextBox.Invoke(new Action<string>(this.setTemperatureDifferenceTextBoxText), text);
            else
                this.temperatureDifferenceTextBox.Text = text;
        }

        /// <summary>
        /// Label and box Enabled and Visible setters below are called in groups by
        /// setUserLevelControls. Each hops to the UI thread separately when invoked off it.
        /// </summary>
        private void setRawPressureLabelEnabledState(bool enabled)
        {
            if (this.rawPressureLbl.InvokeRequired)
                this.rawPressureLbl.Invoke(new Action<bool>(this.setRawPressureLabelEnabledState), enabled);
            else
                this.rawPressureLbl.Enabled = enabled;
        }
        private void setRawPressureLabelVisibleState(bool visible)
        {
            if (this.rawPressureLbl.InvokeRequired)
                this.rawPressureLbl.Invoke(new Action<bool>(this.setRawPressureLabelVisibleState), visible);
            else
                this.rawPressureLbl.Visible = visible;
        }

        private void setRawTemperatureLabelEnabledState(bool enabled)
        {
            if (this.rawTemperatureLbl.InvokeRequired)
                this.rawTemperatureLbl.Invoke(new Action<bool>(this.setRawTemperatureLabelEnabledState), enabled);
            else
                this.rawTemperatureLbl.Enabled = enabled;
        }
        private void setRawTemperatureLabelVisibleState(bool visible)
        {
            if (this.rawTemperatureLbl.InvokeRequired)
                this.rawTemperatureLbl.Invoke(new Action<bool>(this.setRawTemperatureLabelVisibleState), visible);
            else
                this.rawTemperatureLbl.Visible = visible;
        }
        private void setPressureRawTextBoxEnabledState(bool enabled)
        {
            if (this.pressureRawTextBox.InvokeRequired)
                this.pressureRawTextBox.Invoke(new Action<bool>(this.setPressureRawTextBoxEnabledState), enabled);
            else
                this.pressureRawTextBox.Enabled = enabled;
        }

        private void setPressureRawTextBoxVisibleState(bool visible)
        {
            if (this.pressureRawTextBox.InvokeRequired)
                this.pressureRawTextBox.Invoke(new Action<bool>(this.setPressureRawTextBoxVisibleState), visible);
            else
                this.pressureRawTextBox.Visible = visible;
        }
        private void setTemperatureRawTextBoxEnabledState(bool enabled)
        {
            if (this.temperatureRawTextBox.InvokeRequired)
                this.temperatureRawTextBox.Invoke(new Action<bool>(this.setTemperatureRawTextBoxEnabledState), enabled);
            else
                this.temperatureRawTextBox.Enabled = enabled;
        }

        private void setTemperatureRawTextBoxVisibleState(bool visible)
        {
            if (this.temperatureRawTextBox.InvokeRequired)
                this.temperatureRawTextBox.Invoke(new Action<bool>(this.setTemperatureRawTextBoxVisibleState), visible);
            else
                this.temperatureRawTextBox.Visible = visible;
        }

        private void setPressureVarianceLabelEnabledState(bool enabled)
        {
            if (this.pressureVarianceLbl.InvokeRequired)
                this.pressureVarianceLbl.Invoke(new Action<bool>(this.setPressureVarianceLabelEnabledState), enabled);
            else
                this.pressureVarianceLbl.Enabled = enabled;
        }
        private void setPressureVarianceLabelVisibleState(bool visible)
        {
            if (this.pressureVarianceLbl.InvokeRequired)
                this.pressureVarianceLbl.Invoke(new Action<bool>(this.setPressureVarianceLabelVisibleState), visible);
            else
                this.pressureVarianceLbl.Visible = visible;
        }

        private void setTemperatureVarianceLabelEnabledState(bool enabled)
        {
            if (this.temperatureVarianceLbl.InvokeRequired)
                this.temperatureVarianceLbl.Invoke(new Action<bool>(this.setTemperatureVarianceLabelEnabledState), enabled);
            else
                this.temperatureVarianceLbl.Enabled = enabled;
        }
        private void setTemperatureVarianceLabelVisibleState(bool visible)
        {
            if (this.temperatureVarianceLbl.InvokeRequired)
                this.temperatureVarianceLbl.Invoke(new Action<bool>(this.setTemperatureVarianceLabelVisibleState), visible);
            else
                this.temperatureVarianceLbl.Visible = visible;
        }

        private void setPressureVarianceTextBoxEnabledState(bool enabled)
        {
            if (this.pressureVarianceTextBox.InvokeRequired)
                this.pressureVarianceTextBox.Invoke(new Action<bool>(this.setPressureVarianceTextBoxEnabledState), enabled);
            else
                this.pressureVarianceTextBox.Enabled = enabled;
        }

        private void setPressureVarianceTextBoxVisibleState(bool visible)
        {
            if (this.pressureVarianceTextBox.InvokeRequired)
                this.pressureVarianceTextBox.Invoke(new Action<bool>(this.setPressureVarianceTextBoxVisibleState), visible);
            else
                this.pressureVarianceTextBox.Visible = visible;
        }

        private void setTemperatureVarianceTextBoxEnabledState(bool enabled)
        {
            if (this.temperatureVarianceTextBox.InvokeRequired)
                this.temperatureVarianceTextBox.Invoke(new Action<bool>(this.setTemperatureVarianceTextBoxEnabledState), enabled);
            else
                this.temperatureVarianceTextBox.Enabled = enabled;
        }

        private void setTemperatureVarianceTextBoxVisibleState(bool visible)
        {
            if (this.temperatureVarianceTextBox.InvokeRequired)
                this.temperatureVarianceTextBox.Invoke(new Action<bool>(this.setTemperatureVarianceTextBoxVisibleState), visible);
            else
                this.temperatureVarianceTextBox.Visible = visible;
        }

        private void setPressureDifferenceLabelEnabledState(bool enabled)
        {
            if (this.pressureDifferenceLbl.InvokeRequired)
                this.pressureDifferenceLbl.Invoke(new Action<bool>(this.setPressureDifferenceLabelEnabledState), enabled);
            else
                this.pressureDifferenceLbl.Enabled = enabled;
        }
        private void setPressureDifferenceLabelVisibleState(bool visible)
        {
            if (this.pressureDifferenceLbl.InvokeRequired)
                this.pressureDifferenceLbl.Invoke(new Action<bool>(this.setPressureDifferenceLabelVisibleState), visible);
            else
                this.pressureDifferenceLbl.Visible = visible;
        }

        private void setTemperatureDifferenceLabelEnabledState(bool enabled)
        {
            if (this.temperatureDifferenceLbl.InvokeRequired)
                this.temperatureDifferenceLbl.Invoke(new Action<bool>(this.setTemperatureDifferenceLabelEnabledState), enabled);
            else
                this.temperatureDifferenceLbl.Enabled = enabled;
        }
        private void setTemperatureDifferenceLabelVisibleState(bool visible)
        {
            if (this.temperatureDifferenceLbl.InvokeRequired)
                this.temperatureDifferenceLbl.Invoke(new Action<bool>(this.setTemperatureDifferenceLabelVisibleState), visible);
            else
                this.temperatureDifferenceLbl.Visible = visible;
        }

        private void setPressureDifferenceTextBoxEnabledState(bool enabled)
        {
            if (this.pressureDifferenceTextBox.InvokeRequired)
                this.pressureDifferenceTextBox.Invoke(new Action<bool>(this.setPressureDifferenceTextBoxEnabledState), enabled);
            else
                this.pressureDifferenceTextBox.Enabled = enabled;
        }

        private void setPressureDifferenceTextBoxVisibleState(bool visible)
        {
            if (this.pressureDifferenceTextBox.InvokeRequired)
                this.pressureDifferenceTextBox.Invoke(new Action<bool>(this.setPressureDifferenceTextBoxVisibleState), visible);
            else
                this.pressureDifferenceTextBox.Visible = visible;
        }

        private void setTemperatureDifferenceTextBoxEnabledState(bool enabled)
        {
            if (this.temperatureDifferenceTextBox.InvokeRequired)
                this.temperatureDifferenceTextBox.Invoke(new Action<bool>(this.setTemperatureDifferenceTextBoxEnabledState), enabled);
            else
                this.temperatureDifferenceTextBox.Enabled = enabled;
        }

        private void setTemperatureDifferenceTextBoxVisibleState(bool visible)
        {
            if (this.temperatureDifferenceTextBox.InvokeRequired)
                this.temperatureDifferenceTextBox.Invoke(new Action<bool>(this.setTemperatureDifferenceTextBoxVisibleState), visible);
            else
                this.temperatureDifferenceTextBox.Visible = visible;
        }



        /// <summary>
        /// Read by dataSmoothingCheckBox_Click. With AutoCheck, Checked is already toggled by the
        /// time Click is raised, so this returns the new state.
        /// </summary>
        private bool getDataSmoothingCheckBoxCheckedState()
        {
            if (this.dataSmoothingCheckBox.InvokeRequired)
                return (bool)this.dataSmoothingCheckBox.Invoke(new Func<bool>(this.getDataSmoothingCheckBoxCheckedState));
            else
                return this.dataSmoothingCheckBox.Checked;
        }

        private void setDataSmoothingCheckBoxCheckedState(bool isChecked)
        {
            if (this.dataSmoothingCheckBox.InvokeRequired)
                this.dataSmoothingCheckBox.Invoke(new Action<bool>(this.setDataSmoothingCheckBoxCheckedState), isChecked);
            else
                this.dataSmoothingCheckBox.Checked = isChecked;
        }

        /// <summary>
        /// Read by enableSoundCheckBox_Click to forward the new checked state.
        /// </summary>
        private bool getEnableSoundCheckBoxCheckedState()
        {
            if (this.enableSoundCheckBox.InvokeRequired)
                return (bool)this.enableSoundCheckBox.Invoke(new Func<bool>(this.getEnableSoundCheckBoxCheckedState));
            else
                return this.enableSoundCheckBox.Checked;
        }

        private void setEnableSoundCheckBoxCheckedState(bool isChecked)
        {
            if (this.enableSoundCheckBox.InvokeRequired)
                this.enableSoundCheckBox.Invoke(new Action<bool>(this.setEnableSoundCheckBoxCheckedState), isChecked);
            else
                this.enableSoundCheckBox.Checked = isChecked;
        }

        /// <summary>
        /// Read both by saveSamplesCheckBox_Click and by saveSettings when persisting.
        /// </summary>
        private bool getSaveSamplesCheckBoxCheckedState()
        {
            if (this.saveSamplesCheckBox.InvokeRequired)
                return (bool)this.saveSamplesCheckBox.Invoke(new Func<bool>(this.getSaveSamplesCheckBoxCheckedState));
            else
                return this.saveSamplesCheckBox.Checked;
        }

        /// <summary>
        /// Target of getSettings, setSaveSamplesCheckBox and setEnableSaveSamples. None of them
        /// raise the Click handler.
        /// </summary>
        private void setSaveSamplesCheckBoxCheckedState(bool isChecked)
        {
            if (this.saveSamplesCheckBox.InvokeRequired)
                this.saveSamplesCheckBox.Invoke(new Action<bool>(this.setSaveSamplesCheckBoxCheckedState), isChecked);
            else
                this.saveSamplesCheckBox.Checked = isChecked;
        }

        #endregion

        /// <summary>
        /// Formats the host sampling time. TimeSpan.Minutes and Seconds are the 0 to 59 components,
        /// so hours are not shown: 1:02:05 displays as "2 Minutes 5 Seconds".
        /// </summary>
        public void updateSamplingElapsedTime(TimeSpan elapsedTime)
        {
            #region update time string

            string minutesString = "";
            string secondsString = "";
            // Singular only for exactly 1. For example, 1:01 gives "1 Minute 1 Second", while 0:00
            // gives "0 Minutes 0 Seconds".
            if (elapsedTime.Minutes != 1) minutesString = Convert.ToString(elapsedTime.Minutes) + " " + languageResource.str_Minutes + " "; 
            else minutesString = Convert.ToString(elapsedTime.Minutes) + " " + languageResource.str_Minute + " ";
            if (elapsedTime.Seconds != 1) secondsString = Convert.ToString(elapsedTime.Seconds) + " " + languageResource.str_Seconds; 
            else secondsString = Convert.ToString(elapsedTime.Seconds) + " " + languageResource.str_Second;

            // The minutes part already ends with a space, so the two parts join without adding
            // one.
            setElapsedTimeLblText(minutesString + secondsString);
            #endregion
        }

        #endregion

        #region button click actions

        /// <summary>
        /// Settings are saved first, while the window's bounds and checkbox are still readable, and
        /// then the main form is notified.
        /// </summary>
        private void samplingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveSettings();
            mainFormInstance.closeSamplingForm();
        }

        /// <summary>
        /// Only forwards the request. Button enabled states change only through this form's public
        /// methods, not in these handlers.
        /// </summary>
        private void startSamplingBtn_Click(object sender, EventArgs e)
        {
            mainFormInstance.startDataSampling();
        }

        /// <summary>
        /// Same delegation as start. The stop button is enabled only through
        /// setStopSamplingButtonEnabled.
        /// </summary>
        private void stopSamplingBtn_Click(object sender, EventArgs e)
        {
            mainFormInstance.stopDataSampling();
        }



        /// <summary>
        /// Forwards the new checked state, already toggled by the time Click runs.
        /// </summary>
        private void saveSamplesCheckBox_Click(object sender, EventArgs e)
        {
            mainFormInstance.setEnableSaveSamples(getSaveSamplesCheckBoxCheckedState());
        }


        /// <summary>
        /// Forwards only when main data smoothing is allowed. Otherwise the click changes only this
        /// checkbox and the main form is not told.
        /// </summary>
        private void dataSmoothingCheckBox_Click(object sender, EventArgs e)
        {
            if (mainFormInstance.EnableMainDataSmoothing == true)
            {
                mainFormInstance.setEnableSmoothing(getDataSmoothingCheckBoxCheckedState());
            }
        }

        /// <summary>
        /// Sound preference is forwarded unconditionally. No method in this class disables this
        /// checkbox.
        /// </summary>
        private void enableSoundCheckBox_Click(object sender, EventArgs e)
        {
            mainFormInstance.setEnableSamplingSound(getEnableSoundCheckBoxCheckedState());
        }
        #endregion


        /// <summary>
        /// The hover image is applied only while the button is enabled, so a disabled button keeps
        /// its disabled image.
        /// </summary>
        private void startSamplingBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getStartSamplingButtonEnabledState() == true)
                startSamplingBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
        }

        /// <summary>
        /// Leaving restores the normal image, again only when enabled.
        /// </summary>
        private void startSamplingBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getStartSamplingButtonEnabledState() == true)
                startSamplingBtn.BackgroundImage = mainFormInstance.ButtonImage;
        }

        /// <summary>
        /// Same hover handling for the stop button.
        /// </summary>
        private void stopSamplingBtn_MouseEnter(object sender, EventArgs e)
        {
            if (getStopSamplingButtonEnabledState() == true)
                stopSamplingBtn.BackgroundImage = mainFormInstance.ButtonImageMouseOver;
        }

        private void stopSamplingBtn_MouseLeave(object sender, EventArgs e)
        {
            if (getStopSamplingButtonEnabledState() == true)
                stopSamplingBtn.BackgroundImage = mainFormInstance.ButtonImage;
        }



        /// <summary>
        /// Releases the designer container if one exists, then lets the base Form dispose the
        /// controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. timePanel holds the four time labels, and two side-by-side group
        /// boxes hold matching pressure and temperature controls at the same coordinates. The stop
        /// button starts disabled, the checkboxes report through Click rather than CheckedChanged,
        /// MinimumSize is 455 by 415 for getSettings, and StartPosition is Manual so the restored
        /// Left and Top apply. The placeholder captions are replaced by applyLanguageText and
        /// initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.timePanel = new System.Windows.Forms.Panel();
            this.deviceTimeElaspsedLbl = new System.Windows.Forms.Label();
            this.elapsedTimeLbl = new System.Windows.Forms.Label();
            this.timeElaspsedLbl = new System.Windows.Forms.Label();
            this.toolElapsedTimeLbl = new System.Windows.Forms.Label();
            this.temperatureRealTextBox = new System.Windows.Forms.TextBox();
            this.pressureRealTextBox = new System.Windows.Forms.TextBox();
            this.temperatureRawTextBox = new System.Windows.Forms.TextBox();
            this.pressureRawTextBox = new System.Windows.Forms.TextBox();
            this.realTemperatureLbl = new System.Windows.Forms.Label();
            this.realPressureLbl = new System.Windows.Forms.Label();
            this.rawTemperatureLbl = new System.Windows.Forms.Label();
            this.rawPressureLbl = new System.Windows.Forms.Label();
            this.temperatureRealAverageTextBox = new System.Windows.Forms.TextBox();
            this.pressureRealAverageTextBox = new System.Windows.Forms.TextBox();
            this.temperatureRealAverageLbl = new System.Windows.Forms.Label();
            this.pressureRealAverageLbl = new System.Windows.Forms.Label();
            this.temperatureDifferenceTextBox = new System.Windows.Forms.TextBox();
            this.pressureVarianceLbl = new System.Windows.Forms.Label();
            this.temperatureDifferenceLbl = new System.Windows.Forms.Label();
            this.pressureDifferenceLbl = new System.Windows.Forms.Label();
            this.temperatureVarianceTextBox = new System.Windows.Forms.TextBox();
            this.pressureVarianceTextBox = new System.Windows.Forms.TextBox();
            this.temperatureVarianceLbl = new System.Windows.Forms.Label();
            this.pressureDifferenceTextBox = new System.Windows.Forms.TextBox();
            this.stopSamplingBtn = new System.Windows.Forms.Button();
            this.startSamplingBtn = new System.Windows.Forms.Button();
            this.pressureGroupBox = new System.Windows.Forms.GroupBox();
            this.temperatureGroupBox = new System.Windows.Forms.GroupBox();
            this.saveSamplesCheckBox = new System.Windows.Forms.CheckBox();
            this.dataSmoothingCheckBox = new System.Windows.Forms.CheckBox();
            this.enableSoundCheckBox = new System.Windows.Forms.CheckBox();
            this.timePanel.SuspendLayout();
            this.pressureGroupBox.SuspendLayout();
            this.temperatureGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // timePanel
            // 
            this.timePanel.BackColor = System.Drawing.Color.Black;
            this.timePanel.BackgroundImage = generalResource.blackGradient;
            this.timePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.timePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.timePanel.Controls.Add(this.deviceTimeElaspsedLbl);
            this.timePanel.Controls.Add(this.elapsedTimeLbl);
            this.timePanel.Controls.Add(this.timeElaspsedLbl);
            this.timePanel.Controls.Add(this.toolElapsedTimeLbl);
            this.timePanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timePanel.Location = new System.Drawing.Point(12, 12);
            this.timePanel.Name = "timePanel";
            this.timePanel.Size = new System.Drawing.Size(416, 52);
            this.timePanel.TabIndex = 93;
            // 
            // deviceTimeElaspsedLbl
            // 
            this.deviceTimeElaspsedLbl.AutoSize = true;
            this.deviceTimeElaspsedLbl.BackColor = System.Drawing.Color.Transparent;
            this.deviceTimeElaspsedLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.deviceTimeElaspsedLbl.ForeColor = System.Drawing.Color.Olive;
            this.deviceTimeElaspsedLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deviceTimeElaspsedLbl.Location = new System.Drawing.Point(219, 10);
            this.deviceTimeElaspsedLbl.Name = "deviceTimeElaspsedLbl";
            this.deviceTimeElaspsedLbl.Size = new System.Drawing.Size(109, 13);
            this.deviceTimeElaspsedLbl.TabIndex = 88;
            this.deviceTimeElaspsedLbl.Text = "Device Run Time:";
            // 
            // elapsedTimeLbl
            // 
            this.elapsedTimeLbl.AutoSize = true;
            this.elapsedTimeLbl.BackColor = System.Drawing.Color.Transparent;
            this.elapsedTimeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.elapsedTimeLbl.ForeColor = System.Drawing.Color.Yellow;
            this.elapsedTimeLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.elapsedTimeLbl.Location = new System.Drawing.Point(9, 23);
            this.elapsedTimeLbl.Name = "elapsedTimeLbl";
            this.elapsedTimeLbl.Size = new System.Drawing.Size(140, 13);
            this.elapsedTimeLbl.TabIndex = 84;
            this.elapsedTimeLbl.Text = "59 Minutes 59 Seconds";
            // 
            // timeElaspsedLbl
            // 
            this.timeElaspsedLbl.AutoSize = true;
            this.timeElaspsedLbl.BackColor = System.Drawing.Color.Transparent;
            this.timeElaspsedLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.timeElaspsedLbl.ForeColor = System.Drawing.Color.Olive;
            this.timeElaspsedLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.timeElaspsedLbl.Location = new System.Drawing.Point(9, 9);
            this.timeElaspsedLbl.Name = "timeElaspsedLbl";
            this.timeElaspsedLbl.Size = new System.Drawing.Size(87, 13);
            this.timeElaspsedLbl.TabIndex = 85;
            this.timeElaspsedLbl.Text = "Elapsed Time:";
            // 
            // toolElapsedTimeLbl
            // 
            this.toolElapsedTimeLbl.AutoSize = true;
            this.toolElapsedTimeLbl.BackColor = System.Drawing.Color.Transparent;
            this.toolElapsedTimeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolElapsedTimeLbl.ForeColor = System.Drawing.Color.Yellow;
            this.toolElapsedTimeLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.toolElapsedTimeLbl.Location = new System.Drawing.Point(219, 23);
            this.toolElapsedTimeLbl.Name = "toolElapsedTimeLbl";
            this.toolElapsedTimeLbl.Size = new System.Drawing.Size(140, 13);
            this.toolElapsedTimeLbl.TabIndex = 86;
            this.toolElapsedTimeLbl.Text = "59 Minutes 59 Seconds";
            // 
            // temperatureRealTextBox
            // 
            this.temperatureRealTextBox.BackColor = System.Drawing.Color.Black;
            this.temperatureRealTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.temperatureRealTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureRealTextBox.ForeColor = System.Drawing.Color.Lime;
            this.temperatureRealTextBox.Location = new System.Drawing.Point(13, 34);
            this.temperatureRealTextBox.Name = "temperatureRealTextBox";
            this.temperatureRealTextBox.ReadOnly = true;
            this.temperatureRealTextBox.Size = new System.Drawing.Size(180, 21);
            this.temperatureRealTextBox.TabIndex = 0;
            this.temperatureRealTextBox.TabStop = false;
            this.temperatureRealTextBox.Text = "Temperature Real";
            // 
            // pressureRealTextBox
            // 
            this.pressureRealTextBox.BackColor = System.Drawing.Color.Black;
            this.pressureRealTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pressureRealTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureRealTextBox.ForeColor = System.Drawing.Color.Lime;
            this.pressureRealTextBox.Location = new System.Drawing.Point(13, 34);
            this.pressureRealTextBox.Name = "pressureRealTextBox";
            this.pressureRealTextBox.ReadOnly = true;
            this.pressureRealTextBox.Size = new System.Drawing.Size(180, 21);
            this.pressureRealTextBox.TabIndex = 0;
            this.pressureRealTextBox.TabStop = false;
            this.pressureRealTextBox.Text = "Pressure Real";
            // 
            // temperatureRawTextBox
            // 
            this.temperatureRawTextBox.BackColor = System.Drawing.Color.Black;
            this.temperatureRawTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.temperatureRawTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureRawTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.temperatureRawTextBox.Location = new System.Drawing.Point(13, 116);
            this.temperatureRawTextBox.Name = "temperatureRawTextBox";
            this.temperatureRawTextBox.ReadOnly = true;
            this.temperatureRawTextBox.Size = new System.Drawing.Size(180, 21);
            this.temperatureRawTextBox.TabIndex = 0;
            this.temperatureRawTextBox.TabStop = false;
            this.temperatureRawTextBox.Text = "Temperature Raw";
            // 
            // pressureRawTextBox
            // 
            this.pressureRawTextBox.BackColor = System.Drawing.Color.Black;
            this.pressureRawTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pressureRawTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureRawTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.pressureRawTextBox.Location = new System.Drawing.Point(13, 116);
            this.pressureRawTextBox.Name = "pressureRawTextBox";
            this.pressureRawTextBox.ReadOnly = true;
            this.pressureRawTextBox.Size = new System.Drawing.Size(180, 21);
            this.pressureRawTextBox.TabIndex = 0;
            this.pressureRawTextBox.TabStop = false;
            this.pressureRawTextBox.Text = "Pressure Raw";
            // 
            // realTemperatureLbl
            // 
            this.realTemperatureLbl.AutoSize = true;
            this.realTemperatureLbl.BackColor = System.Drawing.Color.Transparent;
            this.realTemperatureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.realTemperatureLbl.ForeColor = System.Drawing.Color.White;
            this.realTemperatureLbl.Location = new System.Drawing.Point(10, 16);
            this.realTemperatureLbl.Name = "realTemperatureLbl";
            this.realTemperatureLbl.Size = new System.Drawing.Size(81, 15);
            this.realTemperatureLbl.TabIndex = 15;
            this.realTemperatureLbl.Text = "Temperature:";
            // 
            // realPressureLbl
            // 
            this.realPressureLbl.AutoSize = true;
            this.realPressureLbl.BackColor = System.Drawing.Color.Transparent;
            this.realPressureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.realPressureLbl.ForeColor = System.Drawing.Color.White;
            this.realPressureLbl.Location = new System.Drawing.Point(10, 16);
            this.realPressureLbl.Name = "realPressureLbl";
            this.realPressureLbl.Size = new System.Drawing.Size(59, 15);
            this.realPressureLbl.TabIndex = 14;
            this.realPressureLbl.Text = "Pressure:";
            // 
            // rawTemperatureLbl
            // 
            this.rawTemperatureLbl.AutoSize = true;
            this.rawTemperatureLbl.BackColor = System.Drawing.Color.Transparent;
            this.rawTemperatureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rawTemperatureLbl.ForeColor = System.Drawing.Color.White;
            this.rawTemperatureLbl.Location = new System.Drawing.Point(10, 98);
            this.rawTemperatureLbl.Name = "rawTemperatureLbl";
            this.rawTemperatureLbl.Size = new System.Drawing.Size(76, 15);
            this.rawTemperatureLbl.TabIndex = 13;
            this.rawTemperatureLbl.Text = "Raw Counts:";
            // 
            // rawPressureLbl
            // 
            this.rawPressureLbl.AutoSize = true;
            this.rawPressureLbl.BackColor = System.Drawing.Color.Transparent;
            this.rawPressureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rawPressureLbl.ForeColor = System.Drawing.Color.White;
            this.rawPressureLbl.Location = new System.Drawing.Point(10, 98);
            this.rawPressureLbl.Name = "rawPressureLbl";
            this.rawPressureLbl.Size = new System.Drawing.Size(76, 15);
            this.rawPressureLbl.TabIndex = 12;
            this.rawPressureLbl.Text = "Raw Counts:";
            // 
            // temperatureRealAverageTextBox
            // 
            this.temperatureRealAverageTextBox.BackColor = System.Drawing.Color.Black;
            this.temperatureRealAverageTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.temperatureRealAverageTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureRealAverageTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.temperatureRealAverageTextBox.Location = new System.Drawing.Point(13, 76);
            this.temperatureRealAverageTextBox.Name = "temperatureRealAverageTextBox";
            this.temperatureRealAverageTextBox.ReadOnly = true;
            this.temperatureRealAverageTextBox.Size = new System.Drawing.Size(180, 21);
            this.temperatureRealAverageTextBox.TabIndex = 0;
            this.temperatureRealAverageTextBox.TabStop = false;
            this.temperatureRealAverageTextBox.Text = "Temperature Average";
            // 
            // pressureRealAverageTextBox
            // 
            this.pressureRealAverageTextBox.BackColor = System.Drawing.Color.Black;
            this.pressureRealAverageTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pressureRealAverageTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureRealAverageTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.pressureRealAverageTextBox.Location = new System.Drawing.Point(13, 76);
            this.pressureRealAverageTextBox.Name = "pressureRealAverageTextBox";
            this.pressureRealAverageTextBox.ReadOnly = true;
            this.pressureRealAverageTextBox.Size = new System.Drawing.Size(180, 21);
            this.pressureRealAverageTextBox.TabIndex = 0;
            this.pressureRealAverageTextBox.TabStop = false;
            this.pressureRealAverageTextBox.Text = "Pressure Average";
            // 
            // temperatureRealAverageLbl
            // 
            this.temperatureRealAverageLbl.AutoSize = true;
            this.temperatureRealAverageLbl.BackColor = System.Drawing.Color.Transparent;
            this.temperatureRealAverageLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureRealAverageLbl.ForeColor = System.Drawing.Color.White;
            this.temperatureRealAverageLbl.Location = new System.Drawing.Point(10, 58);
            this.temperatureRealAverageLbl.Name = "temperatureRealAverageLbl";
            this.temperatureRealAverageLbl.Size = new System.Drawing.Size(83, 15);
            this.temperatureRealAverageLbl.TabIndex = 40;
            this.temperatureRealAverageLbl.Text = "Real Average:";
            // 
            // pressureRealAverageLbl
            // 
            this.pressureRealAverageLbl.AutoSize = true;
            this.pressureRealAverageLbl.BackColor = System.Drawing.Color.Transparent;
            this.pressureRealAverageLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureRealAverageLbl.ForeColor = System.Drawing.Color.White;
            this.pressureRealAverageLbl.Location = new System.Drawing.Point(10, 58);
            this.pressureRealAverageLbl.Name = "pressureRealAverageLbl";
            this.pressureRealAverageLbl.Size = new System.Drawing.Size(83, 15);
            this.pressureRealAverageLbl.TabIndex = 39;
            this.pressureRealAverageLbl.Text = "Real Average:";
            // 
            // temperatureDifferenceTextBox
            // 
            this.temperatureDifferenceTextBox.BackColor = System.Drawing.Color.Black;
            this.temperatureDifferenceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.temperatureDifferenceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureDifferenceTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.temperatureDifferenceTextBox.Location = new System.Drawing.Point(13, 196);
            this.temperatureDifferenceTextBox.Name = "temperatureDifferenceTextBox";
            this.temperatureDifferenceTextBox.ReadOnly = true;
            this.temperatureDifferenceTextBox.Size = new System.Drawing.Size(180, 21);
            this.temperatureDifferenceTextBox.TabIndex = 0;
            this.temperatureDifferenceTextBox.TabStop = false;
            this.temperatureDifferenceTextBox.Text = "Temperature Difference";
            // 
            // pressureVarianceLbl
            // 
            this.pressureVarianceLbl.AutoSize = true;
            this.pressureVarianceLbl.BackColor = System.Drawing.Color.Transparent;
            this.pressureVarianceLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureVarianceLbl.ForeColor = System.Drawing.Color.White;
            this.pressureVarianceLbl.Location = new System.Drawing.Point(10, 138);
            this.pressureVarianceLbl.Name = "pressureVarianceLbl";
            this.pressureVarianceLbl.Size = new System.Drawing.Size(86, 15);
            this.pressureVarianceLbl.TabIndex = 31;
            this.pressureVarianceLbl.Text = "Raw Variance:";
            // 
            // temperatureDifferenceLbl
            // 
            this.temperatureDifferenceLbl.AutoSize = true;
            this.temperatureDifferenceLbl.BackColor = System.Drawing.Color.Transparent;
            this.temperatureDifferenceLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureDifferenceLbl.ForeColor = System.Drawing.Color.White;
            this.temperatureDifferenceLbl.Location = new System.Drawing.Point(10, 180);
            this.temperatureDifferenceLbl.Name = "temperatureDifferenceLbl";
            this.temperatureDifferenceLbl.Size = new System.Drawing.Size(94, 15);
            this.temperatureDifferenceLbl.TabIndex = 37;
            this.temperatureDifferenceLbl.Text = "Raw Difference:";
            // 
            // pressureDifferenceLbl
            // 
            this.pressureDifferenceLbl.AutoSize = true;
            this.pressureDifferenceLbl.BackColor = System.Drawing.Color.Transparent;
            this.pressureDifferenceLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureDifferenceLbl.ForeColor = System.Drawing.Color.White;
            this.pressureDifferenceLbl.Location = new System.Drawing.Point(10, 178);
            this.pressureDifferenceLbl.Name = "pressureDifferenceLbl";
            this.pressureDifferenceLbl.Size = new System.Drawing.Size(94, 15);
            this.pressureDifferenceLbl.TabIndex = 32;
            this.pressureDifferenceLbl.Text = "Raw Difference:";
            // 
            // temperatureVarianceTextBox
            // 
            this.temperatureVarianceTextBox.BackColor = System.Drawing.Color.Black;
            this.temperatureVarianceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.temperatureVarianceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureVarianceTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.temperatureVarianceTextBox.Location = new System.Drawing.Point(13, 156);
            this.temperatureVarianceTextBox.Name = "temperatureVarianceTextBox";
            this.temperatureVarianceTextBox.ReadOnly = true;
            this.temperatureVarianceTextBox.Size = new System.Drawing.Size(180, 21);
            this.temperatureVarianceTextBox.TabIndex = 0;
            this.temperatureVarianceTextBox.TabStop = false;
            this.temperatureVarianceTextBox.Text = "Temperature Variance";
            // 
            // pressureVarianceTextBox
            // 
            this.pressureVarianceTextBox.BackColor = System.Drawing.Color.Black;
            this.pressureVarianceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pressureVarianceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureVarianceTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.pressureVarianceTextBox.Location = new System.Drawing.Point(13, 156);
            this.pressureVarianceTextBox.Name = "pressureVarianceTextBox";
            this.pressureVarianceTextBox.ReadOnly = true;
            this.pressureVarianceTextBox.Size = new System.Drawing.Size(180, 21);
            this.pressureVarianceTextBox.TabIndex = 0;
            this.pressureVarianceTextBox.TabStop = false;
            this.pressureVarianceTextBox.Text = "Pressure Variance";
            // 
            // temperatureVarianceLbl
            // 
            this.temperatureVarianceLbl.AutoSize = true;
            this.temperatureVarianceLbl.BackColor = System.Drawing.Color.Transparent;
            this.temperatureVarianceLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureVarianceLbl.ForeColor = System.Drawing.Color.White;
            this.temperatureVarianceLbl.Location = new System.Drawing.Point(10, 138);
            this.temperatureVarianceLbl.Name = "temperatureVarianceLbl";
            this.temperatureVarianceLbl.Size = new System.Drawing.Size(86, 15);
            this.temperatureVarianceLbl.TabIndex = 35;
            this.temperatureVarianceLbl.Text = "Raw Variance:";
            // 
            // pressureDifferenceTextBox
            // 
            this.pressureDifferenceTextBox.BackColor = System.Drawing.Color.Black;
            this.pressureDifferenceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pressureDifferenceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureDifferenceTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.pressureDifferenceTextBox.Location = new System.Drawing.Point(13, 196);
            this.pressureDifferenceTextBox.Name = "pressureDifferenceTextBox";
            this.pressureDifferenceTextBox.ReadOnly = true;
            this.pressureDifferenceTextBox.Size = new System.Drawing.Size(180, 21);
            this.pressureDifferenceTextBox.TabIndex = 0;
            this.pressureDifferenceTextBox.TabStop = false;
            this.pressureDifferenceTextBox.Text = "Pressure Difference";
            // 
            // stopSamplingBtn
            // 
            this.stopSamplingBtn.BackColor = System.Drawing.Color.Transparent;
            this.stopSamplingBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.stopSamplingBtn.Enabled = false;
            this.stopSamplingBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.stopSamplingBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stopSamplingBtn.ForeColor = System.Drawing.Color.Black;
            this.stopSamplingBtn.Location = new System.Drawing.Point(108, 309);
            this.stopSamplingBtn.Name = "stopBtn";
            this.stopSamplingBtn.Size = new System.Drawing.Size(90, 27);
            this.stopSamplingBtn.TabIndex = 1;
            this.stopSamplingBtn.Text = "Stop";
            this.stopSamplingBtn.UseVisualStyleBackColor = false;
            this.stopSamplingBtn.Click += new System.EventHandler(this.stopSamplingBtn_Click);
            this.stopSamplingBtn.MouseEnter += stopSamplingBtn_MouseEnter;
            this.stopSamplingBtn.MouseLeave += stopSamplingBtn_MouseLeave;
            // 
            // startSamplingBtn
            // 
            this.startSamplingBtn.BackColor = System.Drawing.Color.Transparent;
            this.startSamplingBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.startSamplingBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.startSamplingBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startSamplingBtn.ForeColor = System.Drawing.Color.Black;
            this.startSamplingBtn.Location = new System.Drawing.Point(12, 309);
            this.startSamplingBtn.Name = "startBtn";
            this.startSamplingBtn.Size = new System.Drawing.Size(90, 27);
            this.startSamplingBtn.TabIndex = 0;
            this.startSamplingBtn.Text = "Start";
            this.startSamplingBtn.UseVisualStyleBackColor = false;
            this.startSamplingBtn.Click += new System.EventHandler(this.startSamplingBtn_Click);
            this.startSamplingBtn.MouseEnter += startSamplingBtn_MouseEnter;
            this.startSamplingBtn.MouseLeave += startSamplingBtn_MouseLeave;
            // 
            // pressureGroupBox
            // 
            this.pressureGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.pressureGroupBox.Controls.Add(this.rawPressureLbl);
            this.pressureGroupBox.Controls.Add(this.pressureRealAverageTextBox);
            this.pressureGroupBox.Controls.Add(this.pressureRealTextBox);
            this.pressureGroupBox.Controls.Add(this.realPressureLbl);
            this.pressureGroupBox.Controls.Add(this.pressureRealAverageLbl);
            this.pressureGroupBox.Controls.Add(this.pressureRawTextBox);
            this.pressureGroupBox.Controls.Add(this.pressureVarianceLbl);
            this.pressureGroupBox.Controls.Add(this.pressureDifferenceTextBox);
            this.pressureGroupBox.Controls.Add(this.pressureVarianceTextBox);
            this.pressureGroupBox.Controls.Add(this.pressureDifferenceLbl);
            this.pressureGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressureGroupBox.ForeColor = System.Drawing.Color.White;
            this.pressureGroupBox.Location = new System.Drawing.Point(12, 70);
            this.pressureGroupBox.Name = "pressureGroupBox";
            this.pressureGroupBox.Size = new System.Drawing.Size(205, 233);
            this.pressureGroupBox.TabIndex = 96;
            this.pressureGroupBox.TabStop = false;
            this.pressureGroupBox.Text = "Pressure";
            // 
            // temperatureGroupBox
            // 
            this.temperatureGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.temperatureGroupBox.Controls.Add(this.temperatureRealAverageTextBox);
            this.temperatureGroupBox.Controls.Add(this.temperatureRealTextBox);
            this.temperatureGroupBox.Controls.Add(this.temperatureRealAverageLbl);
            this.temperatureGroupBox.Controls.Add(this.temperatureDifferenceTextBox);
            this.temperatureGroupBox.Controls.Add(this.rawTemperatureLbl);
            this.temperatureGroupBox.Controls.Add(this.temperatureDifferenceLbl);
            this.temperatureGroupBox.Controls.Add(this.temperatureRawTextBox);
            this.temperatureGroupBox.Controls.Add(this.temperatureVarianceTextBox);
            this.temperatureGroupBox.Controls.Add(this.realTemperatureLbl);
            this.temperatureGroupBox.Controls.Add(this.temperatureVarianceLbl);
            this.temperatureGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temperatureGroupBox.ForeColor = System.Drawing.Color.White;
            this.temperatureGroupBox.Location = new System.Drawing.Point(223, 70);
            this.temperatureGroupBox.Name = "temperatureGroupBox";
            this.temperatureGroupBox.Size = new System.Drawing.Size(205, 233);
            this.temperatureGroupBox.TabIndex = 97;
            this.temperatureGroupBox.TabStop = false;
            this.temperatureGroupBox.Text = "Temperature";
            // 
            // saveSamplesCheckBox
            // 
            this.saveSamplesCheckBox.AutoSize = true;
            this.saveSamplesCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.saveSamplesCheckBox.ForeColor = System.Drawing.Color.White;
            this.saveSamplesCheckBox.Location = new System.Drawing.Point(223, 309);
            this.saveSamplesCheckBox.Name = "saveSamplesCheckBox";
            this.saveSamplesCheckBox.Size = new System.Drawing.Size(94, 17);
            this.saveSamplesCheckBox.TabIndex = 2;
            this.saveSamplesCheckBox.Text = "Save Samples";
            this.saveSamplesCheckBox.UseVisualStyleBackColor = false;
            this.saveSamplesCheckBox.Click += new System.EventHandler(this.saveSamplesCheckBox_Click);
            // 
            // dataSmoothingCheckBox
            // 
            this.dataSmoothingCheckBox.AutoSize = true;
            this.dataSmoothingCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.dataSmoothingCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataSmoothingCheckBox.ForeColor = System.Drawing.Color.White;
            this.dataSmoothingCheckBox.Location = new System.Drawing.Point(223, 332);
            this.dataSmoothingCheckBox.Name = "dataSmoothingCheckBox";
            this.dataSmoothingCheckBox.Size = new System.Drawing.Size(138, 17);
            this.dataSmoothingCheckBox.TabIndex = 3;
            this.dataSmoothingCheckBox.Text = "Enable Data Smoothing";
            this.dataSmoothingCheckBox.UseVisualStyleBackColor = false;
            this.dataSmoothingCheckBox.Click += new System.EventHandler(this.dataSmoothingCheckBox_Click);
            // 
            // enableSoundCheckBox
            // 
            this.enableSoundCheckBox.AutoSize = true;
            this.enableSoundCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.enableSoundCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enableSoundCheckBox.ForeColor = System.Drawing.Color.White;
            this.enableSoundCheckBox.Location = new System.Drawing.Point(223, 355);
            this.enableSoundCheckBox.Name = "enableSoundCheckBox";
            this.enableSoundCheckBox.Size = new System.Drawing.Size(93, 17);
            this.enableSoundCheckBox.TabIndex = 4;
            this.enableSoundCheckBox.Text = "Enable Sound";
            this.enableSoundCheckBox.UseVisualStyleBackColor = false;
            this.enableSoundCheckBox.Click += new System.EventHandler(this.enableSoundCheckBox_Click);
            // 
            // samplingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(439, 381);
            this.Controls.Add(this.enableSoundCheckBox);
            this.Controls.Add(this.dataSmoothingCheckBox);
            this.Controls.Add(this.saveSamplesCheckBox);
            this.Controls.Add(this.temperatureGroupBox);
            this.Controls.Add(this.pressureGroupBox);
            this.Controls.Add(this.stopSamplingBtn);
            this.Controls.Add(this.startSamplingBtn);
            this.Controls.Add(this.timePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(455, 415);
            this.Name = "samplingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "samplingForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.samplingForm_FormClosing);
            this.timePanel.ResumeLayout(false);
            this.timePanel.PerformLayout();
            this.pressureGroupBox.ResumeLayout(false);
            this.pressureGroupBox.PerformLayout();
            this.temperatureGroupBox.ResumeLayout(false);
            this.temperatureGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
    #endregion
}
