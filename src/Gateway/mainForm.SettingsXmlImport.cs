/*
 * Loads user settings from an XML file into the application's saved settings, then refreshes the
 * form from them. A forward-only XmlReader walks the file once, and each element name is matched
 * against constant key strings. The element's text child is converted to the type that setting
 * needs and written into Properties.Settings.Default, which is saved after each element. A
 * conversion or read error inside one element is swallowed, so that element's setting keeps its
 * old value and parsing goes on with the next node. A handful of keys are applied only when
 * superUser is set, and one of them also toggles a debug window during parsing. After the whole
 * file is read, getAllSettings, initializeUI, applyTheme and applyFont run in that order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Media;
using System.Management;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.VisualBasic.Devices;
using System.Windows.Forms.DataVisualization.Charting;

namespace Gateway
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Imports every recognised setting found in the file at filename and then refreshes the
        /// UI; nothing is returned. Elements may appear in any order and at any depth, because
        /// matching uses only the element name and never its parent. A key that appears twice is
        /// written twice, so the last occurrence wins. A key that is absent leaves its current
        /// setting untouched. Exceptions raised by opening the file or by the loop's own Read are
        /// not caught here, so they leave the method before the refresh calls run.
        /// </summary>
        public void readSettingsXML(string filename) {
            // XmlReader.Create with no settings object uses the defaults: whitespace between
            // elements is reported as its own nodes, and a DOCTYPE is rejected with an
            // XmlException. The using block disposes the reader on normal exit and on an escaping
            // exception. Either way the reader is closed before the refresh calls that follow the
            // block.
            using (XmlReader reader = XmlReader.Create(filename)) {
                // Each pass moves one node forward in document order. The switch below examines
                // only the node the reader now sits on. When an Element case calls Read itself,
                // the loop's next Read continues from wherever that inner Read left the reader.
                // Read returns false at end of file, which ends the loop.
                while (reader.Read()) {
                    // Only three node types are named. Text, EndElement, Whitespace, CDATA and
                    // every other type match no case and are passed over. A Text node is handled
                    // only when an Element case has just stepped onto it with its own Read.
                    switch (reader.NodeType) {
                        // The declaration carries version and encoding. The reader has already
                        // used that information, so there is nothing left to do with the node
                        // here.
                        case XmlNodeType.XmlDeclaration:
                            break;
                        // Comments are skipped wherever they sit between elements. A comment
                        // placed inside a value element, before its text, is a different matter:
                        // the case's Read lands on the Comment rather than the Text, so that
                        // setting is not changed.
                        case XmlNodeType.Comment:
                            break;
                        // Every start tag, including the root and any grouping elements, arrives
                        // here. An empty tag such as <x/> also arrives here, and no separate
                        // EndElement follows it.
                        case XmlNodeType.Element:
                            // The try wraps the key dispatch and the Save. Any exception thrown
                            // while handling one element is discarded by the empty catch: a bad
                            // number, an XML error from an inner Read, a failed Save, or an error
                            // from showDebugWindow. The failed element's Save is skipped, and the
                            // loop then goes on to the next node.
                            try {
                                // reader.Name is the qualified name, so a prefixed tag such as
                                // p:mainFormLeft does not match an unprefixed key. Matching is
                                // exact and case-sensitive. C# requires every case label to be a
                                // distinct compile-time constant, so each xmlSettings_ and xml_
                                // name must be a const string, and no two may share a value. A
                                // name that matches no label falls through to the Save.
                                switch(reader.Name) {
                                    // Every value case follows one pattern. Read steps onto the
                                    // element's first child; if that child is Text, its string is
                                    // converted and stored. For
                                    // <aboutFormLeft>120</aboutFormLeft>, Read lands on Text "120"
                                    // and the setting becomes 120. The loop's next Read then meets
                                    // the EndElement, which no case handles.
                                    case xmlSettings_aboutFormLeft: {
                                        // The element node itself holds no value. Its content is a
                                        // separate child node, so the reader must move forward one
                                        // step to reach it.
                                        reader.Read();
                                        // This test leaves the setting unchanged when the element
                                        // has no usable text. For <aboutFormLeft></aboutFormLeft>,
                                        // Read lands on the EndElement. For <aboutFormLeft>
                                        // </aboutFormLeft>, it lands on a Whitespace node. A CDATA
                                        // section fails the test as well, because its NodeType is
                                        // CDATA, not Text.
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            // Convert.ToInt16 parses with the current culture and
                                            // accepts only whole numbers from -32768 to 32767.
                                            // Surrounding spaces are allowed, so " 120 " gives
                                            // 120. "12.5" throws FormatException and "40000"
                                            // throws OverflowException; in both cases the throw
                                            // comes before the assignment, so the old value stays.
                                            Properties.Settings.Default.settings_aboutFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    // Each case must end in break because C# forbids falling
                                    // through to the next label. Leaving a case sends control to
                                    // the Save that follows the switch.
                                    break;
                                    // Int16 accepts negative numbers, so a top edge of "-40" is
                                    // parsed and stored as -40. Nothing in this method checks the
                                    // value against any range other than Int16's.
                                    case xmlSettings_aboutFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_aboutFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The battery calculator form has four independent keys: Left,
                                    // Top, Width and Height. A file may carry any subset of them,
                                    // and each one missing from the file keeps its current value
                                    // rather than being reset.
                                    case xmlSettings_batteryCalculatorFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_batteryCalculatorFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_batteryCalculatorFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_batteryCalculatorFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // No minimum is enforced here. "0" or "-5" converts and is
                                    // stored exactly as given, so any limit on window size has to
                                    // be applied wherever the setting is later used.
                                    case xmlSettings_batteryCalculatorFormWidth: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_batteryCalculatorFormWidth = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // Height follows the same Int16 rule as Width. "32767" is the
                                    // largest value that converts; "32768" throws and leaves the
                                    // stored height as it was.
                                    case xmlSettings_batteryCalculatorFormHeight: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_batteryCalculatorFormHeight = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The calibrations form's four position and size keys map
                                    // one-to-one onto settings of the same stem. Each key is read
                                    // and saved on its own.
                                    case xmlSettings_calibrationsFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_calibrationsFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_calibrationsFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_calibrationsFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_calibrationsFormWidth: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_calibrationsFormWidth = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // As with every size key, a conversion error affects only this
                                    // one setting. Width, Left and Top from the same form, if
                                    // valid, are still stored.
                                    case xmlSettings_calibrationsFormHeight: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_calibrationsFormHeight = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The XML key uses the stem communicationsWindow, while the
                                    // setting written is settings_communicationWindowFormLeft. The
                                    // link between the two is defined only by this case, so
                                    // renaming either side means updating this line.
                                    case xmlSettings_communicationsWindowFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_communicationWindowFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // Top writes settings_communicationWindowFormTop, so it shares
                                    // the Left case's spelling of the setting name rather than the
                                    // Width and Height spelling below.
                                    case xmlSettings_communicationsWindowFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_communicationWindowFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // Width and Height write settings_communicationsWindowForm...,
                                    // spelled differently from the Left and Top settings of the
                                    // same window. All four names must be kept as they stand
                                    // unless the settings definitions change with them.
                                    case xmlSettings_communicationsWindowFormWidth: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_communicationsWindowFormWidth = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_communicationsWindowFormHeight: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_communicationsWindowFormHeight = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The debug form has the full set of four keys. Its startup
                                    // flag is a separate key, xmlSettings_DebugFormStartup,
                                    // handled further down.
                                    case xmlSettings_debugFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_debugFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_debugFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_debugFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_debugFormWidth: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_debugFormWidth = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_debugFormHeight: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_debugFormHeight = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The device info form keys follow the Int16 pattern. As with
                                    // all keys, the order in which Left, Top, Width and Height
                                    // appear in the file makes no difference.
                                    case xmlSettings_deviceInfoFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_deviceInfoFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_deviceInfoFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_deviceInfoFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_deviceInfoFormWidth: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_deviceInfoFormWidth = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_deviceInfoFormHeight: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_deviceInfoFormHeight = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The diagnostics form has four keys of its own. They are
                                    // separate from settings_enableDiagnosticsTests, which is a
                                    // boolean read near the end of this switch.
                                    case xmlSettings_diagnosticsFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_diagnosticsFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_diagnosticsFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_diagnosticsFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_diagnosticsFormWidth: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_diagnosticsFormWidth = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_diagnosticsFormHeight: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_diagnosticsFormHeight = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The download form's four keys are converted with
                                    // Convert.ToInt16 like every other position and size.
                                    case xmlSettings_downloadFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_downloadFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_downloadFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_downloadFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_downloadFormWidth: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_downloadFormWidth = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_downloadFormHeight: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_downloadFormHeight = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The job graph form carries position and size, all converted
                                    // as Int16.
                                    case xmlSettings_jobGraphFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_jobGraphFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_jobGraphFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_jobGraphFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_jobGraphFormWidth: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_jobGraphFormWidth = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_jobGraphFormHeight: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_jobGraphFormHeight = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The main form has only Left and Top keys here. No width or
                                    // height setting for it is imported by this method.
                                    case xmlSettings_mainFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_mainFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_mainFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_mainFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The memory snapshot form also imports only its position.
                                    case xmlSettings_memorySnapshotFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_memorySnapshotFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_memorySnapshotFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_memorySnapshotFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The program form has all four keys. Its startup flag,
                                    // settings_programFormOpen, is set by
                                    // xmlSettings_ProgramFormStartup further down.
                                    case xmlSettings_programFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_programFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_programFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_programFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_programFormWidth: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_programFormWidth = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_programFormHeight: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_programFormHeight = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The sampling and sampling graph cases are interleaved here.
                                    // With a string switch the order of labels has no effect on
                                    // which case is chosen, so the cases can be regrouped freely.
                                    case xmlSettings_samplingFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_samplingFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_samplingFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_samplingFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // This is the sampling graph form's left edge, placed among
                                    // the sampling form keys. Its Top, Width and Height follow
                                    // below the sampling form's Width and Height.
                                    case xmlSettings_samplingGraphFormLeft: {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_samplingGraphFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_samplingFormWidth: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_samplingFormWidth = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_samplingFormHeight: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_samplingFormHeight = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // This is the sampling graph form's top edge. It is kept apart
                                    // from its Left case above, but it behaves exactly like that
                                    // case.
                                    case xmlSettings_samplingGraphFormTop: {
                                        reader.Read();
                                        if (reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_samplingGraphFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_samplingGraphFormWidth: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_samplingGraphFormWidth = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_samplingGraphFormHeight: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_samplingGraphFormHeight = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The settings form imports position only.
                                    case xmlSettings_settingsFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_settingsFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_settingsFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_settingsFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The tool history form imports position and size. Its write
                                    // permission, settings_enableWriteToolHistory, is applied
                                    // further down, and only for a superuser.
                                    case xmlSettings_toolHistoryFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_toolHistoryFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_toolHistoryFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_toolHistoryFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_toolHistoryFormWidth: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_toolHistoryFormWidth = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_toolHistoryFormHeight: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_toolHistoryFormHeight = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The unit converter form imports only Left and Top.
                                    case xmlSettings_unitConverterFormLeft: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_unitConverterFormLeft = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_unitConverterFormTop: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_unitConverterFormTop = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    
                                    // This index setting is converted as Int16 and stored without
                                    // a bounds check. A value such as "-1" or "99" is saved as
                                    // given, even if no list has an entry at that position.
                                    case xmlSettings_timeFormatIndex: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_timeFormatIndex = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The key is xmlSettings_timeFilerIndex, while the setting is
                                    // settings_timeFilterIndex. This case is the only place that
                                    // ties those two names together.
                                    case xmlSettings_timeFilerIndex: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_timeFilterIndex = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_fileFormatIndex: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_fileFormatIndex = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The seconds value is limited by Int16. "3600" converts, but
                                    // "86400" throws OverflowException, so the earlier value is
                                    // kept.
                                    case xmlSettings_timeFilerSeconds: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_timeFilterSeconds = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // The tolerance key xmlSettings_timeFilerSecondsTolerance
                                    // writes settings_timeFilterToleranceSeconds, with the words
                                    // in a different order. The value goes through the same Int16
                                    // conversion as the seconds setting above.
                                    case xmlSettings_timeFilerSecondsTolerance: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_timeFilterToleranceSeconds = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    // Convert.ToBoolean accepts "True" or "False" in any letter
                                    // case, with surrounding spaces ignored. "1", "0" and "yes"
                                    // throw FormatException, so the flag keeps its old value.
                                    case xmlSettings_enableDataSmoothing: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_dataSmoothing = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;

                                    // Units are stored as list indexes, not as names. The file
                                    // therefore has to carry numbers such as "0" or "2", and a
                                    // unit name would fail the Int16 conversion.
                                    case xmlSettings_timeUnitsIndex: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_timeUnitsIndex = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_pressureUnitsIndex: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_pressureUnitsIndex = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_temperatureUnitsIndex: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_temperatureUnitsIndex = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_atmosphereValue: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_atmosphereValue = Convert.ToDouble(reader.Value);
                                        }
                                    }
                                    break;
                                    // The multiplier uses the same culture-dependent double
                                    // parsing as the value above, so both should be written with
                                    // the same separator.
                                    case xmlSettings_atmosphereMultiplier: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_atmosphereMultiplier = Convert.ToDouble(reader.Value);
                                        }
                                    }
                                    break;
                                    // This is a plain boolean with no side effect during import.
                                    // It differs from xmlSettings_EnableCommunicationWindow below,
                                    // which also acts on the form.
                                    case xmlSettings_advancedCommunications: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_advancedCommunications = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    // These four flags control which quick panel sections are
                                    // shown, one setting each. Each is converted with
                                    // Convert.ToBoolean.
                                    case xmlSettings_displayDeviceInformationQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_displayDeviceInformationQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_displayMemoryInformationQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_displayMemoryInformationQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_displayDataSamplingQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_displayDataSamplingQuickPanel =Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_displayCalibrationsQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_displayCalibrationsQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    // From here to the end of the quick panel group, each key is a
                                    // visibility flag for a single field. All follow the boolean
                                    // pattern, so a bad value in one does not affect the others.
                                    case xmlSettings_serialNumberQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_serialNumberQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_toolTypeQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_toolTypeQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_boardTypeQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_boardTypeQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_calibrationDateQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_calibrationDateQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_pressureRatingQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_pressureRatingQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_temperatureRatingQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_temperatureRatingQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_housingMaterialQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_housingMaterialQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_transducerMaterialQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_transducerMaterialQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_firmwareDateQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_firmwareDateQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_memoryModeQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_memoryModeQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_elapsedTimeQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_elapsedTimeQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_deviceRunTimeQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_deviceRunTimeQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_rawPressureQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_rawPressureQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_rawTemperatureQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_rawTemperatureQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_realPressureQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_realPressureQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;
                                    case xmlSettings_realTemperatureQuickPanel: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_realTemperatureQuickPanel = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                    break;

                                    // The startup keys, named with a capital first letter, write
                                    // settings_*Open flags. The flags are only stored here;
                                    // nothing in this method opens or closes a form because of
                                    // them.
                                    case xmlSettings_DeviceInfoFormStartup: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_deviceInfoFormOpen = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_DownloadFormStartup: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_downloadFormOpen = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_ProgramFormStartup: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_programFormOpen = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_CalibrationsFormStartup: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_calibrationsFormOpen = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_SamplingFormStartup: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_samplingFormOpen = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_SamplingGraphFormStartup: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_samplingGraphFormOpen = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_DiagnosticsFormStartup: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_diagnosticsFormOpen = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_ToolHistoryFormStartup: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_toolHistoryFormOpen = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_DebugFormStartup: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_debugFormOpen = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_BatteryCalculatorFormStartup: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_batteryCalculatorFormOpen = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_UnitConverterFormStartup: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_unitConverterFormOpen = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_SettingsFormStartup: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_settingsFormOpen = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;


                                    // The theme index is stored in settings_themeSelectIndex. The
                                    // applyTheme call at the end of the method is passed the form
                                    // member themeSelectionIndex instead of this setting.
                                    case xmlSettings_ThemeIndex: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_themeSelectIndex = Convert.ToInt16(reader.Value);
                                            }
                                        }
                                        break;
                                    // The flag is stored separately from the logo path. It is set
                                    // whether or not a path element is present or usable.
                                    case xmlSettings_EnableCustomLogo: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_useCustomLogo = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    // The path is taken as a raw string with no conversion, so
                                    // this case cannot throw a conversion error. Entity references
                                    // are decoded in reader.Value, so &amp; becomes &, and leading
                                    // or trailing spaces are kept.
                                    case xmlSettings_CustomLogoPath: {
                                            // For a self-closing <CustomLogoPath/>, IsEmptyElement
                                            // is true, so no Read is made and the reader stays on
                                            // the element. The loop's next Read then moves on to
                                            // the following node as usual.
                                            if(!reader.IsEmptyElement) {
                                                reader.Read();
                                            }
                                            // Both empty forms leave the stored path unchanged.
                                            // With <CustomLogoPath/> the node is still the
                                            // Element, and with <CustomLogoPath></CustomLogoPath>
                                            // the Read reaches the EndElement. A file therefore
                                            // cannot clear the path.
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                // The string is stored without checking that a file
                                                // exists at that location.
                                                Properties.Settings.Default.settings_customLogoPath = reader.Value;
                                            }
                                        }
                                        break;
                                    case xmlSettings_EnableBoldFont: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableBoldFont = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_EnableSecondaryProgressBar: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_displaySecondaryProgressBar = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    // The expanded toolbar flag uses the boolean pattern. Its
                                    // break sits at a deeper indent, but it still ends this case.
                                    case xmlSettings_ExpandedToolbar: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_expandToolbar = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                        break;
                                    // This label uses the prefix xml_ instead of xmlSettings_, and
                                    // it writes settings_toolbarStyelIndex. Both names must stay
                                    // exactly as declared elsewhere for the case to compile and
                                    // map correctly.
                                    case xml_toolbarStyleIndex: {
                                        reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_toolbarStyelIndex = Convert.ToInt16(reader.Value);
                                        }
                                    }
                                        break;

                                    // Despite its name, this percentage setting is a boolean
                                    // switch, not a number. "true" or "false" is expected, and a
                                    // value like "90" throws.
                                    case xmlSettings_PressureFullScalePercentage: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_pressureFullScalePercentage = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_PressureAbsoluteValue: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_pressureAbsoluteValue = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_TemperatureFullScalePercentage: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_temperatureFullScalePercentage = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_TemperatureAbsoluteValue: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_temperatureAbsoluteValue = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    // Convert.ToDecimal uses the current culture and does not
                                    // accept exponent notation. "0.05" converts, but "5e-2" throws
                                    // FormatException and the tolerance keeps its old value.
                                    case xmlSettings_pressureErrorTollerance: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_pressureErrorTollerance = Convert.ToDecimal(reader.Value);
                                            }
                                        }
                                        break;

                                    // The temperature tolerance uses the same decimal rules as the
                                    // pressure tolerance above.
                                    case xmlSettings_temperatureErrorTollerance: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_temperatureErrorTollerance = Convert.ToDecimal(reader.Value);
                                            }
                                        }
                                        break;
                                    // The number of days goes through Int16, so the largest value
                                    // that converts is 32767.
                                    case xmlSettings_CalibrationExpirationDays: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_calibrationExpirationDays = Convert.ToInt16(reader.Value);
                                            }
                                        }
                                        break;
                                    // The auto threshold flag is stored separately from
                                    // settings_enableThreshold below. Each key writes only its own
                                    // setting.
                                    case xmlSettings_AutoThreshold: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_autoThreshold = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    // The user level is an index stored as Int16. This method does
                                    // not compare it with superUser or apply any permission.
                                    case xmlSettings_UserLevelSelectIndex: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_userLevelSelectIndex = Convert.ToInt16(reader.Value);
                                            }
                                        }
                                        break;

                                    // From here to xmlSettings_EnableFormatFunction, each key is a
                                    // boolean feature switch, imported for any user. The
                                    // superuser-only keys come after this group.
                                    case xmlSettings_EnableRawData: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableRawData = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_EnableWriteDeviceInformation: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableWriteDeviceInformation = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_EnableWriteProgramInformation: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableWriteProgramInformation =Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_EnableWriteCalibrations: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableWriteCalibrations = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_EnableDeleteJobs: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableDeleteJobs = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_EnableThreshold: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableThreshold = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_EnableMainTimeFilter: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableMainTimeFilter = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_EnableMainMemoryMode: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableMainMemoryMode = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_EnableMainSROMode: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableMainSROMode = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    // The indentation of this block differs from its neighbours,
                                    // but the statements and behaviour match the other boolean
                                    // cases.
                                    case xmlSettings_EnableCoefficientOrder: {
                                            reader.Read();
                                        if(reader.NodeType == XmlNodeType.Text) {
                                            Properties.Settings.Default.settings_enableCoefficientOrder = Convert.ToBoolean(reader.Value);
                                        }
                                    }
                                        break;
                                    case xmlSettings_EnableMainDataSmoothing: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableMainDataSmoothing = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    // The closing brace and break here sit at a shallower indent,
                                    // but the case still ends at its own break.
                                    case xmlSettings_EnableEncodeDataFile: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableEncodeDataFile = Convert.ToBoolean(reader.Value);
                                            }
                                    }
                                    break;
                                    case xmlSettings_EnableDiagnosticsTests: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableDiagnosticsTests = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_EnableMemoryDebug: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableMemoryDebug = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_EnableDeviceDriverInstallation: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableDeviceDriverInstallation = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;
                                    case xmlSettings_EnableFormatFunction: {
                                            reader.Read();
                                            if(reader.NodeType == XmlNodeType.Text) {
                                                Properties.Settings.Default.settings_enableFormatFunction = Convert.ToBoolean(reader.Value);
                                            }
                                        }
                                        break;


                                    //Superuser Only
                                    case xmlSettings_ShowJobLocation: {
                                            // When superUser is false, no Read happens, and the
                                            // setting is left exactly as it was. The loop's next
                                            // Read lands on the element's Text, which matches no
                                            // case and is skipped. Save still runs for this
                                            // element.
                                            if(superUser) {
                                                reader.Read();
                                                if(reader.NodeType == XmlNodeType.Text) {
                                                    Properties.Settings.Default.settings_showJobLocation = Convert.ToBoolean(reader.Value);
                                                }
                                            }
                                        }
                                        break;
                                    // This is the only case that acts on the form while the file
                                    // is being read. It stores the setting, copies the same value
                                    // into the member enableDebugWindow, and calls
                                    // showDebugWindow, all before any later element is processed.
                                    case xmlSettings_EnableCommunicationWindow: {
                                            if(superUser) {
                                                reader.Read();
                                                if(reader.NodeType == XmlNodeType.Text) {
                                                    Properties.Settings.Default.settings_enableCommunicationWindow = Convert.ToBoolean(reader.Value);
                                                    // The text is parsed a second time here. Because the
                                                    // string is the same as in the line above, both
                                                    // conversions give the same result, and if the first
                                                    // one had failed this line would never be reached.
                                                    enableDebugWindow = Convert.ToBoolean(reader.Value);
                                                    // showDebugWindow runs inside the try, in the middle
                                                    // of parsing, before the refresh calls at the end.
                                                    // If it throws, the error is swallowed and this
                                                    // element's Save is skipped. The setting assigned
                                                    // above stays in memory, however, and is written by
                                                    // the next successful Save.
                                                    showDebugWindow();
                                                }
                                            }
                                        }
                                        break;
                                    // Writing tool history is a superuser-only key, guarded in the
                                    // same way as the job location key above.
                                    case xmlSettings_EnableWriteToolHistory: {
                                            if(superUser) {
                                                reader.Read();
                                                if(reader.NodeType == XmlNodeType.Text) {
                                                    Properties.Settings.Default.settings_enableWriteToolHistory = Convert.ToBoolean(reader.Value);
                                                }
                                            }
                                        }
                                        break;

                                    // This is the last superuser-only key. Its break is placed
                                    // inside the case block's braces, which still satisfies C#'s
                                    // rule that a case may not fall through.
                                    case xmlSettings_EnableDeviceVerification: {
                                            if(superUser) {
                                                reader.Read();
                                                if(reader.NodeType == XmlNodeType.Text) {
                                                    Properties.Settings.Default.settings_enableDeviceVerification = Convert.ToBoolean(reader.Value);
                                                }
                                            }
                                            // This break leaves the key switch and sends control
                                            // to the Save, in the same way as every other case's
                                            // break.
                                            break;
                                        }
                                }
                                // Save runs after every Element whose handling does not throw,
                                // including the root and any element that matched no key. A file
                                // with 80 elements therefore saves about 80 times. Save writes
                                // every in-memory setting, so a value assigned before a later
                                // throw is still persisted at the next successful element.
                                Properties.Settings.Default.Save();
                            } catch { }
                            // This break leaves the NodeType switch only; the while loop then
                            // reads the next node.
                            break;
                    }

                }
            }
            // The refresh runs only after the loop has finished and the reader has been disposed.
            // An exception that escapes the loop or XmlReader.Create skips all four calls,
            // although settings saved before the failure remain saved.
            getAllSettings();
            // initializeUI is called after getAllSettings and before the theme and font are
            // applied. Changing this order changes what state each of those calls sees.
            initializeUI();
            // The argument is the member themeSelectionIndex, not the settings_themeSelectIndex
            // value just read. The theme applied is whatever that member holds once the two calls
            // above have run.
            applyTheme(themeSelectionIndex);
            // applyFont is the final step of the import and runs after the theme has been applied.
            applyFont();
        }
    }
}
