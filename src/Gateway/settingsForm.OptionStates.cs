/*
 * Provides one-property setters for the form's option controls, each switching a control's Enabled
 * or Visible flag from any thread. Each setter checks InvokeRequired on its own control. Off the
 * UI thread, it wraps itself in an Action<bool> and calls Control.Invoke. That runs the same
 * method on the thread that owns the control and waits for it, so the second pass sees
 * InvokeRequired false and writes the property. Setters share no state and need no call order,
 * since each touches one property of one control.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Gateway
{
    public partial class settingsForm : Form
    {
        /// <summary>
        /// Only Visible is written here, so hiding the real temperature check box leaves its
        /// Checked value as it was, and it reappears unchanged.
        /// </summary>
        private void setRealTemperatureCheckBoxVisibleState(bool visible)
        {
            // InvokeRequired compares the calling thread with the thread that owns the check box's
            // window handle. True means the property must not be set from here.
            if (this.realTemperatureCheckBox.InvokeRequired)
            {
                // Control.Invoke runs the delegate on the owning thread and blocks the caller
                // until it finishes, so Visible already holds the new value when this returns. The
                // array must hold exactly one element to match the single bool parameter of
                // Action<bool>.
                this.realTemperatureCheckBox.Invoke(new Action<bool>(this.setRealTemperatureCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                // On the UI thread, whether from a direct call or from the pass made through
                // Invoke, the check is false and this assignment runs. The method therefore
                // recurses at most one level.
                this.realTemperatureCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// A disabled text box still displays its Text but takes no typing, so the logo path stays
        /// readable while editing is blocked.
        /// </summary>
        private void setCustomLogoPathTextBoxEnabledState(bool enabled)
        {
            if (this.customLogoPathTextBox.InvokeRequired)
            {
                // The delegate points back at this same setter, and the enabled flag is boxed into
                // the argument array for the second pass.
                this.customLogoPathTextBox.Invoke(new Action<bool>(this.setCustomLogoPathTextBoxEnabledState), new object[] { enabled });
            }
            else
            {
                // Example: a background call with false goes through Invoke, then this line runs
                // on the UI thread and the box turns grey.
                this.customLogoPathTextBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes the Visible value of the logo path box. Hiding the box
        /// leaves its Text untouched.
        /// </summary>
        private void setCustomLogoPathTextBoxVisibleState(bool visible)
        {
            if (this.customLogoPathTextBox.InvokeRequired)
            {
                // Enabled and Visible are separate flags. A box disabled by the setter above and
                // then hidden is still disabled when shown again.
                this.customLogoPathTextBox.Invoke(new Action<bool>(this.setCustomLogoPathTextBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.customLogoPathTextBox.Visible = visible;
            }
        }

        /// <summary>
        /// Greys out the atmosphere edit without changing what it holds. Calling again with true
        /// restores input.
        /// </summary>
        private void setAtmosphereEditEnabledState(bool enabled)
        {
            if (this.atmosphereEdit.InvokeRequired)
            {
                // The Action<bool> is built from the method group, so its target is this form
                // instance and the recursive call reaches the same control.
                this.atmosphereEdit.Invoke(new Action<bool>(this.setAtmosphereEditEnabledState), new object[] { enabled });
            }
            else
            {
                // This setter writes only Enabled, so enabling does not make a hidden atmosphere
                // edit visible. The Visible setter below must also be called for that.
                this.atmosphereEdit.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the atmosphere edit.
        /// </summary>
        private void setAtmosphereEditVisibleState(bool visible)
        {
            // The thread check is made on the same control whose property the else branch writes.
            if (this.atmosphereEdit.InvokeRequired)
            {
                this.atmosphereEdit.Invoke(new Action<bool>(this.setAtmosphereEditVisibleState), new object[] { visible });
            }
            else
            {
                // A control set to Visible false is not drawn and cannot take focus, while Enabled
                // keeps whatever value it last had.
                this.atmosphereEdit.Visible = visible;
            }
        }

        /// <summary>
        /// Disabling the checked list box stops the user from ticking or clearing entries. This
        /// setter does not change which items are checked.
        /// </summary>
        private void setUserAccessFunctionsCheckedListBoxEnabledState(bool enabled)
        {
            if (this.userAccessFunctionsCheckedListBox.InvokeRequired)
            {
                // Passing the setter's own name keeps the marshalled call and the direct call on
                // one path, so the property is written in one place.
                this.userAccessFunctionsCheckedListBox.Invoke(new Action<bool>(this.setUserAccessFunctionsCheckedListBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.userAccessFunctionsCheckedListBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible. Hidden items keep their checked state.
        /// </summary>
        private void setUserAccessFunctionsCheckedListBoxVisibleState(bool visible)
        {
            // Uses the same one-level recursion as the Enabled setter. Calls from the UI thread go
            // straight to the else branch.
            if (this.userAccessFunctionsCheckedListBox.InvokeRequired)
            {
                this.userAccessFunctionsCheckedListBox.Invoke(new Action<bool>(this.setUserAccessFunctionsCheckedListBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.userAccessFunctionsCheckedListBox.Visible = visible;
            }
        }

        /// <summary>
        /// Turns input on the calibration expiry edit on or off. The expiry value it holds is not
        /// read or altered here.
        /// </summary>
        private void setCalibrationExpiryEditEnabledState(bool enabled)
        {
            if (this.calibrationExpiryEdit.InvokeRequired)
            {
                // Invoke waits for the UI thread, so the calling thread must not hold anything the
                // UI thread is itself waiting on.
                this.calibrationExpiryEdit.Invoke(new Action<bool>(this.setCalibrationExpiryEditEnabledState), new object[] { enabled });
            }
            else
            {
                this.calibrationExpiryEdit.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the calibration expiry edit.
        /// </summary>
        private void setCalibrationExpiryEditVisibleState(bool visible)
        {
            // Pairs with the Enabled setter above. A caller that wants the edit both shown and
            // usable calls both, in either order.
            if (this.calibrationExpiryEdit.InvokeRequired)
            {
                this.calibrationExpiryEdit.Invoke(new Action<bool>(this.setCalibrationExpiryEditVisibleState), new object[] { visible });
            }
            else
            {
                this.calibrationExpiryEdit.Visible = visible;
            }
        }

        /// <summary>
        /// Disabling keeps the check box's Checked value, so the option it shows is preserved while
        /// the user cannot change it.
        /// </summary>
        private void setDeviceVerificationCheckBoxEnabledState(bool enabled)
        {
            if (this.deviceVerificationCheckBox.InvokeRequired)
            {
                // The flag travels as a boxed bool inside the object array and is unboxed back to
                // bool when the delegate runs on the UI thread.
                this.deviceVerificationCheckBox.Invoke(new Action<bool>(this.setDeviceVerificationCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.deviceVerificationCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the device verification check box.
        /// </summary>
        private void setDeviceVerificationCheckBoxVisibleState(bool visible)
        {
            // Hiding the device verification check box does not uncheck it, because only Visible
            // is assigned.
            if (this.deviceVerificationCheckBox.InvokeRequired)
            {
                this.deviceVerificationCheckBox.Invoke(new Action<bool>(this.setDeviceVerificationCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.deviceVerificationCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// Disables the tool history check box. A disabled check box is drawn greyed out and
        /// ignores clicks.
        /// </summary>
        private void setWriteToolHistoryCheckBoxEnabledState(bool enabled)
        {
            if (this.writeToolHistoryCheckBox.InvokeRequired)
            {
                // When called from the UI thread, InvokeRequired is false and this branch is
                // skipped, so no round trip through the message loop happens.
                this.writeToolHistoryCheckBox.Invoke(new Action<bool>(this.setWriteToolHistoryCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.writeToolHistoryCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the tool history check box.
        /// </summary>
        private void setWriteToolHistoryCheckBoxVisibleState(bool visible)
        {
            // The visible argument is applied as given, with no comparison against the current
            // value, so repeated calls with the same value simply reassign it.
            if (this.writeToolHistoryCheckBox.InvokeRequired)
            {
                this.writeToolHistoryCheckBox.Invoke(new Action<bool>(this.setWriteToolHistoryCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.writeToolHistoryCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// Enables or disables the job location check box. The call returns only after the UI
        /// thread has applied the change.
        /// </summary>
        private void setShowJobLocationCheckBoxEnabledState(bool enabled)
        {
            if (this.showJobLocationCheckBox.InvokeRequired)
            {
                this.showJobLocationCheckBox.Invoke(new Action<bool>(this.setShowJobLocationCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.showJobLocationCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the job location check box.
        /// </summary>
        private void setShowJobLocationCheckBoxVisibleState(bool visible)
        {
            // From a worker thread, this call blocks until the UI thread processes the marshalled
            // delegate, then the else branch sets Visible.
            if (this.showJobLocationCheckBox.InvokeRequired)
            {
                this.showJobLocationCheckBox.Invoke(new Action<bool>(this.setShowJobLocationCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.showJobLocationCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// Disabling the time filter combo box stops the user from picking a different entry. The
        /// current selection is not changed here.
        /// </summary>
        private void setTimeFilterSelectComboBoxEnabledState(bool enabled)
        {
            if (this.timeFilterSelectComboBox.InvokeRequired)
            {
                this.timeFilterSelectComboBox.Invoke(new Action<bool>(this.setTimeFilterSelectComboBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.timeFilterSelectComboBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// Shows or hides the time filter combo box. Its item list and selection are left alone.
        /// </summary>
        private void setTimeFilterSelectComboBoxVisibleState(bool visible)
        {
            if (this.timeFilterSelectComboBox.InvokeRequired)
            {
                // Calling Invoke on the combo box itself routes the call through the thread that
                // owns its handle.
                this.timeFilterSelectComboBox.Invoke(new Action<bool>(this.setTimeFilterSelectComboBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.timeFilterSelectComboBox.Visible = visible;
            }
        }

        /// <summary>
        /// Disabling a radio button does not clear Checked, so a checked pressure full scale
        /// percent button stays checked while greyed out.
        /// </summary>
        private void setPressureFullScalePercentRadioButtonEnabledState(bool enabled)
        {
            if (this.pressureFullScalePercentRadioButton.InvokeRequired)
            {
                this.pressureFullScalePercentRadioButton.Invoke(new Action<bool>(this.setPressureFullScalePercentRadioButtonEnabledState), new object[] { enabled });
            }
            else
            {
                this.pressureFullScalePercentRadioButton.Enabled = enabled;
            }
        }

        /// <summary>
        /// Hiding this radio button writes only Visible, so the selection among the buttons sharing
        /// its container is left as it was.
        /// </summary>
        private void setPressureFullScalePercentRadioButtonVisibleState(bool visible)
        {
            if (this.pressureFullScalePercentRadioButton.InvokeRequired)
            {
                this.pressureFullScalePercentRadioButton.Invoke(new Action<bool>(this.setPressureFullScalePercentRadioButtonVisibleState), new object[] { visible });
            }
            else
            {
                this.pressureFullScalePercentRadioButton.Visible = visible;
            }
        }

        /// <summary>
        /// The pressure absolute value and full scale percent buttons each have their own setters,
        /// so switching both off takes two calls.
        /// </summary>
        private void setPressureAbsoluteValueRadioButtonEnabledState(bool enabled)
        {
            if (this.pressureAbsoluteValueRadioButton.InvokeRequired)
            {
                this.pressureAbsoluteValueRadioButton.Invoke(new Action<bool>(this.setPressureAbsoluteValueRadioButtonEnabledState), new object[] { enabled });
            }
            else
            {
                this.pressureAbsoluteValueRadioButton.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible. Checked is not cleared when the button is hidden.
        /// </summary>
        private void setPressureAbsoluteValueRadioButtonVisibleState(bool visible)
        {
            // The thread check is on the absolute value button, the same control the else branch
            // writes.
            if (this.pressureAbsoluteValueRadioButton.InvokeRequired)
            {
                this.pressureAbsoluteValueRadioButton.Invoke(new Action<bool>(this.setPressureAbsoluteValueRadioButtonVisibleState), new object[] { visible });
            }
            else
            {
                this.pressureAbsoluteValueRadioButton.Visible = visible;
            }
        }

        /// <summary>
        /// Temperature counterpart of the pressure full scale percent setter. It touches only its
        /// own radio button.
        /// </summary>
        private void setTemperatureFullScalePercentRadioButtonEnabledState(bool enabled)
        {
            if (this.temperatureFullScalePercentRadioButton.InvokeRequired)
            {
                this.temperatureFullScalePercentRadioButton.Invoke(new Action<bool>(this.setTemperatureFullScalePercentRadioButtonEnabledState), new object[] { enabled });
            }
            else
            {
                this.temperatureFullScalePercentRadioButton.Enabled = enabled;
            }
        }

        /// <summary>
        /// Only Visible is written, so a checked button that is hidden keeps Checked true.
        /// </summary>
        private void setTemperatureFullScalePercentRadioButtonVisibleState(bool visible)
        {
            if (this.temperatureFullScalePercentRadioButton.InvokeRequired)
            {
                this.temperatureFullScalePercentRadioButton.Invoke(new Action<bool>(this.setTemperatureFullScalePercentRadioButtonVisibleState), new object[] { visible });
            }
            else
            {
                this.temperatureFullScalePercentRadioButton.Visible = visible;
            }
        }

        /// <summary>
        /// Writes Enabled only for the temperature absolute value radio button. Its checked state
        /// is not read or changed.
        /// </summary>
        private void setTemperatureAbsoluteValueRadioButtonEnabledState(bool enabled)
        {
            if (this.temperatureAbsoluteValueRadioButton.InvokeRequired)
            {
                this.temperatureAbsoluteValueRadioButton.Invoke(new Action<bool>(this.setTemperatureAbsoluteValueRadioButtonEnabledState), new object[] { enabled });
            }
            else
            {
                this.temperatureAbsoluteValueRadioButton.Enabled = enabled;
            }
        }

        /// <summary>
        /// The argument is written through unchanged: true shows the button and false hides it.
        /// </summary>
        private void setTemperatureAbsoluteValueRadioButtonVisibleState(bool visible)
        {
            if (this.temperatureAbsoluteValueRadioButton.InvokeRequired)
            {
                this.temperatureAbsoluteValueRadioButton.Invoke(new Action<bool>(this.setTemperatureAbsoluteValueRadioButtonVisibleState), new object[] { visible });
            }
            else
            {
                this.temperatureAbsoluteValueRadioButton.Visible = visible;
            }
        }

        /// <summary>
        /// Blocks input to the pressure error tolerance edit while leaving its current value in
        /// place.
        /// </summary>
        private void setPressureErrorTolleranceEditEnabledState(bool enabled)
        {
            if (this.pressureErrorTolleranceEdit.InvokeRequired)
            {
                // Invoke returns the delegate's result as object. This setter returns void, so the
                // result is null and is discarded.
                this.pressureErrorTolleranceEdit.Invoke(new Action<bool>(this.setPressureErrorTolleranceEditEnabledState), new object[] { enabled });
            }
            else
            {
                this.pressureErrorTolleranceEdit.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the pressure tolerance edit.
        /// </summary>
        private void setPressureErrorTolleranceEditVisibleState(bool visible)
        {
            // Hiding and disabling are separate, so the pressure tolerance edit can be hidden
            // while still enabled.
            if (this.pressureErrorTolleranceEdit.InvokeRequired)
            {
                this.pressureErrorTolleranceEdit.Invoke(new Action<bool>(this.setPressureErrorTolleranceEditVisibleState), new object[] { visible });
            }
            else
            {
                this.pressureErrorTolleranceEdit.Visible = visible;
            }
        }

        /// <summary>
        /// Works like the pressure tolerance setter but on temperatureErrorTolleranceEdit. The two
        /// edits are not linked here.
        /// </summary>
        private void setTemperatureErrorTolleranceEditEnabledState(bool enabled)
        {
            if (this.temperatureErrorTolleranceEdit.InvokeRequired)
            {
                this.temperatureErrorTolleranceEdit.Invoke(new Action<bool>(this.setTemperatureErrorTolleranceEditEnabledState), new object[] { enabled });
            }
            else
            {
                this.temperatureErrorTolleranceEdit.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the temperature tolerance edit.
        /// </summary>
        private void setTemperatureErrorTolleranceEditVisibleState(bool visible)
        {
            if (this.temperatureErrorTolleranceEdit.InvokeRequired)
            {
                this.temperatureErrorTolleranceEdit.Invoke(new Action<bool>(this.setTemperatureErrorTolleranceEditVisibleState), new object[] { visible });
            }
            else
            {
                this.temperatureErrorTolleranceEdit.Visible = visible;
            }
        }

        /// <summary>
        /// The elapsed, real and combined time radio buttons each have separate setters. Disabling
        /// one does not affect the other two.
        /// </summary>
        private void setElapsedTimeRadioButtonEnabledState(bool enabled)
        {
            if (this.elapsedTimeRadioButton.InvokeRequired)
            {
                this.elapsedTimeRadioButton.Invoke(new Action<bool>(this.setElapsedTimeRadioButtonEnabledState), new object[] { enabled });
            }
            else
            {
                this.elapsedTimeRadioButton.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the elapsed time button.
        /// </summary>
        private void setElapsedTimeRadioButtonVisibleState(bool visible)
        {
            // Hiding the elapsed time button leaves Checked intact, so the selected time mode does
            // not change.
            if (this.elapsedTimeRadioButton.InvokeRequired)
            {
                this.elapsedTimeRadioButton.Invoke(new Action<bool>(this.setElapsedTimeRadioButtonVisibleState), new object[] { visible });
            }
            else
            {
                this.elapsedTimeRadioButton.Visible = visible;
            }
        }

        /// <summary>
        /// Enables or disables the real time button only. It neither selects nor deselects the
        /// button.
        /// </summary>
        private void setRealTimeRadioButtonEnabledState(bool enabled)
        {
            if (this.realTimeRadioButton.InvokeRequired)
            {
                this.realTimeRadioButton.Invoke(new Action<bool>(this.setRealTimeRadioButtonEnabledState), new object[] { enabled });
            }
            else
            {
                this.realTimeRadioButton.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the real time button.
        /// </summary>
        private void setRealTimeRadioButtonVisibleState(bool visible)
        {
            if (this.realTimeRadioButton.InvokeRequired)
            {
                this.realTimeRadioButton.Invoke(new Action<bool>(this.setRealTimeRadioButtonVisibleState), new object[] { visible });
            }
            else
            {
                this.realTimeRadioButton.Visible = visible;
            }
        }

        /// <summary>
        /// Applies to the combined real and elapsed time button. Enabling it has no effect on which
        /// of the three is checked.
        /// </summary>
        private void setRealAndElapsedTimeRadioButtonEnabledState(bool enabled)
        {
            if (this.realAndElapsedTimeRadioButton.InvokeRequired)
            {
                this.realAndElapsedTimeRadioButton.Invoke(new Action<bool>(this.setRealAndElapsedTimeRadioButtonEnabledState), new object[] { enabled });
            }
            else
            {
                this.realAndElapsedTimeRadioButton.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the combined time button.
        /// </summary>
        private void setRealAndElapsedTimeRadioButtonVisibleState(bool visible)
        {
            if (this.realAndElapsedTimeRadioButton.InvokeRequired)
            {
                this.realAndElapsedTimeRadioButton.Invoke(new Action<bool>(this.setRealAndElapsedTimeRadioButtonVisibleState), new object[] { visible });
            }
            else
            {
                this.realAndElapsedTimeRadioButton.Visible = visible;
            }
        }

        /// <summary>
        /// Enabled setter for the decimal places edit. Its current value stays as it is while
        /// disabled.
        /// </summary>
        private void setDecimalPlacesEditEnabledState(bool enabled)
        {
            if (this.decimalPlacesEdit.InvokeRequired)
            {
                // Uses the same self-invoking pattern, so a caller on any thread gets the property
                // set on the UI thread.
                this.decimalPlacesEdit.Invoke(new Action<bool>(this.setDecimalPlacesEditEnabledState), new object[] { enabled });
            }
            else
            {
                this.decimalPlacesEdit.Enabled = enabled;
            }
        }

        /// <summary>
        /// Turns user input on the data smoothing check box on or off without changing whether it
        /// is ticked.
        /// </summary>
        private void setDataSmoothingCheckBoxEnabledState(bool enabled)
        {
            if (this.dataSmoothingCheckBox.InvokeRequired)
            {
                this.dataSmoothingCheckBox.Invoke(new Action<bool>(this.setDataSmoothingCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.dataSmoothingCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the data smoothing check box.
        /// </summary>
        private void setDataSmoothingCheckBoxVisibleState(bool visible)
        {
            if (this.dataSmoothingCheckBox.InvokeRequired)
            {
                this.dataSmoothingCheckBox.Invoke(new Action<bool>(this.setDataSmoothingCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.dataSmoothingCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// Writes Enabled on encodeDataFilesCheckBox and leaves its Checked value untouched.
        /// </summary>
        private void setEncodeDataFileCheckBoxEnabledState(bool enabled)
        {
            if (this.encodeDataFilesCheckBox.InvokeRequired)
            {
                // The delegate refers to setEncodeDataFileCheckBoxEnabledState, which is this same
                // method.
                this.encodeDataFilesCheckBox.Invoke(new Action<bool>(this.setEncodeDataFileCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.encodeDataFilesCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for encodeDataFilesCheckBox.
        /// </summary>
        private void setEncodeDataFileCheckBoxVisibleState(bool visible)
        {
            if (this.encodeDataFilesCheckBox.InvokeRequired)
            {
                this.encodeDataFilesCheckBox.Invoke(new Action<bool>(this.setEncodeDataFileCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.encodeDataFilesCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// recRadioButton, recOldRadioButton, txtRadioButton and csvRadioButton each have their own
        /// Enabled and Visible setters, and none of them touches Checked.
        /// </summary>
        private void setRecRadioButtonEnabledState(bool enabled)
        {
            if (this.recRadioButton.InvokeRequired)
            {
                this.recRadioButton.Invoke(new Action<bool>(this.setRecRadioButtonEnabledState), new object[] { enabled });
            }
            else
            {
                this.recRadioButton.Enabled = enabled;
            }
        }

        /// <summary>
        /// Only Visible is written, so a selected button stays selected while hidden.
        /// </summary>
        private void setRecRadioButtonVisibleState(bool visible)
        {
            if (this.recRadioButton.InvokeRequired)
            {
                this.recRadioButton.Invoke(new Action<bool>(this.setRecRadioButtonVisibleState), new object[] { visible });
            }
            else
            {
                this.recRadioButton.Visible = visible;
            }
        }

        /// <summary>
        /// Enables or disables recOldRadioButton alone. The other buttons keep their own Enabled
        /// state.
        /// </summary>
        private void setRecOldRadioButtonEnabledState(bool enabled)
        {
            if (this.recOldRadioButton.InvokeRequired)
            {
                this.recOldRadioButton.Invoke(new Action<bool>(this.setRecOldRadioButtonEnabledState), new object[] { enabled });
            }
            else
            {
                this.recOldRadioButton.Enabled = enabled;
            }
        }

        private void setRecOldRadioButtonVisibleState(bool visible)
        {
            if (this.recOldRadioButton.InvokeRequired)
            {
                this.recOldRadioButton.Invoke(new Action<bool>(this.setRecOldRadioButtonVisibleState), new object[] { visible });
            }
            else
            {
                this.recOldRadioButton.Visible = visible;
            }
        }

        /// <summary>
        /// Follows the same pattern for txtRadioButton's Enabled flag: an off-thread call goes
        /// through Invoke, and the UI thread writes the flag.
        /// </summary>
        private void setTxtRadioButtonEnabledState(bool enabled)
        {
            if (this.txtRadioButton.InvokeRequired)
            {
                this.txtRadioButton.Invoke(new Action<bool>(this.setTxtRadioButtonEnabledState), new object[] { enabled });
            }
            else
            {
                this.txtRadioButton.Enabled = enabled;
            }
        }

        private void setTxtRadioButtonVisibleState(bool visible)
        {
            if (this.txtRadioButton.InvokeRequired)
            {
                this.txtRadioButton.Invoke(new Action<bool>(this.setTxtRadioButtonVisibleState), new object[] { visible });
            }
            else
            {
                this.txtRadioButton.Visible = visible;
            }
        }

        /// <summary>
        /// Gives csvRadioButton its Enabled value. Which button is selected is not changed.
        /// </summary>
        private void setCsvRadioButtonEnabledState(bool enabled)
        {
            if (this.csvRadioButton.InvokeRequired)
            {
                this.csvRadioButton.Invoke(new Action<bool>(this.setCsvRadioButtonEnabledState), new object[] { enabled });
            }
            else
            {
                this.csvRadioButton.Enabled = enabled;
            }
        }

        private void setCsvRadioButtonVisibleState(bool visible)
        {
            if (this.csvRadioButton.InvokeRequired)
            {
                this.csvRadioButton.Invoke(new Action<bool>(this.setCsvRadioButtonVisibleState), new object[] { visible });
            }
            else
            {
                this.csvRadioButton.Visible = visible;
            }
        }

        /// <summary>
        /// Disabling the pressure units combo box stops the user from choosing other units. The
        /// chosen entry is kept.
        /// </summary>
        private void setPressureUnitsComboBoxEnabledState(bool enabled)
        {
            if (this.pressureUnitsComboBox.InvokeRequired)
            {
                this.pressureUnitsComboBox.Invoke(new Action<bool>(this.setPressureUnitsComboBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.pressureUnitsComboBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the pressure units combo box.
        /// </summary>
        private void setPressureUnitsComboBoxVisibleState(bool visible)
        {
            if (this.pressureUnitsComboBox.InvokeRequired)
            {
                this.pressureUnitsComboBox.Invoke(new Action<bool>(this.setPressureUnitsComboBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.pressureUnitsComboBox.Visible = visible;
            }
        }

        /// <summary>
        /// Temperature units counterpart, independent of the pressure units setter.
        /// </summary>
        private void setTemperatureUnitsComboBoxEnabledState(bool enabled)
        {
            if (this.temperatureUnitsComboBox.InvokeRequired)
            {
                this.temperatureUnitsComboBox.Invoke(new Action<bool>(this.setTemperatureUnitsComboBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.temperatureUnitsComboBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the temperature units combo box.
        /// </summary>
        private void setTemperatureUnitsComboBoxVisibleState(bool visible)
        {
            if (this.temperatureUnitsComboBox.InvokeRequired)
            {
                this.temperatureUnitsComboBox.Invoke(new Action<bool>(this.setTemperatureUnitsComboBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.temperatureUnitsComboBox.Visible = visible;
            }
        }

        /// <summary>
        /// Locks or unlocks the user level combo box without changing the selected level.
        /// </summary>
        private void setUserLevelComboBoxEnabledState(bool enabled)
        {
            if (this.userLevelComboBox.InvokeRequired)
            {
                // A call from a worker thread blocks here until the UI thread applies the change,
                // then returns.
                this.userLevelComboBox.Invoke(new Action<bool>(this.setUserLevelComboBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.userLevelComboBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the user level combo box.
        /// </summary>
        private void setUserLevelComboBoxVisibleState(bool visible)
        {
            if (this.userLevelComboBox.InvokeRequired)
            {
                this.userLevelComboBox.Invoke(new Action<bool>(this.setUserLevelComboBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.userLevelComboBox.Visible = visible;
            }
        }

        /// <summary>
        /// Disabling deviceInfomationQuickPanelCheckBox leaves its Checked value unchanged.
        /// </summary>
        private void setDeviceInfomationQuickPanelCheckBoxEnabledState(bool enabled)
        {
            if (this.deviceInfomationQuickPanelCheckBox.InvokeRequired)
            {
                this.deviceInfomationQuickPanelCheckBox.Invoke(new Action<bool>(this.setDeviceInfomationQuickPanelCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.deviceInfomationQuickPanelCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the device information quick panel check box.
        /// </summary>
        private void setDeviceInfomationQuickPanelCheckBoxVisibleState(bool visible)
        {
            if (this.deviceInfomationQuickPanelCheckBox.InvokeRequired)
            {
                this.deviceInfomationQuickPanelCheckBox.Invoke(new Action<bool>(this.setDeviceInfomationQuickPanelCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.deviceInfomationQuickPanelCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// Does the same for memoryInfomationQuickPanelCheckBox. Each quick panel check box is
        /// switched separately.
        /// </summary>
        private void setMemoryInfomationQuickPanelCheckBoxEnabledState(bool enabled)
        {
            if (this.memoryInfomationQuickPanelCheckBox.InvokeRequired)
            {
                this.memoryInfomationQuickPanelCheckBox.Invoke(new Action<bool>(this.setMemoryInfomationQuickPanelCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.memoryInfomationQuickPanelCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the memory information quick panel check box.
        /// </summary>
        private void setMemoryInfomationQuickPanelCheckBoxVisibleState(bool visible)
        {
            if (this.memoryInfomationQuickPanelCheckBox.InvokeRequired)
            {
                this.memoryInfomationQuickPanelCheckBox.Invoke(new Action<bool>(this.setMemoryInfomationQuickPanelCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.memoryInfomationQuickPanelCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// Enables or disables the startup device information check box alone. Its checked value
        /// stays.
        /// </summary>
        private void setDeviceInformationStartupCheckBoxEnabledState(bool enabled)
        {
            if (this.deviceInformationStartupCheckBox.InvokeRequired)
            {
                this.deviceInformationStartupCheckBox.Invoke(new Action<bool>(this.setDeviceInformationStartupCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.deviceInformationStartupCheckBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// The visible argument becomes Visible for the device information startup check box.
        /// </summary>
        private void setDeviceInformationStartupCheckBoxVisibleState(bool visible)
        {
            if (this.deviceInformationStartupCheckBox.InvokeRequired)
            {
                this.deviceInformationStartupCheckBox.Invoke(new Action<bool>(this.setDeviceInformationStartupCheckBoxVisibleState), new object[] { visible });
            }
            else
            {
                this.deviceInformationStartupCheckBox.Visible = visible;
            }
        }

        /// <summary>
        /// Writes Enabled on diagnosticsStartupCheckBox through the same InvokeRequired check and
        /// one-level Invoke round trip.
        /// </summary>
        private void setDiagnosticsStartupCheckBoxEnabledState(bool enabled)
        {
            if (this.diagnosticsStartupCheckBox.InvokeRequired)
            {
                // As in the other setters, Invoke blocks the calling thread until the UI thread
                // has run the delegate.
                this.diagnosticsStartupCheckBox.Invoke(new Action<bool>(this.setDiagnosticsStartupCheckBoxEnabledState), new object[] { enabled });
            }
            else
            {
                this.diagnosticsStartupCheckBox.Enabled = enabled;
            }
        }
        
    }
}
