using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;
using Microsoft.VisualBasic;




namespace Gateway
{
    public partial class mainForm : Form
    {
        #region Delegates

	        /// <summary>
	        /// Can be called from any thread. While the strip's handle has not been created yet,
	        /// InvokeRequired is false, so before the form is shown the property is set directly on
	        /// the calling thread.
	        /// </summary>
	        private void setCloseAllToolStripMenuItemEnabledState(bool enabled)
	        {
	            // ToolStrip items are not controls and have no InvokeRequired of their own, so the
	            // thread check goes through mainToolStrip, the strip that owns them. Every
	            // menu-item and tool-button setter down to setAboutToolStripMenuItemVisibleState
	            // follows this rule.
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                // Invoke blocks this thread until the UI thread has run the call, so the
	                // change is in place when this returns. If the UI thread is itself waiting on
	                // the calling thread, this call never returns. On the UI thread the re-entered
	                // method finds InvokeRequired false and takes the direct branch, so the
	                // recursion is only one level deep.
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setCloseAllToolStripMenuItemEnabledState),
	                        enabled
	                );
	            }
	            else
	            {
	                this.closeAllToolStripMenuItem.Enabled = enabled;
	            }
	        }

	        /// <summary>
	        /// The parameter is applied to Visible, not Enabled. The item's Enabled flag is left as
	        /// it was, so a hidden item shown again keeps its earlier enabled state.
	        /// </summary>
	        private void setCloseAllToolStripMenuItemVisibleState(bool enabled)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setCloseAllToolStripMenuItemVisibleState),
	                        enabled
	                );
	            }
	            else
	            {
	                this.closeAllToolStripMenuItem.Visible = enabled;
	            }
	        }

	        private void setSettingsToolStripButtonEnabledState(bool enabled)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setSettingsToolStripButtonEnabledState),
	                        enabled
	                );
	            }
	            else
	            {
	                this.settingsToolStripButton.Enabled = enabled;
	            }
	        }

	        private void setSettingsToolStripButtonVisibleState(bool enabled)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setSettingsToolStripButtonVisibleState),
	                        enabled
	                );
	            }
	            else
	            {
	                this.settingsToolStripButton.Visible = enabled;
	            }
	        }

	        private void setSimpleModeToolStripButtonEnabledState(bool enabled)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setSimpleModeToolStripButtonEnabledState),
	                        enabled
	                );
	            }
	            else
	            {
	                this.simpleModeToolStripDropDownButton.Enabled = enabled;
	            }
	        }

	        private void setSimpleModeToolStripButtonVisibleState(bool enabled)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setSimpleModeToolStripButtonVisibleState),
	                        enabled
	                );
	            }
	            else
	            {
	                this.simpleModeToolStripDropDownButton.Visible = enabled;
	            }
	        }

	        private void setHelpToolStripDropDownButtonEnabledState(bool enabled)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setHelpToolStripDropDownButtonEnabledState),
	                        enabled
	                );
	            }
	            else
	            {
	                this.helpToolStripDropDownButton.Enabled = enabled;
	            }
	        }

	        private void setHelpToolStripDropDownButtonVisibleState(bool enabled)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setHelpToolStripDropDownButtonVisibleState),
	                        enabled
	                );
	            }
	            else
	            {
	                this.helpToolStripDropDownButton.Visible = enabled;
	            }
	        }

	        private void setSoftwareHelpToolStripMenuItemEnabledState(bool enabled)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setSoftwareHelpToolStripMenuItemEnabledState),
	                        enabled
	                );
	            }
	            else
	            {
	                this.softwareHelpToolStripMenuItem.Enabled = enabled;
	            }
	        }

	        private void setSoftwareHelpToolStripMenuItemVisibleState(bool enabled)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setSoftwareHelpToolStripMenuItemVisibleState),
	                        enabled
	                );
	            }
	            else
	            {
	                this.softwareHelpToolStripMenuItem.Visible = enabled;
	            }
	        }

	        private void setAboutToolStripMenuItemEnabledState(bool enabled)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setAboutToolStripMenuItemEnabledState),
	                        enabled
	                );
	            }
	            else
	            {
	                this.aboutToolStripMenuItem.Enabled = enabled;
	            }
	        }

	        private void setAboutToolStripMenuItemVisibleState(bool enabled)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setAboutToolStripMenuItemVisibleState),
	                        enabled
	                );
	            }
	            else
	            {
	                this.aboutToolStripMenuItem.Visible = enabled;
	            }
	        }


		/// <summary>
		/// Can be called from worker threads. The flag is read on the UI thread, so the caller gets
		/// the value the UI is showing at that moment rather than a read taken from outside the UI
		/// thread.
		/// </summary>
		private bool getConnectButtonEnabledState()
		{
			if (this.connectBtn.InvokeRequired)
			{
				// Invoke returns the Func result boxed as object, so it is cast back to bool. The
				// call blocks until the UI thread answers, with the same waiting rule as the
				// setters.
				return	(bool)	this.connectBtn.Invoke(
							new Func<bool>(getConnectButtonEnabledState)
							);
			}
			else
			{
				// Enabled reads false whenever a parent container is disabled, even if this
				// button's own flag is true. A false result therefore does not prove that
				// setConnectButtonEnabledState(false) was called.
				return	this.connectBtn.Enabled;
			}
		}

		/// <summary>
		/// Sets Enabled and the background image together, so the look always matches the state.
		/// Setting connectBtn.Enabled anywhere else leaves the image out of step with it.
		/// </summary>
		private void setConnectButtonEnabledState(bool enabled)
		{
			if (this.connectBtn.InvokeRequired)
			{
				this.connectBtn.Invoke(
						new Action<bool>(setConnectButtonEnabledState),
						enabled
						);
			}
			else
			{
				this.connectBtn.Enabled				= enabled;

				// The background image follows the flag: buttonImage when enabled,
				// buttonImageDisabled when not. Both branches run in the same UI-thread pass as
				// the Enabled change, so no repaint shows one without the other.
				if (enabled)
				{
					this.connectBtn.BackgroundImage = buttonImage;
				}
				else
				{
					this.connectBtn.BackgroundImage = buttonImageDisabled;
				}
			}

		}

		/// <summary>
		/// The argument sets Visible. Hiding the group box also hides every control inside it; when
		/// it is shown again, each child appears according to its own Visible flag.
		/// </summary>
		private void setComPortDetectGroupBoxVisibleState(bool enabled)
		{
			if (this.comPortDetectGroupBox.InvokeRequired)
			{
				this.comPortDetectGroupBox.Invoke(
						new Action<bool>(setComPortDetectGroupBoxVisibleState),
						enabled
						);
			}
			else
			{
				this.comPortDetectGroupBox.Visible = enabled;
			}
		}

		/// <summary>
		/// Marshals to the UI thread like the rest. The edit control and its label have separate
		/// setters, so callers change both to keep them matching.
		/// </summary>
		private void setComPortEditEnabledState(bool enabled)
		{
			if (this.comPortEdit.InvokeRequired)
			{
				this.comPortEdit.Invoke(
						new Action<bool>(setComPortEditEnabledState),
						enabled
						);
			}
			else
			{
				this.comPortEdit.Enabled = enabled;
			}
		}

		private void setComPortEditVisibleState(bool enabled)
		{
			if (this.comPortEdit.InvokeRequired)
			{
				this.comPortEdit.Invoke(
						new Action<bool>(setComPortEditVisibleState),
						enabled
						);
			}
			else
			{
				this.comPortEdit.Visible = enabled;
			}
		}

		/// <summary>
		/// Kept separate from the edit control's setter. Callers pair the two so the label and the
		/// field agree.
		/// </summary>
		private void setComPortLabelEnabledState(bool enabled)
		{
			if (this.comPortLbl.InvokeRequired)
			{
				this.comPortLbl.Invoke(
						new Action<bool>(setComPortLabelEnabledState),
						enabled
						);
			}
			else
			{
				this.comPortLbl.Enabled = enabled;
			}
		}

		private void setComPortLabelVisibleState(bool enabled)
		{
			if (this.comPortLbl.InvokeRequired)
			{
				this.comPortLbl.Invoke(
						new Action<bool>(setComPortLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.comPortLbl.Visible = enabled;
			}
		}

		/// <summary>
		/// Disabling the group box makes every control inside it unusable. Their own Enabled flags
		/// are kept and take effect again once the box is re-enabled.
		/// </summary>
		private void setComPortDetectGroupBoxEnabledState(bool enabled)
		{
			if (this.comPortDetectGroupBox.InvokeRequired)
			{
				this.comPortDetectGroupBox.Invoke(
						new Action<bool>(setComPortDetectGroupBoxEnabledState),
						enabled
						);
			}
			else
			{
				this.comPortDetectGroupBox.Enabled = enabled;
			}
		}

		/// <summary>
		/// Changes Enabled only. The check state is left untouched.
		/// </summary>
		private void setQuickConnectCheckBoxEnabledState(bool enabled)
		{
			if (this.quickConnectCheckBox.InvokeRequired)
			{
				this.quickConnectCheckBox.Invoke(
						new Action<bool>(setQuickConnectCheckBoxEnabledState),
						enabled
						);
			}
			else
			{
				this.quickConnectCheckBox.Enabled = enabled;
			}
		}

		private void setQuickConnectCheckBoxVisibleState(bool enabled)
		{
			if (this.quickConnectCheckBox.InvokeRequired)
			{
				this.quickConnectCheckBox.Invoke(
						new Action<bool>(setQuickConnectCheckBoxVisibleState),
						enabled
						);
			}
			else
			{
				this.quickConnectCheckBox.Visible = enabled;
			}
		}

		/// <summary>
		/// Reads on the UI thread, as the other getters do. The result is false whenever an
		/// enclosing container is disabled, regardless of this button's own flag.
		/// </summary>
		private bool getDownloadPrimaryButtonEnabledState()
		{
			if (this.downloadPrimaryBtn.InvokeRequired)
			{
				return	(bool)	this.downloadPrimaryBtn.Invoke(
							new Func<bool>(getDownloadPrimaryButtonEnabledState)
							);
			}
			else
			{
				return	this.downloadPrimaryBtn.Enabled;
			}
		}

		/// <summary>
		/// Unlike the sampling and connect buttons, no background image is swapped here. Only
		/// Enabled changes.
		/// </summary>
		private void setDownloadPrimaryButtonEnabledState(bool enabled)
		{
			if (this.downloadPrimaryBtn.InvokeRequired)
			{
				this.downloadPrimaryBtn.Invoke(
						new Action<bool>(setDownloadPrimaryButtonEnabledState),
						enabled
						);
			}
			else
			{
				this.downloadPrimaryBtn.Enabled				= enabled;
			}

		}

		/// <summary>
		/// Returns false while any parent is disabled, so it reports what the user can click, not
		/// just the button's own flag.
		/// </summary>
		private bool getStartSamplingButtonEnabledState()
		{
			if (this.startsamplingBtn.InvokeRequired)
			{
				return	(bool)	this.startsamplingBtn.Invoke(
							new Func<bool>(getStartSamplingButtonEnabledState)
							);
			}
			else
			{
				return startsamplingBtn.Enabled;
			}
		}

		/// <summary>
		/// Uses the same pairing of Enabled and background image as the connect button. Start and
		/// stop sampling therefore show their state the same way, as long as callers go through
		/// these setters.
		/// </summary>
		private void setStartSamplingButtonEnabledState(bool enabled)
		{
			if (this.startsamplingBtn.InvokeRequired)
			{
				this.startsamplingBtn.Invoke(
						new Action<bool>(setStartSamplingButtonEnabledState),
						enabled
						);
			}
			else
			{
				this.startsamplingBtn.Enabled				= enabled;

				if (enabled)
				{
					this.startsamplingBtn.BackgroundImage	= buttonImage;
				}
				else
				{
					this.startsamplingBtn.BackgroundImage	= buttonImageDisabled;
				}
			}
		}

		private bool getStopSamplingButtonEnabledState()
		{
			if (this.stopSamplingBtn.InvokeRequired)
			{
				return	(bool)	this.stopSamplingBtn.Invoke(
							new Func<bool>(getStopSamplingButtonEnabledState)
							);
			}
			else
			{
				return	stopSamplingBtn.Enabled;
			}
		}

		/// <summary>
		/// Same pairing as for start sampling, kept in step with it so the two buttons can be
		/// flipped in opposite directions from a worker thread.
		/// </summary>
		private void setStopSamplingButtonEnabledState(bool enabled)
		{
			if (this.stopSamplingBtn.InvokeRequired)
			{
				this.stopSamplingBtn.Invoke(
						new Action<bool>(setStopSamplingButtonEnabledState),
						enabled
						);
			}
			else
			{
				this.stopSamplingBtn.Enabled				= enabled;

				if (enabled)
				{
					this.stopSamplingBtn.BackgroundImage	= buttonImage;
				}
				else
				{
					this.stopSamplingBtn.BackgroundImage	= buttonImageDisabled;
				}
			}
		}

		/// <summary>
		/// Only Visible changes here. Enabled and the background image stay as the enabled-state
		/// setter last left them, so hiding and showing the button does not reset them.
		/// </summary>
		private void setStartSamplingButtonVisibleState(bool enabled)
		{
			if (this.startsamplingBtn.InvokeRequired)
			{
				this.startsamplingBtn.Invoke(
						new Action<bool>(setStartSamplingButtonVisibleState),
						enabled
						);
			}
			else
			{
				this.startsamplingBtn.Visible = enabled;
			}
		}

		/// <summary>
		/// Only Visible changes here, as with the start button. The enabled flag and image are kept
		/// while the button is hidden.
		/// </summary>
		private void setStopSamplingButtonVisibleState(bool enabled)
		{
			if (this.stopSamplingBtn.InvokeRequired)
			{
				this.stopSamplingBtn.Invoke(
						new Action<bool>(setStopSamplingButtonVisibleState),
						enabled
						);
			}
			else
			{
				this.stopSamplingBtn.Visible = enabled;
			}
		}

		/// <summary>
		/// Changes Enabled only. The check state is left untouched, so a disabled box still holds
		/// the user's last choice.
		/// </summary>
		private void setSaveSamplesCheckBoxEnabledState(bool enabled)
		{
			if (this.saveSamplesCheckBox.InvokeRequired)
			{
				this.saveSamplesCheckBox.Invoke(
						new Action<bool>(setSaveSamplesCheckBoxEnabledState),
						enabled
						);
			}
			else
			{
				this.saveSamplesCheckBox.Enabled = enabled;
			}
		}

		/// <summary>
		/// Reports what the user can click: false while any parent container is disabled.
		/// </summary>
		private bool getReadCalibrationsButtonEnabledState()
		{
			if (this.readCalibrationsBtn.InvokeRequired)
			{
				return	(bool)	this.readCalibrationsBtn.Invoke(
							new Func<bool>(getReadCalibrationsButtonEnabledState)
							);
			}
			else
			{
				return	this.readCalibrationsBtn.Enabled;
			}
		}

		/// <summary>
		/// Only Enabled changes here. No background image is paired with it.
		/// </summary>
		private void setReadCalibrationsButtonEnabledState(bool enabled)
		{
			if (this.readCalibrationsBtn.InvokeRequired)
			{
				this.readCalibrationsBtn.Invoke(
						new Action<bool>(setReadCalibrationsButtonEnabledState),
						enabled
						);
			}
			else
			{
				this.readCalibrationsBtn.Enabled				= enabled;
			}

		}

		private bool getWriteCalibrationsButtonEnabledState()
		{
			if (this.writeCalibrationsBtn.InvokeRequired)
			{
				return	(bool)	this.writeCalibrationsBtn.Invoke(
							new Func<bool>(getWriteCalibrationsButtonEnabledState)
							);
			}
			else
			{
				return	this.writeCalibrationsBtn.Enabled;
			}
		}

		private void setWriteCalibrationsButtonEnabledState(bool enabled)
		{
			if (this.writeCalibrationsBtn.InvokeRequired)
			{
				this.writeCalibrationsBtn.Invoke(
						new Action<bool>(setWriteCalibrationsButtonEnabledState),
						enabled
						);
			}
			else
			{
				this.writeCalibrationsBtn.Enabled = enabled;
			}

		}

		private void setReadCalibrationsButtonVisibleState(bool enabled)
		{
			if (this.readCalibrationsBtn.InvokeRequired)
			{
				this.readCalibrationsBtn.Invoke(
						new Action<bool>(setReadCalibrationsButtonVisibleState),
						enabled
						);
			}
			else
			{
				this.readCalibrationsBtn.Visible = enabled;
			}

		}

		private void setWriteCalibrationsButtonVisibleState(bool enabled)
		{
			if (this.writeCalibrationsBtn.InvokeRequired)
			{
				this.writeCalibrationsBtn.Invoke(
						new Action<bool>(setWriteCalibrationsButtonVisibleState),
						enabled
						);
			}
			else
			{
				this.writeCalibrationsBtn.Visible = enabled;
			}

		}

		/// <summary>
		/// The device and local elapsed-time labels have separate setters. Callers switch both when
		/// they should show or hide together.
		/// </summary>
		private void setDeviceTimeElaspsedLabelVisibleState(bool enabled)
		{
			if (this.deviceTimeElaspsedLbl.InvokeRequired)
			{
				this.deviceTimeElaspsedLbl.Invoke(
						new Action<bool>(setDeviceTimeElaspsedLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.deviceTimeElaspsedLbl.Visible = enabled;
			}

		}

		private void setTimeElaspsedLabelVisibleState(bool enabled)
		{
			if (this.timeElaspsedLbl.InvokeRequired)
			{
				this.timeElaspsedLbl.Invoke(
						new Action<bool>(setTimeElaspsedLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.timeElaspsedLbl.Visible = enabled;
			}

		}

		private void setTotalJobsLabelEnabledState(bool enabled)
		{
			if (this.totalJobsLbl.InvokeRequired)
			{
				this.totalJobsLbl.Invoke(
						new Action<bool>(setTotalJobsLabelEnabledState),
						enabled
						);
			}
			else
			{
				this.totalJobsLbl.Enabled = enabled;
			}

		}

		private void setTotalJobsLabel2EnabledState(bool enabled)
		{
			if (this.totalJobsLbl2.InvokeRequired)
			{
				this.totalJobsLbl2.Invoke(
						new Action<bool>(setTotalJobsLabel2EnabledState),
						enabled
						);
			}
			else
			{
				this.totalJobsLbl2.Enabled = enabled;
			}

		}

		/// <summary>
		/// Disabling the panel makes every control inside it unusable. Their own flags come back
		/// into effect when the panel is enabled again.
		/// </summary>
		private void setTotalJobsPrimaryPanelEnabledState(bool enabled)
		{
			if (this.totalJobsPrimaryPanel.InvokeRequired)
			{
				this.totalJobsPrimaryPanel.Invoke(
						new Action<bool>(setTotalJobsPrimaryPanelEnabledState),
						enabled
						);
			}
			else
			{
				this.totalJobsPrimaryPanel.Enabled = enabled;
			}

		}

		/// <summary>
		/// The label and the text box for raw pressure have separate Enabled and Visible setters.
		/// Callers set all four to keep them consistent.
		/// </summary>
		private void setPressureRawLabelEnabledState(bool enabled)
		{
			if (this.pressureRawLbl.InvokeRequired)
			{
				this.pressureRawLbl.Invoke(
						new Action<bool>(setPressureRawLabelEnabledState),
						enabled
						);
			}
			else
			{
				this.pressureRawLbl.Enabled = enabled;
			}

		}

		private void setPressureRawLabelVisibleState(bool enabled)
		{
			if (this.pressureRawLbl.InvokeRequired)
			{
				this.pressureRawLbl.Invoke(
						new Action<bool>(setPressureRawLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.pressureRawLbl.Visible = enabled;
			}

		}

		/// <summary>
		/// Kept in step with the temperature text box setters in the same way as the pressure pair.
		/// </summary>
		private void setTemperatureRawLabelEnabledState(bool enabled)
		{
			if (this.temperatureRawLbl.InvokeRequired)
			{
				this.temperatureRawLbl.Invoke(
						new Action<bool>(setTemperatureRawLabelEnabledState),
						enabled
						);
			}
			else
			{
				this.temperatureRawLbl.Enabled = enabled;
			}

		}

		private void setTemperatureRawLabelVisibleState(bool enabled)
		{
			if (this.temperatureRawLbl.InvokeRequired)
			{
				this.temperatureRawLbl.Invoke(
						new Action<bool>(setTemperatureRawLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.temperatureRawLbl.Visible = enabled;
			}

		}

		private void setPressureRawTextBoxEnabledState(bool enabled)
		{
			if (this.pressureRawTextBox.InvokeRequired)
			{
				this.pressureRawTextBox.Invoke(
						new Action<bool>(setPressureRawTextBoxEnabledState),
						enabled
						);
			}
			else
			{
				this.pressureRawTextBox.Enabled = enabled;
			}

		}

		private void setPressureRawTextBoxVisibleState(bool enabled)
		{
			if (this.pressureRawTextBox.InvokeRequired)
			{
				this.pressureRawTextBox.Invoke(
						new Action<bool>(setPressureRawTextBoxVisibleState),
						enabled
						);
			}
			else
			{
				this.pressureRawTextBox.Visible = enabled;
			}

		}

		private void setTemperatureRawTextBoxEnabledState(bool enabled)
		{
			if (this.temperatureRawTextBox.InvokeRequired)
			{
				this.temperatureRawTextBox.Invoke(
						new Action<bool>(setTemperatureRawTextBoxEnabledState),
						enabled
						);
			}
			else
			{
				this.temperatureRawTextBox.Enabled = enabled;
			}

		}

		private void setTemperatureRawTextBoxVisibleState(bool enabled)
		{
			if (this.temperatureRawTextBox.InvokeRequired)
			{
				this.temperatureRawTextBox.Invoke(
						new Action<bool>(setTemperatureRawTextBoxVisibleState),
						enabled
						);
			}
			else
			{
				this.temperatureRawTextBox.Visible = enabled;
			}

		}

		/// <summary>
		/// The label and panel for each device detail are switched separately, from serialNumber
		/// down to transducerMaterial. A hidden panel hides everything inside it, whatever its own
		/// Visible flag says.
		/// </summary>
		private void setSerialNumberLabelVisibleState(bool enabled)
		{
			if (this.serialNumberLbl.InvokeRequired)
			{
				this.serialNumberLbl.Invoke(
						new Action<bool>(setSerialNumberLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.serialNumberLbl.Visible = enabled;
			}

		}

		private void setToolTypeLabelVisibleState(bool enabled)
		{
			if (this.toolTypeLbl.InvokeRequired)
			{
				this.toolTypeLbl.Invoke(
						new Action<bool>(setToolTypeLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.toolTypeLbl.Visible = enabled;
			}

		}

		private void setBoardTypeLabelVisibleState(bool enabled)
		{
			if (this.boardTypeLbl.InvokeRequired)
			{
				this.boardTypeLbl.Invoke(
						new Action<bool>(setBoardTypeLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.boardTypeLbl.Visible = enabled;
			}

		}

		private void setCalibrationDateDeviceLabelVisibleState(bool enabled)
		{
			if (this.calibrationDateDeviceLbl.InvokeRequired)
			{
				this.calibrationDateDeviceLbl.Invoke(
						new Action<bool>(setCalibrationDateDeviceLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.calibrationDateDeviceLbl.Visible = enabled;
			}

		}

		private void setPressureRatingLabelVisibleState(bool enabled)
		{
			if (this.pressureRatingLbl.InvokeRequired)
			{
				this.pressureRatingLbl.Invoke(
						new Action<bool>(setPressureRatingLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.pressureRatingLbl.Visible = enabled;
			}

		}

		private void setTemperatureRatingLabelVisibleState(bool enabled)
		{
			if (this.temperatureRatingLbl.InvokeRequired)
			{
				this.temperatureRatingLbl.Invoke(
						new Action<bool>(setTemperatureRatingLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.temperatureRatingLbl.Visible = enabled;
			}

		}

		private void setHousingMaterialLabelVisibleState(bool enabled)
		{
			if (this.housingMaterialLbl.InvokeRequired)
			{
				this.housingMaterialLbl.Invoke(
						new Action<bool>(setHousingMaterialLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.housingMaterialLbl.Visible = enabled;
			}

		}


		private void setTransducerMaterialLabelVisibleState(bool enabled)
		{
			if (this.transducerMaterialLbl.InvokeRequired)
			{
				this.transducerMaterialLbl.Invoke(
						new Action<bool>(setTransducerMaterialLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.transducerMaterialLbl.Visible = enabled;
			}

		}

		private void setFWDateLabelVisibleState(bool enabled)
		{
			if (this.fwDateLbl.InvokeRequired)
			{
				this.fwDateLbl.Invoke(
						new Action<bool>(setFWDateLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.fwDateLbl.Visible = enabled;
			}

		}

		private void setMemoryModeLabelVisibleState(bool enabled)
		{
			if (this.memoryModeLbl.InvokeRequired)
			{
				this.memoryModeLbl.Invoke(
						new Action<bool>(setMemoryModeLabelVisibleState),
						enabled
						);
			}
			else
			{
				this.memoryModeLbl.Visible = enabled;
			}

		}

		/// <summary>
		/// Hiding the panel hides all its child controls. Showing it again restores them according
		/// to their own Visible flags.
		/// </summary>
		private void setSerialNumberPanelVisibleState(bool enabled)
		{
			if (this.serialNumberPanel.InvokeRequired)
			{
				this.serialNumberPanel.Invoke(
						new Action<bool>(setSerialNumberPanelVisibleState),
						enabled
						);
			}
			else
			{
				this.serialNumberPanel.Visible = enabled;
			}

		}

		private void setToolTypePanelVisibleState(bool enabled)
		{
			if (this.toolTypePanel.InvokeRequired)
			{
				this.toolTypePanel.Invoke(
						new Action<bool>(setToolTypePanelVisibleState),
						enabled
						);
			}
			else
			{
				this.toolTypePanel.Visible = enabled;
			}

		}

		private void setBoardTypePanelVisibleState(bool enabled)
		{
			if (this.boardTypePanel.InvokeRequired)
			{
				this.boardTypePanel.Invoke(
						new Action<bool>(setBoardTypePanelVisibleState),
						enabled
						);
			}
			else
			{
				this.boardTypePanel.Visible = enabled;
			}

		}

		private void setCalibrationDateDevicePanelVisibleState(bool enabled)
		{
			if (this.calibrationDateDevicePanel.InvokeRequired)
			{
				this.calibrationDateDevicePanel.Invoke(
						new Action<bool>(setCalibrationDateDevicePanelVisibleState),
						enabled
						);
			}
			else
			{
				this.calibrationDateDevicePanel.Visible = enabled;
			}

		}

		private void setPressureRatingPanelVisibleState(bool enabled)
		{
			if (this.pressureRatingPanel.InvokeRequired)
			{
				this.pressureRatingPanel.Invoke(
						new Action<bool>(setPressureRatingPanelVisibleState),
						enabled
						);
			}
			else
			{
				this.pressureRatingPanel.Visible = enabled;
			}

		}

		private void setTemperatureRatingPanelVisibleState(bool enabled)
		{
			if (this.temperatureRatingPanel.InvokeRequired)
			{
				this.temperatureRatingPanel.Invoke(
						new Action<bool>(setTemperatureRatingPanelVisibleState),
						enabled
						);
			}
			else
			{
				this.temperatureRatingPanel.Visible = enabled;
			}

		}

		private void setHousingMaterialPanelVisibleState(bool enabled)
		{
			if (this.housingMaterialPanel.InvokeRequired)
			{
				this.housingMaterialPanel.Invoke(
						new Action<bool>(setHousingMaterialPanelVisibleState),
						enabled
						);
			}
			else
			{
				this.housingMaterialPanel.Visible = enabled;
			}

		}


		/// <summary>
		/// The last detail panel. It follows the same parent-hides-children rule as the panels
		/// above.
		/// </summary>
		private void setTransducerMaterialPanelVisibleState(bool enabled)
		{
			if (this.transducerMaterialPanel.InvokeRequired)
			{
				this.transducerMaterialPanel.Invoke(
						new Action<bool>(setTransducerMaterialPanelVisibleState),
						enabled
						);
			}
			else
			{
				this.transducerMaterialPanel.Visible = enabled;
			}

		}

		#endregion
    }

}
