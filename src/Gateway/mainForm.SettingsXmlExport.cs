/*
 * Serializes the application's settings into one XML file: where each tool window sits on screen,
 * how large some of them are, and groups of file, unit, quick-panel, startup, appearance,
 * advanced, user-level and, for a super user, debug options. saveSettingsXML writes the whole
 * document in one pass through a single XmlWriter, so the order of elements in the file follows
 * the order of the calls. Window geometry comes from the live form when its field holds an
 * instance, and otherwise from Properties.Settings.Default. Most other values come straight from
 * Properties.Settings.Default, and most user-level switches come from fields of mainForm. Element
 * names come from the xmlSettings_ fields, and section captions come from localized resource
 * strings written as XML comments.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Security;
using System.Security.Principal;
using System.Xml;
using System.Diagnostics;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reflection.Emit;
using Microsoft.Win32;
namespace Gateway
{
    public partial class mainForm : Form
    {
        #region isoLanguage

        /// <summary>
        /// Writes a complete settings document to filename, creating the file or replacing an
        /// existing one. Nothing is read back or validated here. Any exception from opening the
        /// path or from the writer propagates to the caller, after the using block has disposed the
        /// writer.
        /// </summary>
        public void saveSettingsXML(string filename)
        {
            // XmlWriter.Create with a path opens the file with default writer settings, which
            // means UTF-8 and no indentation, so the output is not broken into indented lines.
            // Disposing the writer at the end of the using block flushes and closes the file. If
            // the path cannot be opened, this call throws before anything is written.
            using (XmlWriter writer = XmlWriter.Create(filename))
            {
                // Emits the XML declaration, which has to precede every other node; that is why it
                // is the first call on the writer.
                writer.WriteStartDocument();
                // Records the application title and version as a comment at the top of the file.
                // The text is built from resource strings and placed inside a comment, so it must
                // not contain two consecutive hyphens or end with a hyphen, or WriteComment throws
                // ArgumentException.
                writer.WriteComment(languageResource.str_VERSION + ": " + generalResource.application_title + " " + generalResource.version_number);
                // Opens the single root element. Every section below, including the optional Debug
                // group, is written inside it, and it is closed at the end of the method.
                writer.WriteStartElement("Main");
                // Section captions are localized comments, so their text changes with the UI
                // language, while the element names that carry the values stay fixed.
                writer.WriteComment(languageResource.str_FormLocations);
                // Each window in this group contributes two elements, a left and a top coordinate
                // in screen pixels. They are written as a pair in both branches, so a reader finds
                // both values for every listed form.
                writer.WriteStartElement("FormLocations");
                    // about
                    if (myAboutForm != null)
                    {
                        // When the about form exists, its current Left and Top are saved. A window
                        // the user has moved is therefore exported at its live position, even if
                        // that position has not yet been stored in Properties.Settings.Default.
                        writer.WriteElementString(xmlSettings_aboutFormLeft, Convert.ToString(myAboutForm.Left));
                        writer.WriteElementString(xmlSettings_aboutFormTop, Convert.ToString(myAboutForm.Top));
                    }
                    else
                    {
                        // With no about form instance, the values last stored in the application
                        // settings are used instead, so the element pair is still written. For
                        // example, if the settings hold 200 and 150, the file gets 200 and 150
                        // here without the form ever having been opened.
                        writer.WriteElementString(xmlSettings_aboutFormLeft, Convert.ToString(Properties.Settings.Default.settings_aboutFormLeft));
                        writer.WriteElementString(xmlSettings_aboutFormTop, Convert.ToString(Properties.Settings.Default.settings_aboutFormTop));
                    }
                    // battery calculator
                    if (mybatteryCalculatorForm != null)
                    {
                        // Convert.ToString writes the integer coordinate as digits. A negative
                        // value, such as one on a monitor placed left of the primary screen, keeps
                        // its minus sign, so whatever reads these elements must accept signed
                        // numbers.
                        writer.WriteElementString(xmlSettings_batteryCalculatorFormLeft, Convert.ToString(mybatteryCalculatorForm.Left));
                        writer.WriteElementString(xmlSettings_batteryCalculatorFormTop, Convert.ToString(mybatteryCalculatorForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_batteryCalculatorFormLeft, Convert.ToString(Properties.Settings.Default.settings_batteryCalculatorFormLeft));
                        writer.WriteElementString(xmlSettings_batteryCalculatorFormTop, Convert.ToString(Properties.Settings.Default.settings_batteryCalculatorFormTop));
                    }
                    // calibrations
                    if (myCalibrationsForm != null)
                    {
                        // The same live-or-stored choice applies to each window in this group;
                        // only the form field and the settings pair change from block to block.
                        writer.WriteElementString(xmlSettings_calibrationsFormLeft, Convert.ToString(myCalibrationsForm.Left));
                        writer.WriteElementString(xmlSettings_calibrationsFormTop, Convert.ToString(myCalibrationsForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_calibrationsFormLeft, Convert.ToString(Properties.Settings.Default.settings_calibrationsFormLeft));
                        writer.WriteElementString(xmlSettings_calibrationsFormTop, Convert.ToString(Properties.Settings.Default.settings_calibrationsFormTop));
                    }
                    // communication window
                    if (myCommunicationWindowForm != null)
                    {
                        writer.WriteElementString(xmlSettings_communicationsWindowFormLeft, Convert.ToString(myCommunicationWindowForm.Left));
                        writer.WriteElementString(xmlSettings_communicationsWindowFormTop, Convert.ToString(myCommunicationWindowForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_communicationsWindowFormLeft, Convert.ToString(Properties.Settings.Default.settings_communicationWindowFormLeft));
                        writer.WriteElementString(xmlSettings_communicationsWindowFormTop, Convert.ToString(Properties.Settings.Default.settings_communicationWindowFormTop));
                    }
                    // debug
                    if (myDebugForm != null)
                    {
                        writer.WriteElementString(xmlSettings_debugFormLeft, Convert.ToString(myDebugForm.Left));
                        writer.WriteElementString(xmlSettings_debugFormTop, Convert.ToString(myDebugForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_debugFormLeft, Convert.ToString(Properties.Settings.Default.settings_deviceInfoFormLeft));
                        writer.WriteElementString(xmlSettings_debugFormTop, Convert.ToString(Properties.Settings.Default.settings_deviceInfoFormTop));
                    }
                    // device information
                    if (myDeviceInfoForm != null)
                    {
                        writer.WriteElementString(xmlSettings_deviceInfoFormLeft, Convert.ToString(myDeviceInfoForm.Left));
                        writer.WriteElementString(xmlSettings_deviceInfoFormTop, Convert.ToString(myDeviceInfoForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_deviceInfoFormLeft, Convert.ToString(Properties.Settings.Default.settings_deviceInfoFormLeft));
                        writer.WriteElementString(xmlSettings_deviceInfoFormTop, Convert.ToString(Properties.Settings.Default.settings_deviceInfoFormTop));
                    }
                    // diagnostics
                    if (myDiagnosticsForm != null)
                    {
                        // As with the others, an open diagnostics form overrides whatever position
                        // the settings last held.
                        writer.WriteElementString(xmlSettings_diagnosticsFormLeft, Convert.ToString(myDiagnosticsForm.Left));
                        writer.WriteElementString(xmlSettings_diagnosticsFormTop, Convert.ToString(myDiagnosticsForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_diagnosticsFormLeft, Convert.ToString(Properties.Settings.Default.settings_diagnosticsFormLeft));
                        writer.WriteElementString(xmlSettings_diagnosticsFormTop, Convert.ToString(Properties.Settings.Default.settings_diagnosticsFormTop));
                    }
                    // download
                    if (myDownloadForm != null)
                    {
                        writer.WriteElementString(xmlSettings_downloadFormLeft, Convert.ToString(myDownloadForm.Left));
                        writer.WriteElementString(xmlSettings_downloadFormTop, Convert.ToString(myDownloadForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_downloadFormLeft, Convert.ToString(Properties.Settings.Default.settings_diagnosticsFormLeft));
                        writer.WriteElementString(xmlSettings_downloadFormTop, Convert.ToString(Properties.Settings.Default.settings_diagnosticsFormTop));
                    }
                    // job graph
                    if (myJobGraphForm != null)
                    {
                        // The job graph window gets its position from the form while an instance
                        // exists, and from its own pair of stored settings otherwise.
                        writer.WriteElementString(xmlSettings_jobGraphFormLeft, Convert.ToString(myJobGraphForm.Left));
                        writer.WriteElementString(xmlSettings_jobGraphFormTop, Convert.ToString(myJobGraphForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_jobGraphFormLeft, Convert.ToString(Properties.Settings.Default.settings_jobGraphFormLeft));
                        writer.WriteElementString(xmlSettings_jobGraphFormTop, Convert.ToString(Properties.Settings.Default.settings_jobGraphFormTop));
                    }
                    // main
                    writer.WriteElementString(xmlSettings_mainFormLeft, Convert.ToString(Left));
                    // The main form is the object running this method, so its own Left and Top are
                    // written unconditionally, with no fallback to stored values. A minimized
                    // window reports the Windows placeholder position of -32000, and that number
                    // is what gets written.
                    writer.WriteElementString(xmlSettings_mainFormTop, Convert.ToString(Top));
                    // memory snapshot
                    if (myMemorySnapshotForm != null)
                    {
                        // The memory snapshot window appears only in this location group. It has
                        // no entry under FormSizes or StartUpWindows, so its size and startup
                        // state are not part of the exported file.
                        writer.WriteElementString(xmlSettings_memorySnapshotFormLeft, Convert.ToString(myMemorySnapshotForm.Left));
                        writer.WriteElementString(xmlSettings_memorySnapshotFormTop, Convert.ToString(myMemorySnapshotForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_memorySnapshotFormLeft, Convert.ToString(Properties.Settings.Default.settings_memorySnapshotFormLeft));
                        writer.WriteElementString(xmlSettings_memorySnapshotFormTop, Convert.ToString(Properties.Settings.Default.settings_memorySnapshotFormTop));
                    }
                    // program
                    if (myProgramForm != null)
                    {
                        writer.WriteElementString(xmlSettings_programFormLeft, Convert.ToString(myProgramForm.Left));
                        writer.WriteElementString(xmlSettings_programFormTop, Convert.ToString(myProgramForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_programFormLeft, Convert.ToString(Properties.Settings.Default.settings_programFormLeft));
                        writer.WriteElementString(xmlSettings_programFormTop, Convert.ToString(Properties.Settings.Default.settings_programFormTop));
                    }
                    // sampling
                    if (mySamplingForm != null)
                    {
                        // Sampling and sampling graph are separate windows with separate elements,
                        // and each has its own fallback pair in the settings.
                        writer.WriteElementString(xmlSettings_samplingFormLeft, Convert.ToString(mySamplingForm.Left));
                        writer.WriteElementString(xmlSettings_samplingFormTop, Convert.ToString(mySamplingForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_samplingFormLeft, Convert.ToString(Properties.Settings.Default.settings_samplingFormLeft));
                        writer.WriteElementString(xmlSettings_samplingFormTop, Convert.ToString(Properties.Settings.Default.settings_samplingFormTop));
                    }
                    // sampling graph
                    if (mySamplingGraphForm != null)
                    {
                        writer.WriteElementString(xmlSettings_samplingGraphFormLeft, Convert.ToString(mySamplingGraphForm.Left));
                        writer.WriteElementString(xmlSettings_samplingGraphFormTop, Convert.ToString(mySamplingGraphForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_samplingGraphFormLeft, Convert.ToString(Properties.Settings.Default.settings_samplingGraphFormLeft));
                        writer.WriteElementString(xmlSettings_samplingGraphFormTop, Convert.ToString(Properties.Settings.Default.settings_samplingGraphFormTop));
                    }
                    // settings
                    if (mySettingsForm != null)
                    {
                        writer.WriteElementString(xmlSettings_settingsFormLeft, Convert.ToString(mySettingsForm.Left));
                        writer.WriteElementString(xmlSettings_settingsFormTop, Convert.ToString(mySettingsForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_settingsFormLeft, Convert.ToString(Properties.Settings.Default.settings_settingsFormLeft));
                        writer.WriteElementString(xmlSettings_settingsFormTop, Convert.ToString(Properties.Settings.Default.settings_settingsFormTop));
                    }
                    // tool history
                    if (myToolHistoryForm != null)
                    {
                        // Tool history follows the same rule, so its left and top always appear in
                        // the file.
                        writer.WriteElementString(xmlSettings_toolHistoryFormLeft, Convert.ToString(myToolHistoryForm.Left));
                        writer.WriteElementString(xmlSettings_toolHistoryFormTop, Convert.ToString(myToolHistoryForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_toolHistoryFormLeft, Convert.ToString(Properties.Settings.Default.settings_toolHistoryFormLeft));
                        writer.WriteElementString(xmlSettings_toolHistoryFormTop, Convert.ToString(Properties.Settings.Default.settings_toolHistoryFormTop));
                    }
                    // unit converter
                    if (myUnitConverterForm != null)
                    {
                        // The unit converter closes the location group. Like the about, main,
                        // memory snapshot and settings windows, it has a position here but no size
                        // entry below.
                        writer.WriteElementString(xmlSettings_unitConverterFormLeft, Convert.ToString(myUnitConverterForm.Left));
                        writer.WriteElementString(xmlSettings_unitConverterFormTop, Convert.ToString(myUnitConverterForm.Top));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_unitConverterFormLeft, Convert.ToString(Properties.Settings.Default.settings_unitConverterFormLeft));
                        writer.WriteElementString(xmlSettings_unitConverterFormTop, Convert.ToString(Properties.Settings.Default.settings_unitConverterFormTop));
                    }
                // Closes FormLocations, so the size elements that follow start a separate sibling
                // section under Main.
                writer.WriteEndElement();  // end of form locations

                // save dialog sizes
                writer.WriteComment(languageResource.str_FormSizes);
                // Holds width and height for twelve windows. They are a subset of those in
                // FormLocations and are listed in a different order, so a reader that matches
                // elements by name copes with this, while one that reads by position does not.
                writer.WriteStartElement("FormSizes");
                    // battery calculator
                    if (mybatteryCalculatorForm != null)
                    {
                        // Width and Height are the outer size of the form in pixels, including
                        // border and title bar, so restoring them through the same properties
                        // reproduces the same window size.
                        writer.WriteElementString(xmlSettings_batteryCalculatorFormWidth, Convert.ToString(mybatteryCalculatorForm.Width));
                        writer.WriteElementString(xmlSettings_batteryCalculatorFormHeight, Convert.ToString(mybatteryCalculatorForm.Height));
                    }
                    else
                    {
                        // The stored width and height replace live values when no instance exists,
                        // which keeps each size pair present in every export.
                        writer.WriteElementString(xmlSettings_batteryCalculatorFormWidth, Convert.ToString(Properties.Settings.Default.settings_batteryCalculatorFormWidth));
                        writer.WriteElementString(xmlSettings_batteryCalculatorFormHeight, Convert.ToString(Properties.Settings.Default.settings_batteryCalculatorFormHeight));
                    }
                    // device information
                    if (myDeviceInfoForm != null)
                    {
                        // Device information comes second here, although it follows debug in the
                        // location group; element names, not order, tie each value to its window.
                        writer.WriteElementString(xmlSettings_deviceInfoFormWidth, Convert.ToString(myDeviceInfoForm.Width));
                        writer.WriteElementString(xmlSettings_deviceInfoFormHeight, Convert.ToString(myDeviceInfoForm.Height));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_deviceInfoFormWidth, Convert.ToString(Properties.Settings.Default.settings_deviceInfoFormWidth));
                        writer.WriteElementString(xmlSettings_deviceInfoFormHeight, Convert.ToString(Properties.Settings.Default.settings_deviceInfoFormHeight));
                    }
                    // calibrations
                    if (myCalibrationsForm != null)
                    {
                        writer.WriteElementString(xmlSettings_calibrationsFormWidth, Convert.ToString(myCalibrationsForm.Width));
                        writer.WriteElementString(xmlSettings_calibrationsFormHeight, Convert.ToString(myCalibrationsForm.Height));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_calibrationsFormWidth, Convert.ToString(Properties.Settings.Default.settings_calibrationsFormWidth));
                        writer.WriteElementString(xmlSettings_calibrationsFormHeight, Convert.ToString(Properties.Settings.Default.settings_calibrationsFormHeight));
                    }
                    // diagnostics
                    if (myDiagnosticsForm != null)
                    {
                        // Live size wins over stored size whenever the form instance exists,
                        // matching the rule used for positions.
                        writer.WriteElementString(xmlSettings_diagnosticsFormWidth, Convert.ToString(myDiagnosticsForm.Width));
                        writer.WriteElementString(xmlSettings_diagnosticsFormHeight, Convert.ToString(myDiagnosticsForm.Height));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_diagnosticsFormWidth, Convert.ToString(Properties.Settings.Default.settings_diagnosticsFormWidth));
                        writer.WriteElementString(xmlSettings_diagnosticsFormHeight, Convert.ToString(Properties.Settings.Default.settings_diagnosticsFormHeight));
                    }
                    // debug
                    if (myDebugForm != null)
                    {
                        writer.WriteElementString(xmlSettings_debugFormWidth, Convert.ToString(myDebugForm.Width));
                        writer.WriteElementString(xmlSettings_debugFormHeight, Convert.ToString(myDebugForm.Height));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_debugFormWidth, Convert.ToString(Properties.Settings.Default.settings_debugFormWidth));
                        writer.WriteElementString(xmlSettings_debugFormHeight, Convert.ToString(Properties.Settings.Default.settings_debugFormHeight));
                    }
                    // download
                    if (myDownloadForm != null)
                    {
                        writer.WriteElementString(xmlSettings_downloadFormWidth, Convert.ToString(myDownloadForm.Width));
                        writer.WriteElementString(xmlSettings_downloadFormHeight, Convert.ToString(myDownloadForm.Height));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_downloadFormWidth, Convert.ToString(Properties.Settings.Default.settings_downloadFormWidth));
                        writer.WriteElementString(xmlSettings_downloadFormHeight, Convert.ToString(Properties.Settings.Default.settings_downloadFormHeight));
                    }
                    // job graph
                    if (myJobGraphForm != null)
                    {
                        writer.WriteElementString(xmlSettings_jobGraphFormWidth, Convert.ToString(myJobGraphForm.Width));
                        writer.WriteElementString(xmlSettings_jobGraphFormHeight, Convert.ToString(myJobGraphForm.Height));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_jobGraphFormWidth, Convert.ToString(Properties.Settings.Default.settings_jobGraphFormWidth));
                        writer.WriteElementString(xmlSettings_jobGraphFormHeight, Convert.ToString(Properties.Settings.Default.settings_jobGraphFormHeight));
                    }
                    // program
                    if (myProgramForm != null)
                    {
                        writer.WriteElementString(xmlSettings_programFormWidth, Convert.ToString(myProgramForm.Width));
                        writer.WriteElementString(xmlSettings_programFormHeight, Convert.ToString(myProgramForm.Height));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_programFormWidth, Convert.ToString(Properties.Settings.Default.settings_programFormWidth));
                        writer.WriteElementString(xmlSettings_programFormHeight, Convert.ToString(Properties.Settings.Default.settings_programFormHeight));
                    }
                    // sampling
                    if (mySamplingForm != null)
                    {
                        writer.WriteElementString(xmlSettings_samplingFormWidth, Convert.ToString(mySamplingForm.Width));
                        writer.WriteElementString(xmlSettings_samplingFormHeight, Convert.ToString(mySamplingForm.Height));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_samplingFormWidth, Convert.ToString(Properties.Settings.Default.settings_samplingFormWidth));
                        writer.WriteElementString(xmlSettings_samplingFormHeight, Convert.ToString(Properties.Settings.Default.settings_samplingFormHeight));
                    }
                    // sampling graph
                    if (mySamplingGraphForm != null)
                    {
                        writer.WriteElementString(xmlSettings_samplingGraphFormWidth, Convert.ToString(mySamplingGraphForm.Width));
                        writer.WriteElementString(xmlSettings_samplingGraphFormHeight, Convert.ToString(mySamplingGraphForm.Height));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_samplingGraphFormWidth, Convert.ToString(Properties.Settings.Default.settings_samplingGraphFormWidth));
                        writer.WriteElementString(xmlSettings_samplingGraphFormHeight, Convert.ToString(Properties.Settings.Default.settings_samplingGraphFormHeight));
                    }
                    // tool history
                    if (myToolHistoryForm != null)
                    {
                        writer.WriteElementString(xmlSettings_toolHistoryFormWidth, Convert.ToString(myToolHistoryForm.Width));
                        writer.WriteElementString(xmlSettings_toolHistoryFormHeight, Convert.ToString(myToolHistoryForm.Height));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_toolHistoryFormWidth, Convert.ToString(Properties.Settings.Default.settings_toolHistoryFormWidth));
                        writer.WriteElementString(xmlSettings_toolHistoryFormHeight, Convert.ToString(Properties.Settings.Default.settings_toolHistoryFormHeight));
                    }                        
                    // communication window
                    if (myCommunicationWindowForm != null)
                    {
                        // The communication window is the last entry in the size group, unlike the
                        // location group, where it appears fourth.
                        writer.WriteElementString(xmlSettings_communicationsWindowFormWidth, Convert.ToString(myCommunicationWindowForm.Width));
                        writer.WriteElementString(xmlSettings_communicationsWindowFormHeight, Convert.ToString(myCommunicationWindowForm.Height));
                    }
                    else
                    {
                        writer.WriteElementString(xmlSettings_communicationsWindowFormWidth, Convert.ToString(Properties.Settings.Default.settings_communicationsWindowFormWidth));
                        writer.WriteElementString(xmlSettings_communicationsWindowFormHeight, Convert.ToString(Properties.Settings.Default.settings_communicationsWindowFormHeight));
                    }
                    
                // Closes FormSizes. From here on, values come only from stored settings or
                // mainForm fields, never from open forms.
                writer.WriteEndElement();

                // settings
                writer.WriteComment(languageResource.str_Settings);
                // File Settings
                writer.WriteStartElement("Settings");
                    // File is the only child of Settings. The writer closes both just after the
                    // last file option, so the unit, quick panel and later groups become direct
                    // children of Main rather than of Settings.
                    writer.WriteComment(languageResource.str_File);
                    writer.WriteStartElement("File");
                        // Index entries are written as their stored numbers. Their meaning depends
                        // on the order of the list they index, so reordering that list changes
                        // what an exported index selects.
                        writer.WriteElementString(xmlSettings_timeFormatIndex, Convert.ToString(Properties.Settings.Default.settings_timeFormatIndex));
                        writer.WriteElementString(xmlSettings_timeFilerIndex, Convert.ToString(Properties.Settings.Default.settings_timeFilterIndex));
                        writer.WriteElementString(xmlSettings_fileFormatIndex, Convert.ToString(Properties.Settings.Default.settings_fileFormatIndex));
                        // The filter interval and its tolerance are written as two separate
                        // values, exactly as stored.
                        writer.WriteElementString(xmlSettings_timeFilerSeconds, Convert.ToString(Properties.Settings.Default.settings_timeFilterSeconds));
                        writer.WriteElementString(xmlSettings_timeFilerSecondsTolerance, Convert.ToString(Properties.Settings.Default.settings_timeFilterToleranceSeconds));
                        // If this setting is a bool, Convert.ToString gives True or False, which
                        // bool.Parse accepts when the value is read back.
                        writer.WriteElementString(xmlSettings_enableDataSmoothing, Convert.ToString(Properties.Settings.Default.settings_dataSmoothing));
                    writer.WriteEndElement();
                // This second end element closes Settings, and the writer now sits directly inside
                // Main again.
                writer.WriteEndElement();

                // Unit Settings
                writer.WriteComment(languageResource.str_unitsOfMeasure);
                // Holds unit selections plus two atmosphere values. For a floating-point value,
                // Convert.ToString follows the current culture, so 14.7 may come out as 14,7 under
                // a culture that uses a decimal comma, and the file should be read back under the
                // same culture.
                writer.WriteStartElement("UnitsOfMeasure");
                    writer.WriteElementString(xmlSettings_timeUnitsIndex, Convert.ToString(Properties.Settings.Default.settings_timeUnitsIndex));
                    writer.WriteElementString(xmlSettings_pressureUnitsIndex, Convert.ToString(Properties.Settings.Default.settings_pressureUnitsIndex));
                    writer.WriteElementString(xmlSettings_temperatureUnitsIndex, Convert.ToString(Properties.Settings.Default.settings_temperatureUnitsIndex));
                    // The atmosphere value and its multiplier are saved separately, as stored;
                    // nothing here combines them.
                    writer.WriteElementString(xmlSettings_atmosphereValue, Convert.ToString(Properties.Settings.Default.settings_atmosphereValue));
                    writer.WriteElementString(xmlSettings_atmosphereMultiplier, Convert.ToString(Properties.Settings.Default.settings_atmosphereMultiplier));
                writer.WriteEndElement();

                // Quick Panel
                writer.WriteComment(languageResource.str_QuickPanels);
                // Holds twenty-one entries controlling which quick panels and fields are shown,
                // each copied from the stored settings without change.
                writer.WriteStartElement("QuickPanels");
                    // The advanced communications option is stored in this group alongside the
                    // quick panel entries, although its name carries no QuickPanel suffix.
                    writer.WriteElementString(xmlSettings_advancedCommunications, Convert.ToString(Properties.Settings.Default.settings_advancedCommunications));
                    writer.WriteElementString(xmlSettings_displayDeviceInformationQuickPanel, Convert.ToString(Properties.Settings.Default.settings_displayDeviceInformationQuickPanel));
                    writer.WriteElementString(xmlSettings_displayMemoryInformationQuickPanel, Convert.ToString(Properties.Settings.Default.settings_displayMemoryInformationQuickPanel));
                    writer.WriteElementString(xmlSettings_displayDataSamplingQuickPanel, Convert.ToString(Properties.Settings.Default.settings_displayDataSamplingQuickPanel));
                    writer.WriteElementString(xmlSettings_displayCalibrationsQuickPanel, Convert.ToString(Properties.Settings.Default.settings_displayCalibrationsQuickPanel));
                    writer.WriteElementString(xmlSettings_serialNumberQuickPanel, Convert.ToString(Properties.Settings.Default.settings_serialNumberQuickPanel));
                    writer.WriteElementString(xmlSettings_toolTypeQuickPanel, Convert.ToString(Properties.Settings.Default.settings_toolTypeQuickPanel));
                    writer.WriteElementString(xmlSettings_boardTypeQuickPanel, Convert.ToString(Properties.Settings.Default.settings_boardTypeQuickPanel));
                    writer.WriteElementString(xmlSettings_calibrationDateQuickPanel, Convert.ToString(Properties.Settings.Default.settings_calibrationDateQuickPanel));
                    writer.WriteElementString(xmlSettings_pressureRatingQuickPanel, Convert.ToString(Properties.Settings.Default.settings_pressureRatingQuickPanel));
                    writer.WriteElementString(xmlSettings_temperatureRatingQuickPanel, Convert.ToString(Properties.Settings.Default.settings_temperatureRatingQuickPanel));
                    writer.WriteElementString(xmlSettings_housingMaterialQuickPanel, Convert.ToString(Properties.Settings.Default.settings_housingMaterialQuickPanel));
                    writer.WriteElementString(xmlSettings_transducerMaterialQuickPanel, Convert.ToString(Properties.Settings.Default.settings_transducerMaterialQuickPanel));
                    writer.WriteElementString(xmlSettings_firmwareDateQuickPanel, Convert.ToString(Properties.Settings.Default.settings_firmwareDateQuickPanel));
                    writer.WriteElementString(xmlSettings_memoryModeQuickPanel, Convert.ToString(Properties.Settings.Default.settings_memoryModeQuickPanel));
                    writer.WriteElementString(xmlSettings_elapsedTimeQuickPanel, Convert.ToString(Properties.Settings.Default.settings_elapsedTimeQuickPanel));
                    writer.WriteElementString(xmlSettings_deviceRunTimeQuickPanel, Convert.ToString(Properties.Settings.Default.settings_deviceRunTimeQuickPanel));
                    writer.WriteElementString(xmlSettings_rawPressureQuickPanel, Convert.ToString(Properties.Settings.Default.settings_rawPressureQuickPanel));
                    writer.WriteElementString(xmlSettings_rawTemperatureQuickPanel, Convert.ToString(Properties.Settings.Default.settings_rawTemperatureQuickPanel));
                    writer.WriteElementString(xmlSettings_realPressureQuickPanel, Convert.ToString(Properties.Settings.Default.settings_realPressureQuickPanel));
                    writer.WriteElementString(xmlSettings_realTemperatureQuickPanel, Convert.ToString(Properties.Settings.Default.settings_realTemperatureQuickPanel));
                writer.WriteEndElement();

                // Startup Windows
                writer.WriteComment(languageResource.str_StartupWindows);
                // Twelve entries record whether each window is set to open at startup. They are
                // read from the stored settings, not from whether the form is open at this moment.
                writer.WriteStartElement("StartUpWindows");
                    writer.WriteElementString(xmlSettings_DeviceInfoFormStartup, Convert.ToString(Properties.Settings.Default.settings_deviceInfoFormOpen));
                    writer.WriteElementString(xmlSettings_DownloadFormStartup, Convert.ToString(Properties.Settings.Default.settings_downloadFormOpen));
                    writer.WriteElementString(xmlSettings_ProgramFormStartup, Convert.ToString(Properties.Settings.Default.settings_programFormOpen));
                    writer.WriteElementString(xmlSettings_CalibrationsFormStartup, Convert.ToString(Properties.Settings.Default.settings_calibrationsFormOpen));
                    writer.WriteElementString(xmlSettings_SamplingFormStartup, Convert.ToString(Properties.Settings.Default.settings_samplingFormOpen));
                    writer.WriteElementString(xmlSettings_SamplingGraphFormStartup, Convert.ToString(Properties.Settings.Default.settings_samplingGraphFormOpen));
                    writer.WriteElementString(xmlSettings_DiagnosticsFormStartup, Convert.ToString(Properties.Settings.Default.settings_diagnosticsFormOpen));
                    writer.WriteElementString(xmlSettings_ToolHistoryFormStartup, Convert.ToString(Properties.Settings.Default.settings_toolHistoryFormOpen));
                    writer.WriteElementString(xmlSettings_DebugFormStartup, Convert.ToString(Properties.Settings.Default.settings_debugFormOpen));
                    writer.WriteElementString(xmlSettings_BatteryCalculatorFormStartup, Convert.ToString(Properties.Settings.Default.settings_batteryCalculatorFormOpen));
                    writer.WriteElementString(xmlSettings_UnitConverterFormStartup, Convert.ToString(Properties.Settings.Default.settings_unitConverterFormOpen));
                    writer.WriteElementString(xmlSettings_SettingsFormStartup, Convert.ToString(Properties.Settings.Default.settings_settingsFormOpen));
                writer.WriteEndElement();
                // Appearance
                writer.WriteComment(languageResource.str_Appearance);
                // Appearance options are copied from stored settings, including a theme index and
                // a toolbar style index.
                writer.WriteStartElement("Appearance");
                    writer.WriteElementString(xmlSettings_ThemeIndex, Convert.ToString(Properties.Settings.Default.settings_themeSelectIndex));
                    writer.WriteElementString(xmlSettings_EnableCustomLogo, Convert.ToString(Properties.Settings.Default.settings_useCustomLogo));
                    // The custom logo path is written as element text. The XmlWriter escapes
                    // characters such as & and < in it, and an empty path yields an element with
                    // no content.
                    writer.WriteElementString(xmlSettings_CustomLogoPath, Convert.ToString(Properties.Settings.Default.settings_customLogoPath));
                    writer.WriteElementString(xmlSettings_EnableBoldFont, Convert.ToString(Properties.Settings.Default.settings_enableBoldFont));
                    writer.WriteElementString(xmlSettings_EnableSecondaryProgressBar, Convert.ToString(Properties.Settings.Default.settings_displaySecondaryProgressBar));
                    writer.WriteElementString(xmlSettings_ExpandedToolbar, Convert.ToString(Properties.Settings.Default.settings_expandToolbar));
                    // This element name comes from xml_toolbarStyleIndex, which lies outside the
                    // xmlSettings_ prefix used by the rest of the file, so a search for
                    // xmlSettings_ names will not find it.
                    writer.WriteElementString(xml_toolbarStyleIndex, Convert.ToString(Properties.Settings.Default.settings_toolbarStyelIndex));
                writer.WriteEndElement();
                // Advanced settings
                writer.WriteComment(languageResource.str_Advanced);
                // Advanced thresholds and tolerances, each copied from stored settings. The
                // full-scale percentage and the absolute value are saved separately for pressure
                // and for temperature.
                writer.WriteStartElement("Advanced");
                    writer.WriteElementString(xmlSettings_PressureFullScalePercentage, Convert.ToString(Properties.Settings.Default.settings_pressureFullScalePercentage));
                    writer.WriteElementString(xmlSettings_PressureAbsoluteValue, Convert.ToString(Properties.Settings.Default.settings_pressureAbsoluteValue));
                    writer.WriteElementString(xmlSettings_TemperatureFullScalePercentage, Convert.ToString(Properties.Settings.Default.settings_temperatureFullScalePercentage));
                    writer.WriteElementString(xmlSettings_TemperatureAbsoluteValue, Convert.ToString(Properties.Settings.Default.settings_temperatureAbsoluteValue));
                    writer.WriteElementString(xmlSettings_pressureErrorTollerance, Convert.ToString(Properties.Settings.Default.settings_pressureErrorTollerance));
                    writer.WriteElementString(xmlSettings_temperatureErrorTollerance, Convert.ToString(Properties.Settings.Default.settings_temperatureErrorTollerance));
                    // The calibration expiration is kept as a number of days and written as that
                    // count.
                    writer.WriteElementString(xmlSettings_CalibrationExpirationDays, Convert.ToString(Properties.Settings.Default.settings_calibrationExpirationDays));
                    writer.WriteElementString(xmlSettings_AutoThreshold, Convert.ToString(Properties.Settings.Default.settings_autoThreshold));
                writer.WriteEndElement();
                // User Level
                writer.WriteComment(languageResource.str_UserLevel);
                // The first entry is the stored user level index. Every other entry in this group
                // is a field of mainForm, so it reflects the permissions in effect for the current
                // session rather than a saved setting.
                writer.WriteStartElement("UserLevel");
                    writer.WriteElementString(xmlSettings_UserLevelSelectIndex, Convert.ToString(Properties.Settings.Default.settings_userLevelSelectIndex));
                    // These switches are read from mainForm fields, so whatever code sets them
                    // before the export decides what lands in the file.
                    writer.WriteElementString(xmlSettings_EnableRawData, Convert.ToString(enableRawData));
                    writer.WriteElementString(xmlSettings_EnableWriteDeviceInformation, Convert.ToString(enableWriteDeviceInfomration));
                    writer.WriteElementString(xmlSettings_EnableWriteProgramInformation, Convert.ToString(enableWriteProgramInformation));
                    writer.WriteElementString(xmlSettings_EnableWriteCalibrations, Convert.ToString(enableWriteCalibrations));
                    writer.WriteElementString(xmlSettings_EnableDeleteJobs, Convert.ToString(enableDeleteJobs));
                    writer.WriteElementString(xmlSettings_EnableThreshold, Convert.ToString(enableThreshold));
                    writer.WriteElementString(xmlSettings_EnableMainTimeFilter, Convert.ToString(enableMainTimeFilter));
                    writer.WriteElementString(xmlSettings_EnableMainMemoryMode, Convert.ToString(enableMemoryMainMode));
                    writer.WriteElementString(xmlSettings_EnableMainSROMode, Convert.ToString(enableMainSROMode));
                    writer.WriteElementString(xmlSettings_EnableCoefficientOrder, Convert.ToString(enableCoefficientOrder));
                    // Data smoothing appears twice in the file: once from stored settings in File,
                    // and once here from the mainForm field. The two values can differ.
                    writer.WriteElementString(xmlSettings_EnableMainDataSmoothing, Convert.ToString(enableMainDataSmoothing));

                    // The diagnostic, memory debug and driver installation switches follow the
                    // main-window permissions within the same group.
                    writer.WriteElementString(xmlSettings_EnableDiagnosticsTests, Convert.ToString(enableDiagnosticsTests));
                    writer.WriteElementString(xmlSettings_EnableMemoryDebug, Convert.ToString(enableMemoryDebug));
                    writer.WriteElementString(xmlSettings_EnableDeviceDriverInstallation, Convert.ToString(enableDeviceDriverInstallation));

                    // The format and data file encoding switches close the user level group.
                    writer.WriteElementString(xmlSettings_EnableFormatFunction, Convert.ToString(enableFormatFunction));
                    writer.WriteElementString(xmlSettings_EnableEncodeDataFile, Convert.ToString(enableEncodeDataFile));
                writer.WriteEndElement();

                // debug settings
                if (superUser)
                {
                    // Only a super user's export gets the Debug group, so files saved by other
                    // users lack it, and any reader has to treat these four elements as optional.
                    writer.WriteComment(languageResource.str_Debug);
                    // Its four values come from stored settings, not from mainForm fields.
                    writer.WriteStartElement("Debug");
                    writer.WriteElementString(xmlSettings_ShowJobLocation, Convert.ToString(Properties.Settings.Default.settings_showJobLocation));
                    writer.WriteElementString(xmlSettings_EnableCommunicationWindow, Convert.ToString(Properties.Settings.Default.settings_enableCommunicationWindow));
                    writer.WriteElementString(xmlSettings_EnableWriteToolHistory, Convert.ToString(Properties.Settings.Default.settings_enableWriteToolHistory));
                    writer.WriteElementString(xmlSettings_EnableDeviceVerification, Convert.ToString(Properties.Settings.Default.settings_enableDeviceVerification));
                    writer.WriteEndElement();
                }
                // Closes Main, the root element opened at the start of the document.
                writer.WriteEndElement();
                // WriteEndDocument finishes the document and would close any element still open.
                // The content is flushed to the file when the using block disposes the writer.
                writer.WriteEndDocument();
            }
        }
        #endregion        
    }
}
