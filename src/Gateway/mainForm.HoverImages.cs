/*
 * Gives buttons and menu entries a hover highlight by swapping each one's image to a mouse-over
 * variant when the pointer enters and back when it leaves. Button handlers first call an
 * enabled-state getter and swap only when it returns true. Connect, start sampling and stop
 * sampling assign BackgroundImage directly from the shared buttonImage pair, while read
 * calibrations, write calibrations and download primary go through setter methods with their own
 * image pairs. Menu handlers swap unconditionally, and each icon pair is shared by the start menu,
 * tool strip and context menu copies of an entry. Each Enter image is undone only by the matching
 * Leave handler, so both must stay wired to the same control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Resources;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.Versioning;

namespace Gateway
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Delegate type for a parameterless method returning a list of strings; being nested and
        /// private, it can only be used inside mainForm.
        /// </summary>
        private delegate List<string> getFriendlyNameListDelegate();

        #region Button Bindings

        #region connectBtn
        /// <summary>
        /// The enabled check keeps hovering from overwriting whatever image a disabled connect
        /// button currently shows.
        /// </summary>
        private void connectBtn_MouseEnter(object sender, System.EventArgs e)
        {
            if (getConnectButtonEnabledState())
            {
                connectBtn.BackgroundImage = buttonImageMouseOver;
            }
        }

        /// <summary>
        /// Restores the shared normal image under the same guard, so a button disabled while the
        /// pointer is over it keeps the mouse-over image after the pointer leaves unless other code
        /// replaces it.
        /// </summary>
        private void connectBtn_MouseLeave(object sender, System.EventArgs e)
        {
            if (getConnectButtonEnabledState())
            {
                connectBtn.BackgroundImage = buttonImage;
            }
        }
        #endregion

        #region startSamplingBtn
        /// <summary>
        /// Start sampling uses the same buttonImage and buttonImageMouseOver pair as the connect
        /// button, so changing either field changes all three plainly styled buttons.
        /// </summary>
        private void startSamplingBtn_MouseEnter(object sender, System.EventArgs e)
        {
            if (getStartSamplingButtonEnabledState())
            {
                startsamplingBtn.BackgroundImage = buttonImageMouseOver;
            }
        }

        /// <summary>
        /// Guarded by the start sampling enabled state, not the connect state, so each button's
        /// hover follows only its own availability.
        /// </summary>
        private void startSamplingBtn_MouseLeave(object sender, System.EventArgs e)
        {
            if (getStartSamplingButtonEnabledState())
            {
                startsamplingBtn.BackgroundImage = buttonImage;
            }
        }
        #endregion

        #region stopSamplingBtn
        /// <summary>
        /// Same shared image pair and guard pattern as the other plain buttons, keyed to the stop
        /// sampling enabled state.
        /// </summary>
        private void stopSamplingBtn_MouseEnter(object sender, System.EventArgs e)
        {
            if (getStopSamplingButtonEnabledState())
            {
                stopSamplingBtn.BackgroundImage = buttonImageMouseOver;
            }
        }

        /// <summary>
        /// Puts the shared normal image back only while stop sampling reports itself enabled.
        /// </summary>
        private void stopSamplingBtn_MouseLeave(object sender, System.EventArgs e)
        {
            if (getStopSamplingButtonEnabledState())
            {
                stopSamplingBtn.BackgroundImage = buttonImage;
            }
        }
        #endregion 

        #region readCalibrationsBtn
        /// <summary>
        /// Unlike the plain buttons, this goes through setReadCalibrationsButtonBackgroundImage
        /// with an image pair of its own rather than assigning BackgroundImage directly.
        /// </summary>
        private void readCalibrationsBtn_MouseEnter(object sender, System.EventArgs e)
        {
            if (getReadCalibrationsButtonEnabledState())
            {
                setReadCalibrationsButtonBackgroundImage(readCalibrationsButtonImageEnabledMouseOver);
            }
        }

        /// <summary>
        /// Returns to the enabled image, not a neutral one, because this branch only runs while the
        /// button is enabled.
        /// </summary>
        private void readCalibrationsBtn_MouseLeave(object sender, System.EventArgs e)
        {
            if (getReadCalibrationsButtonEnabledState())
            {
                setReadCalibrationsButtonBackgroundImage(readCalibrationsButtonImageEnabled);
            }
        }
        #endregion

        #region writeCalibrationsBtn
        /// <summary>
        /// Mirrors the read calibrations handler, using the write calibrations setter and its own
        /// enabled mouse-over image.
        /// </summary>
        private void writeCalibrationsBtn_MouseEnter(object sender, System.EventArgs e)
        {
            if (getWriteCalibrationsButtonEnabledState())
            {
                setWriteCalibrationsButtonBackgroundImage(writeCalibrationsButtonImageEnabledMouseOver);
            }
        }

        /// <summary>
        /// Restores the write calibrations enabled image under the same enabled-state guard.
        /// </summary>
        private void writeCalibrationsBtn_MouseLeave(object sender, System.EventArgs e)
        {
            if (getWriteCalibrationsButtonEnabledState())
            {
                setWriteCalibrationsButtonBackgroundImage(writeCalibrationsButtonImageEnabled);
            }
        }
        #endregion

        #region downloadPrimaryBtn
        /// <summary>
        /// The download primary button shows the downloadQuick image pair, passed through its own
        /// setter.
        /// </summary>
        private void downloadPrimaryBtn_MouseEnter(object sender, System.EventArgs e)
        {
            if (getDownloadPrimaryButtonEnabledState())
            {
                setDownloadPrimaryButtonBackgroundImage(downloadQuickButtonImageEnabledMouseOver);
            }
        }

        /// <summary>
        /// Restores downloadQuickButtonImageEnabled only while the download primary button reports
        /// itself enabled.
        /// </summary>
        private void downloadPrimaryBtn_MouseLeave(object sender, System.EventArgs e)
        {
            if (getDownloadPrimaryButtonEnabledState())
            {
                setDownloadPrimaryButtonBackgroundImage(downloadQuickButtonImageEnabled);
            }
        }
        #endregion

        #endregion

        #region Menu Bindings

        #region showAll
        #region mouse handlers
        /// <summary>
        /// Menu entries have no enabled check: the icon swaps on every enter and leave.
        /// </summary>
        private void showAllStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            showAllStartMenuItem.Image = showAllIconMouseOver;
        }

        private void showAllStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            showAllStartMenuItem.Image = showAllIcon;
        }

        /// <summary>
        /// The tool strip copy of show all shares showAllIcon and showAllIconMouseOver with the
        /// start and context menu copies.
        /// </summary>
        private void showAllToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            showAllToolStripMenuItem.Image = showAllIconMouseOver;
        }

        private void showAllToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            showAllToolStripMenuItem.Image = showAllIcon;
        }

        /// <summary>
        /// Highlights the context menu copy of show all with the same shared mouse-over icon.
        /// </summary>
        private void showAllContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            showAllContextMenuItem.Image = showAllIconMouseOver;
        }

        private void showAllContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            showAllContextMenuItem.Image = showAllIcon;
        }
        #endregion
        #endregion

        #region utilities
        #region mouse handlers
        /// <summary>
        /// Utilities entries all share the utilitiesIcon pair.
        /// </summary>
        private void utilitiesStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            utilitiesStartMenuItem.Image = utilitiesIconMouseOver;
        }

        private void utilitiesStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            utilitiesStartMenuItem.Image = utilitiesIcon;
        }

        /// <summary>
        /// Here the drop-down button itself, not an item inside it, gets the highlighted icon.
        /// </summary>
        private void utilitiesToolStripDropDownButton_MouseEnter(object sender, EventArgs e)
        {
            utilitiesToolStripDropDownButton.Image = utilitiesIconMouseOver;
        }

        private void utilitiesToolStripDropDownButton_MouseLeave(object sender, EventArgs e)
        {
            utilitiesToolStripDropDownButton.Image = utilitiesIcon;
        }

        /// <summary>
        /// Despite the handler's name, the image set is utilitiesContextMenuItem's, so the context
        /// menu entry is what changes whichever control raises this event.
        /// </summary>
        private void utilitiesToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            utilitiesContextMenuItem.Image = utilitiesIconMouseOver;
        }

        /// <summary>
        /// Likewise resets utilitiesContextMenuItem, matching the Enter handler above.
        /// </summary>
        private void utilitiesToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            utilitiesContextMenuItem.Image = utilitiesIcon;
        }
        #endregion
        #endregion

        #region bootloader
        #region mouse handlers
        /// <summary>
        /// Bootloader entries share the bootloaderIcon pair across tool strip, start menu and
        /// context menu.
        /// </summary>
        private void bootloaderToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            bootloaderToolStripMenuItem.Image = bootloaderIconMouseOver;
        }

        private void bootloaderToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            bootloaderToolStripMenuItem.Image = bootloaderIcon;
        }

        /// <summary>
        /// Same swap for the start menu copy of the bootloader entry.
        /// </summary>
        private void bootloaderStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            bootloaderStartMenuItem.Image = bootloaderIconMouseOver;
        }

        private void bootloaderStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            bootloaderStartMenuItem.Image = bootloaderIcon;
        }

        /// <summary>
        /// Same swap for the context menu copy of the bootloader entry.
        /// </summary>
        private void bootloaderContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            bootloaderContextMenuItem.Image = bootloaderIconMouseOver;
        }

        private void bootloaderContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            bootloaderContextMenuItem.Image = bootloaderIcon;
        }
        #endregion
        #endregion

        #region deviceDriverInstallation
        #region mouse handlers
        /// <summary>
        /// Device driver installation entries show the usbIcon pair rather than an icon named after
        /// the entry.
        /// </summary>
        private void deviceDriverInstallationStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            deviceDriverInstallationStartMenuItem.Image = usbIconMouseOver;
        }

        private void deviceDriverInstallationStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            deviceDriverInstallationStartMenuItem.Image = usbIcon;
        }

        /// <summary>
        /// Tool strip copy of the driver installation entry, same usbIcon pair.
        /// </summary>
        private void deviceDriverInstallationToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            deviceDriverInstallationToolStripMenuItem.Image = usbIconMouseOver;
        }

        private void deviceDriverInstallationToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            deviceDriverInstallationToolStripMenuItem.Image = usbIcon;
        }

        /// <summary>
        /// Context menu copy of the driver installation entry, same usbIcon pair.
        /// </summary>
        private void deviceDriverInstallationContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            deviceDriverInstallationContextMenuItem.Image = usbIconMouseOver;
        }

        private void deviceDriverInstallationContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            deviceDriverInstallationContextMenuItem.Image = usbIcon;
        }
        #endregion
        #endregion

        #region simpleMode

        #region mouse handlers
        /// <summary>
        /// Simple mode entries share the simpleModeIcon pair.
        /// </summary>
        private void simpleModeToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            simpleModeToolStripMenuItem.Image = simpleModeIconMouseOver;
        }

        private void simpleModeToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            simpleModeToolStripMenuItem.Image = simpleModeIcon;
        }

        /// <summary>
        /// As with utilities, the drop-down button itself carries the simple mode icon.
        /// </summary>
        private void simpleModeToolStripDropDownButton_MouseEnter(object sender, EventArgs e)
        {
            simpleModeToolStripDropDownButton.Image = simpleModeIconMouseOver;
        }

        private void simpleModeToolStripDropDownButton_MouseLeave(object sender, EventArgs e)
        {
            simpleModeToolStripDropDownButton.Image = simpleModeIcon;
        }

        /// <summary>
        /// Context menu copy of simple mode, same shared mouse-over icon.
        /// </summary>
        private void simpleModeContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            simpleModeContextMenuItem.Image = simpleModeIconMouseOver; 
        }

        private void simpleModeContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            simpleModeContextMenuItem.Image = simpleModeIcon;
        }
        #endregion
        #endregion

        #region debugPlus

        #region mouse handlers
        /// <summary>
        /// Sets debugIcon on the tool strip debug entry when the pointer leaves it; in this file
        /// only the Leave event is handled for that item.
        /// </summary>
        private void debugPlusToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            debugPlusToolStripMenuItem.Image = debugIcon;
        }

        /// <summary>
        /// Debug entries share the debugIcon pair across start menu, context menu and tool strip.
        /// </summary>
        private void debugPlusStartMenuItem_MouseEnter(object sender, EventArgs e)
        {
            debugPlusStartMenuItem.Image = debugIconMouseOver;
        }

        private void debugPlusStartMenuItem_MouseLeave(object sender, EventArgs e)
        {
            debugPlusStartMenuItem.Image = debugIcon;
        }

        /// <summary>
        /// Highlights the context menu copy of the debug entry with debugIconMouseOver.
        /// </summary>
        private void debugPlusContextMenuItem_MouseEnter(object sender, EventArgs e)
        {
            debugPlusContextMenuItem.Image = debugIconMouseOver;
        }

        private void debugPlusContextMenuItem_MouseLeave(object sender, EventArgs e)
        {
            debugPlusContextMenuItem.Image = debugIcon;
        }
        #endregion
        #endregion

        #endregion
    }
}
