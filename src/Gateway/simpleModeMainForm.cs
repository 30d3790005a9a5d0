/*
 * Declares part of a Windows Forms window. It holds the window's buttons, panels, data grids,
 * radio-button choice groups, date pickers, a timer and tooltips. Next to these controls it keeps
 * the form's working state: four public integer values with private backup copies, unit strings,
 * menu and job indexes, and a pressure multiplier. Its Dispose override frees the component
 * container and then hands off to the base Form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using System.Threading;

using Gateway.Device_Classes.Memory_Tools;
namespace Gateway
{
	public partial class simpleModeMainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each control field here has no initializer, so it is null until something creates the
		/// control and assigns it. Touching any of these before then throws a
		/// NullReferenceException.
		/// </summary>
		private System.Windows.Forms.Button connectBtn;
		private System.Windows.Forms.Button fullModeBtn;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Panel operationsPanel;
		private System.Windows.Forms.TextBox whatDoYouWantTextBox;
		private System.Windows.Forms.Button samplingBtn;
		private System.Windows.Forms.Button setupBtn;
		private System.Windows.Forms.Button downloadBtn;
		private System.Windows.Forms.Button homeBtn;
		private System.Windows.Forms.Button menuBtn;
		private System.Windows.Forms.Panel deviceInfopanel;
		private System.Windows.Forms.Label firmwareDateLbl;
		private System.Windows.Forms.Label serialNumberLbl;
		private System.Windows.Forms.Panel samplingPanel;
		private System.Windows.Forms.Button stopSamplingBtn;
		private System.Windows.Forms.Button startSamplingBtn;
		private System.Windows.Forms.TextBox samplingTextBox;
		private System.Windows.Forms.TextBox elapsedTimeTextBox;
		private System.Windows.Forms.GroupBox rawGroupBox;
		private System.Windows.Forms.Label rawPressureLbl;
		private System.Windows.Forms.Label rawTemperatureLbl;
		private System.Windows.Forms.TextBox pressureRawTextBox;
		private System.Windows.Forms.TextBox temperatureRawTextBox;
		private System.Windows.Forms.GroupBox realGroupBox;
		private System.Windows.Forms.TextBox pressureRealTextBox;
		private System.Windows.Forms.TextBox temperatureRealTextBox;
		private System.Windows.Forms.Label realPressureLbl;
		private System.Windows.Forms.Label realTemperatureLbl;
		private System.Windows.Forms.Panel downloadPanel;
		private System.Windows.Forms.TextBox downloadTextBox;
		private System.Windows.Forms.Panel diagnosticsPanel;
		private System.Windows.Forms.TextBox diagnosticsTextBox;
		/// <summary>
		/// This grid is public, so it can be reached from outside the form. Like any WinForms
		/// control, it should only be read or changed on the thread that created it, and callers on
		/// other threads need Invoke.
		/// </summary>
		public System.Windows.Forms.DataGridView conditionsGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn conditionColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn conditionStatusColumn;
		private System.Windows.Forms.Panel programPanel;
		private System.Windows.Forms.TextBox programTextBox;
		public System.Windows.Forms.DataGridView jobListDataGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn jobColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn jobSizeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn startLocationColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn endLocationColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn durationColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn minPressureColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn maxPressureColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn minTemperatureColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn maxTemperatureColumn;
		private System.Windows.Forms.DataGridView programStepsDataGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn intervalNumberColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn sampleRateColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn intervalDurationColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn totalSamplesColumn;
		private System.Windows.Forms.Button downloadAllBtn;
		private System.Windows.Forms.Button deleteAllJobsBtn;
		private System.Windows.Forms.CheckBox sroModeCheckBox;
		private System.Windows.Forms.CheckBox fastSamplingModeCheckBox;
		private System.Windows.Forms.Button writeProgramBtn;
		private System.Windows.Forms.Panel summaryNumberPanel;
		private System.Windows.Forms.Label samplesRemainingLbl;
		private System.Windows.Forms.Label intervalDurationLbl;
		private System.Windows.Forms.Label samplesLbl;
		private System.Windows.Forms.Panel setupPanel;
		private System.Windows.Forms.TextBox whatToSetupTextBox;
		private System.Windows.Forms.Button calibrationsBtn;
		private System.Windows.Forms.Button programBtn;
		private System.Windows.Forms.Panel calibrationsPanel;
		private System.Windows.Forms.Button writeCalibrationsBtn;
		private System.Windows.Forms.Button readCalibrationsBtn;
		private System.Windows.Forms.TextBox calibrationsTextBox;
		private System.Windows.Forms.Panel downloadJobsPanel;
		private System.Windows.Forms.Panel selectPressureTypePanel;
		/// <summary>
		/// This numeric editor sits among the pressure-type controls, next to the gauge and
		/// absolute radio buttons and its own label and units label.
		/// </summary>
		private System.Windows.Forms.NumericUpDown atmosphereEdit;
		private System.Windows.Forms.Label atmosphereLbl;
		/// <summary>
		/// In WinForms, radio buttons that share a parent container are mutually exclusive. Each
		/// group declared below therefore yields one checked choice, as long as its buttons share a
		/// parent.
		/// </summary>
		private System.Windows.Forms.RadioButton gaugePressureRadioButton;
		private System.Windows.Forms.RadioButton absolutePressureRadioButton;
		private System.Windows.Forms.Button selectPressureTypeNextBtn;
		private System.Windows.Forms.Button selectPressureTypeBackBtn;
		private System.Windows.Forms.Panel selectPressureUnitsPanel;
		private System.Windows.Forms.Button selectPressureUnitsNextBtn;
		private System.Windows.Forms.RadioButton kPaRadioButton;
		private System.Windows.Forms.RadioButton psiRadioButton;
		private System.Windows.Forms.RadioButton kgcm2RadioButton;
		private System.Windows.Forms.RadioButton MPaRadioButton;
		private System.Windows.Forms.RadioButton barRadioButton;
		private System.Windows.Forms.Panel selectTemperatureUnitsPanel;
		private System.Windows.Forms.RadioButton kelvinRadioButton;
		private System.Windows.Forms.Button selectTemperatureUnitsNextBtn;
		private System.Windows.Forms.Button selectTemperatureUnitsBackBtn;
		private System.Windows.Forms.RadioButton fahrenheitRadioButton;
		private System.Windows.Forms.RadioButton celsiusRadioButton;
		private System.Windows.Forms.Panel selectFileFormatPanel;
		private System.Windows.Forms.RadioButton dotTxtRadioButton;
		private System.Windows.Forms.Button selectFileFormatNextBtn;
		private System.Windows.Forms.Button selectFileFormatBackBtn;
		private System.Windows.Forms.RadioButton dotRecOldRadioButton;
		private System.Windows.Forms.RadioButton dotRecRadioButton;
		private System.Windows.Forms.RadioButton dotCsvRadioButton;
		private System.Windows.Forms.Panel selectTimeFormatPanel;
		private System.Windows.Forms.RadioButton realAndElapsedTimeRadioButton;
		private System.Windows.Forms.Button selectTimeFormatNextBtn;
		private System.Windows.Forms.Button selectTimeFormatBackBtn;
		private System.Windows.Forms.RadioButton realTimeRadioButton;
		private System.Windows.Forms.RadioButton elapsedTimeRadioButton;
		private System.Windows.Forms.Panel selectJobStartTimePanel;
		private System.Windows.Forms.Button selectJobStartTimeNextBtn;
		private System.Windows.Forms.Button selectJobStartTimeBackBtn;
		/// <summary>
		/// Like the public grids, these pickers can be reached from outside the form and follow the
		/// same UI-thread rule.
		/// </summary>
		public System.Windows.Forms.DateTimePicker startTimeDateTimePicker;
		public System.Windows.Forms.DateTimePicker startDateDateTimePicker;
		private System.Windows.Forms.Label atmosphereUnitsLbl;
		private System.Windows.Forms.Button unitsOfMeasureBtn;
		private System.Windows.Forms.Panel unitsOfMeasurePanel;
		private System.Windows.Forms.TextBox unitsOfMeasureTextBox;
		/// <summary>
		/// A System.Timers.Timer raises Elapsed on a thread-pool thread unless its
		/// SynchronizingObject is set. A handler that updates the sampling text boxes must then
		/// marshal back to the UI thread.
		/// </summary>
		private System.Timers.Timer samplingTimer;
		private System.Windows.Forms.Button downloadSingleJobBtn;
		private System.Windows.Forms.Panel utilitiesPanel;
		private System.Windows.Forms.TextBox utilitiesTextBox;
		private System.Windows.Forms.Button utilitiesBtn;
		private System.Windows.Forms.Button unitConverterBtn;
		private System.Windows.Forms.Button batteryEstimatorBtn;
		private System.Windows.Forms.Button diagnosticsBtn;
		private System.Windows.Forms.ToolTip menuToolTip;
		private System.Windows.Forms.ToolTip homeToolTip;
		private System.Windows.Forms.ToolTip utilitiesToolTip;
		private System.Windows.Forms.ToolTip fullModeToolTip;
		private System.Windows.Forms.TextBox jobNumberTextBox;
		/// <summary>
		/// Starts as an explicit null, so any use must first check that an instance has been
		/// assigned.
		/// </summary>
		private mainForm mainFormInstance = null;
		private genericMemoryTool  connectedMemoryTool;
		/// <summary>
		/// These four public values start at -1, which is outside the range of any non-negative
		/// value they may later hold.
		/// </summary>
		public int globalPressureNP = -1;
		public int globalPressureNT = -1;
		public int globalTemperatureNP = -1;
		public int globalTemperatureNT = -1;

		/// <summary>
		/// The backup copies also start at -1, so before any assignment each backup matches its
		/// live counterpart.
		/// </summary>
		private int globalPressureNP_backup = -1;
		private int globalPressureNT_backup = -1;
		private int globalTemperatureNP_backup = -1;
		private int globalTemperatureNT_backup = -1;

		/// <summary>
		/// These strings have no initializer and stay null until assigned. Calling a method on one
		/// before then throws, while string concatenation treats null as empty.
		/// </summary>
		string pressureUnits;
		string temperatureUnits;
		string temperatureUnitsAbbriviated;

		/// <summary>
		/// The job index starts at 0, but both menu indexes start at 1. Code that compares or steps
		/// these must allow for the different starting points.
		/// </summary>
		int downloadJobIndex = 0;
		int mainMenuSystemIndex = 1;
		int subMenuSystemIndex = 1;
		/// <summary>
		/// This multiplier is a double holding its initial value. Any pressure scaled by it uses
		/// this factor until the field is reassigned.
		/// </summary>
		double pressureUnitsMulitplier = 0.006894757;

        private System.Windows.Forms.TextBox txtEdit;


		/// <summary>
		/// Follows the standard disposal pattern. With disposing true, the call comes from
		/// Dispose() and managed resources are freed. With disposing false, only the base class
		/// runs.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The null check stops Dispose from throwing when no component container was ever
			// created. Because of the disposing condition, the container is skipped on the
			// finalizer path, where managed objects may already be gone.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// Runs on every call, so the Form always frees its window handle and child controls,
			// whether or not the container existed.
			base.Dispose( disposing );
		}
	}
}
