/*
 * Lets code on any thread read or change the Enabled and Visible state of the main form's toolbar
 * entries, buttons, check boxes, labels, text boxes, panels and group box. Each method tests
 * InvokeRequired on a control. From a foreign thread it wraps itself in an Action<bool> or
 * Func<bool> and passes that to Control.Invoke, which runs it on the UI thread and blocks the
 * caller until it is done. On the UI thread it reads or writes the property directly. The connect
 * and sampling setters also swap the shared buttonImage and buttonImageDisabled backgrounds to
 * match the requested state.
 */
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
	        /// The thread test and the Invoke go through mainToolStrip rather than through the menu
	        /// item itself. The item's Enabled is then written on mainToolStrip's UI thread. The
	        /// other toolbar setters down to setAboutToolStripMenuItemVisibleState follow the same
	        /// route.
	        /// </summary>
	        private void setCloseAllToolStripMenuItemEnabledState(bool enabled)
	        {
	            // InvokeRequired is true when the caller is not the thread that created
	            // mainToolStrip's handle. Windows Forms does not allow UI state to be touched from
	            // such a thread.
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                // Invoke is synchronous: the worker thread waits while the UI thread re-enters
	                // this same method with the same argument. The re-entered call takes the else
	                // branch, so the recursion goes only one level deep.
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setCloseAllToolStripMenuItemEnabledState),
	                        enabled
	                );
	            }
	            else
	            {
	                // This line runs only on the UI thread, reached either by a direct call or by
	                // the marshalled re-entry above.
	                this.closeAllToolStripMenuItem.Enabled = enabled;
	            }
	        }

	        /// <summary>
	        /// Visible and Enabled are separate properties, so an item hidden here keeps whatever
	        /// Enabled value it had. Showing it again brings back that earlier state.
	        /// </summary>
	        private void setCloseAllToolStripMenuItemVisibleState(bool visible)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setCloseAllToolStripMenuItemVisibleState),
	                        visible
	                );
	            }
	            else
	            {
	                this.closeAllToolStripMenuItem.Visible = visible;
	            }
	        }

	        /// <summary>
	        /// The settings button is never asked whether invoke is required; mainToolStrip's
	        /// thread stands in for it.
	        /// </summary>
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

	        /// <summary>
	        /// This is the visibility counterpart of the settings enabled setter and uses the same
	        /// mainToolStrip marshalling.
	        /// </summary>
	        private void setSettingsToolStripButtonVisibleState(bool visible)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setSettingsToolStripButtonVisibleState),
	                        visible
	                );
	            }
	            else
	            {
	                this.settingsToolStripButton.Visible = visible;
	            }
	        }

	        /// <summary>
	        /// Despite the setter's name, it acts on the drop-down field
	        /// simpleModeToolStripDropDownButton.
	        /// </summary>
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

	        /// <summary>
	        /// This setter hides or shows the same simpleModeToolStripDropDownButton drop-down,
	        /// marshalling through mainToolStrip.
	        /// </summary>
	        private void setSimpleModeToolStripButtonVisibleState(bool visible)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setSimpleModeToolStripButtonVisibleState),
	                        visible
	                );
	            }
	            else
	            {
	                this.simpleModeToolStripDropDownButton.Visible = visible;
	            }
	        }

	        /// <summary>
	        /// Changes the Enabled state of helpToolStripDropDownButton, using the toolbar
	        /// marshalling pattern.
	        /// </summary>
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

	        /// <summary>
	        /// Changes the Visible state of helpToolStripDropDownButton, using the toolbar
	        /// marshalling pattern.
	        /// </summary>
	        private void setHelpToolStripDropDownButtonVisibleState(bool visible)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setHelpToolStripDropDownButtonVisibleState),
	                        visible
	                );
	            }
	            else
	            {
	                this.helpToolStripDropDownButton.Visible = visible;
	            }
	        }

	        /// <summary>
	        /// Works on softwareHelpToolStripMenuItem, still testing mainToolStrip for thread
	        /// affinity.
	        /// </summary>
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

	        /// <summary>
	        /// This is the visibility counterpart for softwareHelpToolStripMenuItem, with the same
	        /// marshalling.
	        /// </summary>
	        private void setSoftwareHelpToolStripMenuItemVisibleState(bool visible)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setSoftwareHelpToolStripMenuItemVisibleState),
	                        visible
	                );
	            }
	            else
	            {
	                this.softwareHelpToolStripMenuItem.Visible = visible;
	            }
	        }

	        /// <summary>
	        /// Changes the Enabled state of aboutToolStripMenuItem through mainToolStrip.
	        /// </summary>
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

	        /// <summary>
	        /// This is the last toolbar setter. From here on, every method marshals through the
	        /// control it changes instead of through mainToolStrip.
	        /// </summary>
	        private void setAboutToolStripMenuItemVisibleState(bool visible)
	        {
	            if (this.mainToolStrip.InvokeRequired)
	            {
	                this.mainToolStrip.Invoke(
	                        new Action<bool>(setAboutToolStripMenuItemVisibleState),
	                        visible
	                );
	            }
	            else
	            {
	                this.aboutToolStripMenuItem.Visible = visible;
	            }
	        }


		/// <summary>
		/// Reads connectBtn.Enabled from any thread. On a worker thread it re-runs itself on the UI
		/// thread as a Func&lt;bool&gt;.
		/// </summary>
		private bool getConnectButtonEnabledState()
		{
			if (this.connectBtn.InvokeRequired)
			{
				// Invoke returns object, so the bool produced by the re-entered call comes back
				// boxed and is unboxed by this cast.
				return	(bool)	this.connectBtn.Invoke(
							new Func<bool>(getConnectButtonEnabledState)
							);
			}
			else
			{
				return	this.connectBtn.Enabled;
			}
		}

		/// <summary>
		/// Besides Enabled, this setter swaps the background image: true shows buttonImage and
		/// false shows buttonImageDisabled.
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
				// Enabled and the image are both set inside this one UI-thread pass. A caller on
				// another thread therefore sees both changes applied before its Invoke returns.
				this.connectBtn.Enabled				= enabled;

				// The image is chosen from the requested value, not from reading Enabled back.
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
		/// The group box has its own InvokeRequired, so it marshals through itself.
		/// </summary>
		private void setComPortDetectGroupBoxVisibleState(bool visible)
		{
			if (this.comPortDetectGroupBox.InvokeRequired)
			{
				this.comPortDetectGroupBox.Invoke(
						new Action<bool>(setComPortDetectGroupBoxVisibleState),
						visible
						);
			}
			else
			{
				// Hiding the group box also takes every control placed inside it out of view.
				this.comPortDetectGroupBox.Visible = visible;
			}
		}

		/// <summary>
		/// Changes comPortEdit.Enabled, marshalling through comPortEdit itself.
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

		/// <summary>
		/// Hiding the edit control does not change its Enabled value; that setter above is
		/// separate.
		/// </summary>
		private void setComPortEditVisibleState(bool visible)
		{
			if (this.comPortEdit.InvokeRequired)
			{
				this.comPortEdit.Invoke(
						new Action<bool>(setComPortEditVisibleState),
						visible
						);
			}
			else
			{
				this.comPortEdit.Visible = visible;
			}
		}

		/// <summary>
		/// Disabling the label greys its text but keeps it on screen; the visibility setter below
		/// is what hides it.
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

		/// <summary>
		/// Shows or hides comPortLbl independently of its Enabled state.
		/// </summary>
		private void setComPortLabelVisibleState(bool visible)
		{
			if (this.comPortLbl.InvokeRequired)
			{
				this.comPortLbl.Invoke(
						new Action<bool>(setComPortLabelVisibleState),
						visible
						);
			}
			else
			{
				this.comPortLbl.Visible = visible;
			}
		}

		/// <summary>
		/// Disabling this container makes every control inside it unusable, because Windows Forms
		/// carries a parent's disabled state down to its children.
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
		/// A disabled check box keeps its Checked value; only user clicks are blocked.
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

		/// <summary>
		/// Toggles quickConnectCheckBox.Visible with the same one-level self-invoke.
		/// </summary>
		private void setQuickConnectCheckBoxVisibleState(bool visible)
		{
			if (this.quickConnectCheckBox.InvokeRequired)
			{
				this.quickConnectCheckBox.Invoke(
						new Action<bool>(setQuickConnectCheckBoxVisibleState),
						visible
						);
			}
			else
			{
				this.quickConnectCheckBox.Visible = visible;
			}
		}

		/// <summary>
		/// Uses the same Func&lt;bool&gt; round trip as the connect getter, here for
		/// downloadPrimaryBtn.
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
		/// Unlike the connect and sampling setters, this one leaves the background image untouched,
		/// so only Enabled changes.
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
		/// This getter reads the start sampling button's Enabled flag and has no image logic.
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
		/// Like the connect setter, this one pairs Enabled with the matching background image.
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

				// For example, passing false sets Enabled to false and selects
				// buttonImageDisabled.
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

		/// <summary>
		/// Reads stopSamplingBtn.Enabled, unboxing the result when the call was marshalled.
		/// </summary>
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
		/// The start and stop sampling setters assign the same two image fields, so both buttons
		/// show the same artwork for a given state.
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
		/// Hiding the button leaves its Enabled value and current image as they were.
		/// </summary>
		private void setStartSamplingButtonVisibleState(bool visible)
		{
			if (this.startsamplingBtn.InvokeRequired)
			{
				this.startsamplingBtn.Invoke(
						new Action<bool>(setStartSamplingButtonVisibleState),
						visible
						);
			}
			else
			{
				this.startsamplingBtn.Visible = visible;
			}
		}

		/// <summary>
		/// Shows or hides stopSamplingBtn without touching its image or Enabled state.
		/// </summary>
		private void setStopSamplingButtonVisibleState(bool visible)
		{
			if (this.stopSamplingBtn.InvokeRequired)
			{
				this.stopSamplingBtn.Invoke(
						new Action<bool>(setStopSamplingButtonVisibleState),
						visible
						);
			}
			else
			{
				this.stopSamplingBtn.Visible = visible;
			}
		}

		/// <summary>
		/// There is no matching getter or visibility setter for this check box here; this method
		/// changes only Enabled.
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
		/// Reads readCalibrationsBtn.Enabled through the same synchronous round trip.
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
		/// This setter writes only Enabled; the calibration buttons keep their background image
		/// whatever the state.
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

		/// <summary>
		/// Reads writeCalibrationsBtn.Enabled through the same synchronous round trip.
		/// </summary>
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

		/// <summary>
		/// This setter writes only Enabled, with no image swap.
		/// </summary>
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

		/// <summary>
		/// Toggles readCalibrationsBtn.Visible and leaves Enabled alone.
		/// </summary>
		private void setReadCalibrationsButtonVisibleState(bool visible)
		{
			if (this.readCalibrationsBtn.InvokeRequired)
			{
				this.readCalibrationsBtn.Invoke(
						new Action<bool>(setReadCalibrationsButtonVisibleState),
						visible
						);
			}
			else
			{
				this.readCalibrationsBtn.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles writeCalibrationsBtn.Visible and leaves Enabled alone.
		/// </summary>
		private void setWriteCalibrationsButtonVisibleState(bool visible)
		{
			if (this.writeCalibrationsBtn.InvokeRequired)
			{
				this.writeCalibrationsBtn.Invoke(
						new Action<bool>(setWriteCalibrationsButtonVisibleState),
						visible
						);
			}
			else
			{
				this.writeCalibrationsBtn.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles visibility of deviceTimeElaspsedLbl; the field name is used as it stands.
		/// </summary>
		private void setDeviceTimeElaspsedLabelVisibleState(bool visible)
		{
			if (this.deviceTimeElaspsedLbl.InvokeRequired)
			{
				this.deviceTimeElaspsedLbl.Invoke(
						new Action<bool>(setDeviceTimeElaspsedLabelVisibleState),
						visible
						);
			}
			else
			{
				this.deviceTimeElaspsedLbl.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles visibility of timeElaspsedLbl, a separate label from the device one above.
		/// </summary>
		private void setTimeElaspsedLabelVisibleState(bool visible)
		{
			if (this.timeElaspsedLbl.InvokeRequired)
			{
				this.timeElaspsedLbl.Invoke(
						new Action<bool>(setTimeElaspsedLabelVisibleState),
						visible
						);
			}
			else
			{
				this.timeElaspsedLbl.Visible = visible;
			}

		}

		/// <summary>
		/// Greys or restores totalJobsLbl.
		/// </summary>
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

		/// <summary>
		/// Greys or restores the second label, totalJobsLbl2, independently of the first.
		/// </summary>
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
		/// Disabling this panel also makes the controls inside it unusable, as for the group box.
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
		/// This label and the three text box and label setters after it each have an Enabled and a
		/// Visible variant.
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

		/// <summary>
		/// Hides or shows pressureRawLbl without changing its Enabled value.
		/// </summary>
		private void setPressureRawLabelVisibleState(bool visible)
		{
			if (this.pressureRawLbl.InvokeRequired)
			{
				this.pressureRawLbl.Invoke(
						new Action<bool>(setPressureRawLabelVisibleState),
						visible
						);
			}
			else
			{
				this.pressureRawLbl.Visible = visible;
			}

		}

		/// <summary>
		/// Greys or restores temperatureRawLbl on the UI thread.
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

		/// <summary>
		/// Hides or shows temperatureRawLbl.
		/// </summary>
		private void setTemperatureRawLabelVisibleState(bool visible)
		{
			if (this.temperatureRawLbl.InvokeRequired)
			{
				this.temperatureRawLbl.Invoke(
						new Action<bool>(setTemperatureRawLabelVisibleState),
						visible
						);
			}
			else
			{
				this.temperatureRawLbl.Visible = visible;
			}

		}

		/// <summary>
		/// A disabled text box rejects typing, but its Text can still be assigned from code.
		/// </summary>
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

		/// <summary>
		/// Hides or shows pressureRawTextBox.
		/// </summary>
		private void setPressureRawTextBoxVisibleState(bool visible)
		{
			if (this.pressureRawTextBox.InvokeRequired)
			{
				this.pressureRawTextBox.Invoke(
						new Action<bool>(setPressureRawTextBoxVisibleState),
						visible
						);
			}
			else
			{
				this.pressureRawTextBox.Visible = visible;
			}

		}

		/// <summary>
		/// Enables or disables temperatureRawTextBox.
		/// </summary>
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

		/// <summary>
		/// Hides or shows temperatureRawTextBox.
		/// </summary>
		private void setTemperatureRawTextBoxVisibleState(bool visible)
		{
			if (this.temperatureRawTextBox.InvokeRequired)
			{
				this.temperatureRawTextBox.Invoke(
						new Action<bool>(setTemperatureRawTextBoxVisibleState),
						visible
						);
			}
			else
			{
				this.temperatureRawTextBox.Visible = visible;
			}

		}

		/// <summary>
		/// The device detail labels from here down to memoryModeLbl only get visibility setters, no
		/// Enabled ones.
		/// </summary>
		private void setSerialNumberLabelVisibleState(bool visible)
		{
			if (this.serialNumberLbl.InvokeRequired)
			{
				this.serialNumberLbl.Invoke(
						new Action<bool>(setSerialNumberLabelVisibleState),
						visible
						);
			}
			else
			{
				this.serialNumberLbl.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles toolTypeLbl.Visible.
		/// </summary>
		private void setToolTypeLabelVisibleState(bool visible)
		{
			if (this.toolTypeLbl.InvokeRequired)
			{
				this.toolTypeLbl.Invoke(
						new Action<bool>(setToolTypeLabelVisibleState),
						visible
						);
			}
			else
			{
				this.toolTypeLbl.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles boardTypeLbl.Visible.
		/// </summary>
		private void setBoardTypeLabelVisibleState(bool visible)
		{
			if (this.boardTypeLbl.InvokeRequired)
			{
				this.boardTypeLbl.Invoke(
						new Action<bool>(setBoardTypeLabelVisibleState),
						visible
						);
			}
			else
			{
				this.boardTypeLbl.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles calibrationDateDeviceLbl.Visible.
		/// </summary>
		private void setCalibrationDateDeviceLabelVisibleState(bool visible)
		{
			if (this.calibrationDateDeviceLbl.InvokeRequired)
			{
				this.calibrationDateDeviceLbl.Invoke(
						new Action<bool>(setCalibrationDateDeviceLabelVisibleState),
						visible
						);
			}
			else
			{
				this.calibrationDateDeviceLbl.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles pressureRatingLbl.Visible.
		/// </summary>
		private void setPressureRatingLabelVisibleState(bool visible)
		{
			if (this.pressureRatingLbl.InvokeRequired)
			{
				this.pressureRatingLbl.Invoke(
						new Action<bool>(setPressureRatingLabelVisibleState),
						visible
						);
			}
			else
			{
				this.pressureRatingLbl.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles temperatureRatingLbl.Visible.
		/// </summary>
		private void setTemperatureRatingLabelVisibleState(bool visible)
		{
			if (this.temperatureRatingLbl.InvokeRequired)
			{
				this.temperatureRatingLbl.Invoke(
						new Action<bool>(setTemperatureRatingLabelVisibleState),
						visible
						);
			}
			else
			{
				this.temperatureRatingLbl.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles housingMaterialLbl.Visible.
		/// </summary>
		private void setHousingMaterialLabelVisibleState(bool visible)
		{
			if (this.housingMaterialLbl.InvokeRequired)
			{
				this.housingMaterialLbl.Invoke(
						new Action<bool>(setHousingMaterialLabelVisibleState),
						visible
						);
			}
			else
			{
				this.housingMaterialLbl.Visible = visible;
			}

		}


		/// <summary>
		/// Toggles transducerMaterialLbl.Visible.
		/// </summary>
		private void setTransducerMaterialLabelVisibleState(bool visible)
		{
			if (this.transducerMaterialLbl.InvokeRequired)
			{
				this.transducerMaterialLbl.Invoke(
						new Action<bool>(setTransducerMaterialLabelVisibleState),
						visible
						);
			}
			else
			{
				this.transducerMaterialLbl.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles fwDateLbl.Visible.
		/// </summary>
		private void setFWDateLabelVisibleState(bool visible)
		{
			if (this.fwDateLbl.InvokeRequired)
			{
				this.fwDateLbl.Invoke(
						new Action<bool>(setFWDateLabelVisibleState),
						visible
						);
			}
			else
			{
				this.fwDateLbl.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles memoryModeLbl.Visible. This is the last of the label setters before the matching
		/// panel setters.
		/// </summary>
		private void setMemoryModeLabelVisibleState(bool visible)
		{
			if (this.memoryModeLbl.InvokeRequired)
			{
				this.memoryModeLbl.Invoke(
						new Action<bool>(setMemoryModeLabelVisibleState),
						visible
						);
			}
			else
			{
				this.memoryModeLbl.Visible = visible;
			}

		}

		/// <summary>
		/// Hiding a panel also removes from view every control placed inside it, whatever their own
		/// Visible values are.
		/// </summary>
		private void setSerialNumberPanelVisibleState(bool visible)
		{
			if (this.serialNumberPanel.InvokeRequired)
			{
				this.serialNumberPanel.Invoke(
						new Action<bool>(setSerialNumberPanelVisibleState),
						visible
						);
			}
			else
			{
				this.serialNumberPanel.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles toolTypePanel.Visible, marshalling through the panel itself.
		/// </summary>
		private void setToolTypePanelVisibleState(bool visible)
		{
			if (this.toolTypePanel.InvokeRequired)
			{
				this.toolTypePanel.Invoke(
						new Action<bool>(setToolTypePanelVisibleState),
						visible
						);
			}
			else
			{
				this.toolTypePanel.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles boardTypePanel.Visible.
		/// </summary>
		private void setBoardTypePanelVisibleState(bool visible)
		{
			if (this.boardTypePanel.InvokeRequired)
			{
				this.boardTypePanel.Invoke(
						new Action<bool>(setBoardTypePanelVisibleState),
						visible
						);
			}
			else
			{
				this.boardTypePanel.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles calibrationDateDevicePanel.Visible.
		/// </summary>
		private void setCalibrationDateDevicePanelVisibleState(bool visible)
		{
			if (this.calibrationDateDevicePanel.InvokeRequired)
			{
				this.calibrationDateDevicePanel.Invoke(
						new Action<bool>(setCalibrationDateDevicePanelVisibleState),
						visible
						);
			}
			else
			{
				this.calibrationDateDevicePanel.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles pressureRatingPanel.Visible.
		/// </summary>
		private void setPressureRatingPanelVisibleState(bool visible)
		{
			if (this.pressureRatingPanel.InvokeRequired)
			{
				this.pressureRatingPanel.Invoke(
						new Action<bool>(setPressureRatingPanelVisibleState),
						visible
						);
			}
			else
			{
				this.pressureRatingPanel.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles temperatureRatingPanel.Visible.
		/// </summary>
		private void setTemperatureRatingPanelVisibleState(bool visible)
		{
			if (this.temperatureRatingPanel.InvokeRequired)
			{
				this.temperatureRatingPanel.Invoke(
						new Action<bool>(setTemperatureRatingPanelVisibleState),
						visible
						);
			}
			else
			{
				this.temperatureRatingPanel.Visible = visible;
			}

		}

		/// <summary>
		/// Toggles housingMaterialPanel.Visible.
		/// </summary>
		private void setHousingMaterialPanelVisibleState(bool visible)
		{
			if (this.housingMaterialPanel.InvokeRequired)
			{
				this.housingMaterialPanel.Invoke(
						new Action<bool>(setHousingMaterialPanelVisibleState),
						visible
						);
			}
			else
			{
				this.housingMaterialPanel.Visible = visible;
			}

		}


		/// <summary>
		/// Toggles transducerMaterialPanel.Visible. Like every setter here, it returns only after
		/// the UI thread has applied the change.
		/// </summary>
		private void setTransducerMaterialPanelVisibleState(bool visible)
		{
			if (this.transducerMaterialPanel.InvokeRequired)
			{
				this.transducerMaterialPanel.Invoke(
						new Action<bool>(setTransducerMaterialPanelVisibleState),
						visible
						);
			}
			else
			{
				this.transducerMaterialPanel.Visible = visible;
			}

		}

		#endregion
    }

}
