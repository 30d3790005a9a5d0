/*
 * Applies the main form's current theme colours, button images and label font to the settings
 * form's controls, and lays out the form. initialize runs the appearance passes, sets the enabled
 * state from the main form's communication state, then copies two settings and the user level onto
 * the form. update reruns all of initialize, while refreshSettingsForm only reapplies the
 * user-level controls. setSize sizes the form from filePanel and lines up the bottom buttons from
 * right to left.
 */
namespace Gateway
{
	using System.Windows.Forms;
	using System.Drawing;
	/// <summary>
	/// Summary description for settingsForm.
	/// </summary>
	public partial class settingsForm : Form
	{
		#region applyTheme Public Method
		/// <summary>
		/// Applies a theme to this control.
		/// </summary>
		public void applyTheme()
		{
			// Every value is read from mainFormInstance when the call is made, so calling
			// applyTheme again after the main form's theme changes repaints the form with the new
			// values.
			BackgroundImage=this.mainFormInstance.DebugFormBackground;

			// Labels, list boxes, group boxes, check boxes, radio buttons and combo boxes all get
			// the same label text colour. Each control is set by name, so a control added to the
			// form stays in its default colour until a line for it is added here.
			settingslistBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            userAccessFunctionsCheckedListBox.ForeColor = mainFormInstance.DebugLabelTextColor;
            timeFilterSelectComboBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            fileGroupBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            timeFormatGroupBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            elapsedTimeRadioButton.ForeColor=mainFormInstance.DebugLabelTextColor;
            realTimeRadioButton.ForeColor=mainFormInstance.DebugLabelTextColor;
            timeFilterGroupBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            dataSmoothingCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            encodeDataFilesCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            unitsGroupBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            pressureUnitsGroupBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            pressureUnitsLbl.ForeColor=mainFormInstance.DebugLabelTextColor;
            atmosphereLbl.ForeColor=mainFormInstance.DebugLabelTextColor;
            temperatureUnitsGroupBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            temperatureUnitsLbl.ForeColor=mainFormInstance.DebugLabelTextColor;
            advancedGroupBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            debugGroupBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            communicationWindowCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            showJobLocationCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            writeToolHistoryCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            appearanceGroupBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            deviceInfomationQuickPanelCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            deviceInformationGroupBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            serialNumberCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            toolTypeCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            boardTypeCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            calibrationDateCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            pressureRatingCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            memoryModeCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            temperatureRatingCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            housingMaterialCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            transducerMaterialCheckBox .ForeColor=mainFormInstance.DebugLabelTextColor;
            firmwareDateCheckBox .ForeColor=mainFormInstance.DebugLabelTextColor;
            memoryInfomationQuickPanelCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            dataSamplingQuickPanelCheckBox    .ForeColor=mainFormInstance.DebugLabelTextColor;
            calibrationsQuickPanelCheckBox .ForeColor=mainFormInstance.DebugLabelTextColor;
            themeLbl .ForeColor=mainFormInstance.DebugLabelTextColor;
            quickPanelsGroupBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            toolHistoryErrorToleranceGroupBox .ForeColor=mainFormInstance.DebugLabelTextColor;
            pressureErrorToleranceLbl .ForeColor=mainFormInstance.DebugLabelTextColor;
            temperatureErrorToleranceLbl  .ForeColor=mainFormInstance.DebugLabelTextColor;
            pressureCalculationFactorGroupBox .ForeColor=mainFormInstance.DebugLabelTextColor;
            temperatureCalculationFactorGroupBox .ForeColor=mainFormInstance.DebugLabelTextColor;
            pressureFullScalePercentRadioButton .ForeColor=mainFormInstance.DebugLabelTextColor;
            pressureAbsoluteValueRadioButton .ForeColor=mainFormInstance.DebugLabelTextColor;
            temperatureFullScalePercentRadioButton.ForeColor =mainFormInstance.DebugLabelTextColor;
            temperatureAbsoluteValueRadioButton .ForeColor=mainFormInstance.DebugLabelTextColor;
            boldFontCheckBox .ForeColor=mainFormInstance.DebugLabelTextColor;
            userAccessGroupBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            accessFunctionsLbl .ForeColor=mainFormInstance.DebugLabelTextColor;
            fileFormatgroupBox .ForeColor=mainFormInstance.DebugLabelTextColor;
            advancedCommunicationsCheckBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            languageLbl.ForeColor=mainFormInstance.DebugLabelTextColor;
            toolBarStyleLbl .ForeColor=mainFormInstance.DebugLabelTextColor;
            decimalPlacesLbl .ForeColor=mainFormInstance.DebugLabelTextColor;

            // Numeric edit boxes use their own foreground and background colour pair instead of
            // the label colour, so their text stays readable on whatever back colour the theme
            // gives them.
            secondsTimeFilterToleranceEdit .ForeColor=mainFormInstance.DebugNumericUpDownColor;
            secondsTimeFilterEdit .ForeColor=mainFormInstance.DebugNumericUpDownColor;
            decimalPlacesEdit .ForeColor=mainFormInstance.DebugNumericUpDownColor;
            atmosphereEdit .ForeColor=mainFormInstance.DebugNumericUpDownColor;
            pressureErrorTolleranceEdit  .ForeColor=mainFormInstance.DebugNumericUpDownColor;
            temperatureErrorTolleranceEdit  .ForeColor=mainFormInstance.DebugNumericUpDownColor;
            calibrationExpiryEdit  .ForeColor=mainFormInstance.DebugNumericUpDownColor;

            // The background colour block covers six edit boxes, fewer than the foreground block
            // just above it.
            secondsTimeFilterToleranceEdit.BackColor=mainFormInstance.DebugNumericUpDownBackColor;
            secondsTimeFilterEdit.BackColor=mainFormInstance.DebugNumericUpDownBackColor;
            decimalPlacesEdit.BackColor=mainFormInstance.DebugNumericUpDownBackColor;
            atmosphereEdit.BackColor=mainFormInstance.DebugNumericUpDownBackColor;
            pressureErrorTolleranceEdit.BackColor=mainFormInstance.DebugNumericUpDownBackColor;
            temperatureErrorTolleranceEdit.BackColor=mainFormInstance.DebugNumericUpDownBackColor;

            // The logo path text box takes the numeric edit foreground colour rather than the
            // label colour, so it matches the edit boxes.
            customLogoPathTextBox.ForeColor=mainFormInstance.DebugNumericUpDownColor;
            pressureUnitsComboBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            temperatureUnitsComboBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            themeComboBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            userLevelComboBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            languageComboBox.ForeColor=mainFormInstance.DebugLabelTextColor;
            toolbarStyleComboBox .ForeColor=mainFormInstance.DebugLabelTextColor;

            // Apply theme to all the buttons...
            testBtn.BackgroundImage=mainFormInstance.DebugButtonImage;
			// Each of these seven buttons shows DebugButtonImage when its get...EnabledState
			// method returns true and ButtonImageDisabled otherwise. The getters are read when
			// applyTheme runs, and initialize calls applyTheme before disableControls and
			// enableControls, so there the images reflect the enabled state from before those
			// calls.
			if (getDefaultsButtonEnabledState()) { defaultsBtn.BackgroundImage=mainFormInstance.DebugButtonImage; } else { defaultsBtn.BackgroundImage=mainFormInstance.ButtonImageDisabled; }
			if (getOKButtonEnabledState()) { okBtn.BackgroundImage=mainFormInstance.DebugButtonImage; } else { okBtn.BackgroundImage=mainFormInstance.ButtonImageDisabled; }
			if (getFormatButtonEnabledState()) { formatBtn.BackgroundImage=mainFormInstance.DebugButtonImage; } else { formatBtn.BackgroundImage=mainFormInstance.ButtonImageDisabled; }
			if (getBackupButtonEnabledState()) { backupBtn.BackgroundImage=mainFormInstance.DebugButtonImage; } else { backupBtn.BackgroundImage=mainFormInstance.ButtonImageDisabled; }
			if (getBrowseButtonEnabledState()) { browseBtn.BackgroundImage=mainFormInstance.DebugButtonImage; } else { browseBtn.BackgroundImage=mainFormInstance.ButtonImageDisabled; }
			if (getImportSettingsButtonEnabledState()) { importSettingsBtn.BackgroundImage=mainFormInstance.DebugButtonImage; } else { importSettingsBtn.BackgroundImage=mainFormInstance.ButtonImageDisabled; }
			if (getExportSettingsButtonEnabledState()) { exportSettingsBtn.BackgroundImage=mainFormInstance.DebugButtonImage; } else { exportSettingsBtn.BackgroundImage=mainFormInstance.ButtonImageDisabled; }

			// All eight buttons get the same text colour whether they are enabled or not. Only the
			// background image shows the difference.
			testBtn.ForeColor=mainFormInstance.DebugButtonTextColor;
			defaultsBtn.ForeColor=mainFormInstance.DebugButtonTextColor;
			okBtn.ForeColor=mainFormInstance.DebugButtonTextColor;
			importSettingsBtn.ForeColor=mainFormInstance.DebugButtonTextColor;
			exportSettingsBtn.ForeColor=mainFormInstance.DebugButtonTextColor;
			formatBtn.ForeColor=mainFormInstance.DebugButtonTextColor;
			backupBtn.ForeColor=mainFormInstance.DebugButtonTextColor;
			browseBtn.ForeColor=mainFormInstance.DebugButtonTextColor;
		}
		#endregion
		#region applyFont Public Method
		/// <summary>
		/// Applies a font to this control and all it's child controls
		/// </summary>
		public void applyFont()
		{
			// Change the fonts...
			settingslistBox.Font=mainFormInstance.LabelFont;


			// Apply font to all the selection comboboxs...
			timeFilterSelectComboBox.Font = mainFormInstance.LabelFont;
			// The logo path text box is set here together with the combo boxes, so it uses the
			// same label font.
			customLogoPathTextBox.Font = mainFormInstance.LabelFont; 
			themeComboBox.Font = mainFormInstance.LabelFont;
			toolbarStyleComboBox.Font = mainFormInstance.LabelFont;
			languageComboBox.Font = mainFormInstance.LabelFont;
			temperatureUnitsComboBox.Font = mainFormInstance.LabelFont;
			pressureUnitsComboBox.Font = mainFormInstance.LabelFont;

			// Apply fonts to the edit boxes...
			secondsTimeFilterToleranceEdit.Font=mainFormInstance.LabelFont;
			// Edit boxes take the label font as well, so their text size follows the main form's
			// LabelFont setting.
			secondsTimeFilterEdit.Font=mainFormInstance.LabelFont;
			atmosphereEdit.Font=mainFormInstance.LabelFont;
			pressureErrorTolleranceEdit.Font=mainFormInstance.LabelFont;
			temperatureErrorTolleranceEdit.Font=mainFormInstance.LabelFont;
			calibrationExpiryEdit.Font=mainFormInstance.LabelFont;

		}
		#endregion
		#region initialize Public Method
		/// <summary>
		/// initializes the settings form
		/// </summary>
		public void initialize()
		{			
			// Theme and font are applied first so the controls are styled before their enabled
			// state and values are set.
			applyTheme();
			applyFont();
            // Controls are disabled every time before anything else, so each path below starts
            // from a known disabled state.
            disableControls();

            // When the main form reports ControlsDisabled, the form stays disabled. Otherwise it
            // is enabled only if no communication is in progress. A busy link leaves the controls
            // disabled from the earlier call.
            if (mainFormInstance.ControlsDisabled)
            {
                disableControls();
            }
            else
            {
                if(!mainFormInstance.CommunicationBusy)
                {
                    enableControls();
                }
            }

			// Check states are copied from the main form after the enable and disable pass, so
			// these two check boxes show the current settings whether or not they can be edited.
			setDataSmoothingCheckBoxCheckedState(mainFormInstance.EnableDataSmoothing);
            setEncodeDataFileCheckBoxCheckedState(mainFormInstance.EncodeDataFile);
            // User-level controls are set last, so they can override the enabled state chosen
            // above for the current access level.
            setUserLevelControls();
            
        }
		#endregion
		#region update Public Method
		/// <summary>
		/// USes the current communications state to update this control
		/// </summary>
		public void update()
        {    
            // Reruns the full initialize sequence: theme, font, enabled state, setting values and
            // user-level controls are all set again from the main form's current state.
            initialize();
        }
		#endregion
        #region refreshSettingsForm Public Method
        /// <summary>
        /// Refreshes the control to update for settings changes or user level
        /// </summary>
        public void refreshSettingsForm()
        {
            // Only the user-level controls are refreshed here. Theme, fonts and the enabled state
            // stay as initialize last left them.
            setUserLevelControls();
        }
        #endregion
		#region setSize Method
		/// <summary>
		/// Sets the size of the groupbox based on the control locations
		/// </summary>
		private void setSize()
		{

			// Width reaches 10 pixels past filePanel's right edge. For example, Left 8 and Width
			// 600 give 618. Height is filePanel's height plus 10 plus room for two button heights.
			// For example, 400 + 10 + 2 × 25 gives 460. filePanel.Top is not included in the
			// height.
			this.Width=filePanel.Left+filePanel.Width+10;  this.Height=filePanel.Height+(10)+okBtn.Height * 2;

			// Buttons are placed from right to left. okBtn ends 2 pixels inside filePanel's right
			// edge, and each button after it sits 5 pixels left of the one placed before. For
			// example, with filePanel.Right at 608 and 75-pixel buttons, the Left values are 531,
			// 451, 371 and 291. The lines must stay in this order because each one reads the
			// previous button's Left.
			okBtn.Left=filePanel.Right-okBtn.Width-2;
			defaultsBtn.Left=okBtn.Left-defaultsBtn.Width-5;
			exportSettingsBtn.Left=defaultsBtn.Left-exportSettingsBtn.Width-5;
			importSettingsBtn.Left=exportSettingsBtn.Left-importSettingsBtn.Width-5;

		}
		#endregion




    }
}
