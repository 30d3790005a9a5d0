/*
 * Sets the main window's look by filling shared image and colour fields, then pushing those fields
 * onto this form's controls. Defaults come from generalResource: the _Hazard-suffixed backgrounds
 * and bars when formatInProgress is true, otherwise the plain ones. In the plain case an optional
 * skin folder under the executable's Skins directory can override any of them, through fixed PNG
 * file names and a colors.txt list of key=value colours. Once the fields are final, toolbar, start
 * menu and context menu icons, label and text box colours and button faces are assigned. Each
 * child form that already exists then gets its own applyTheme call.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using Microsoft.VisualBasic;
using System.Linq;
using System.IO;
using System.IO.Ports;
using Microsoft.VisualBasic.Devices;
using System.Windows.Forms;

namespace Gateway
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// skinIndex is a zero-based position in the list of Skins subfolders. A negative value
        /// skips skin files entirely, and a value past the end falls back to the first folder. With
        /// formatInProgress set, the argument is ignored. Both branches first reset every image and
        /// colour field that a skin can change, and all 17 colour fields, from generalResource or
        /// fixed colours. Because of that, nothing from a previously chosen skin carries over into
        /// the next call. The method returns nothing; its results live in form fields and control
        /// properties.
        /// </summary>
        public void applyTheme(int skinIndex)
        {
            // Built by plain string concatenation with a backslash, so an executable folder X
            // gives X\Skins. The path is computed up front but only consulted in the branch where
            // no format is in progress.
            string skinDirectory = Path.GetDirectoryName(Application.ExecutablePath) + "\\Skins";
            // With formatInProgress true, the _Hazard resources and a gold-toned palette are used
            // and the Skins folder is never read, so a user skin cannot change the look in this
            // state. Otherwise the plain resources are loaded and then optionally overlaid by the
            // chosen skin folder.
            if (formatInProgress)
            {
				// Disabled-state faces come from the same resources in both branches. They are set
				// before anything else, so the fields hold an image by the time the button-state
				// code at the end of the method picks between enabled and disabled faces.
				downloadQuickButtonImageDisabled = generalResource.downloadButtonDisabled;
                readCalibrationsButtonImageDisabled = generalResource.exportButtonDisabled;
                writeCalibrationsButtonImageDisabled = generalResource.importButtonDisabled;
				insertProgramStepButtonImageDisabled = generalResource.insertProgramStepButtonDisabled;
                deleteProgramStepButtonImageDisabled = generalResource.deleteProgramStepButtonDisabled;
                editProgramStepButtonImageDisabled = generalResource.editProgramStepButtonDisabled;

                // Stretch scales the main background to the form instead of the default tiling. It
                // is set inside the branch, so it is in place before mainBackground is assigned to
                // BackgroundImage at the end.
                this.BackgroundImageLayout = ImageLayout.Stretch;
                // mainBackground, debugFormBackground and portListFormBackground use the same
                // resources as the default branch; the other form backgrounds switch to their
                // _Hazard variants. These are only stored in fields, and of all the form
                // backgrounds this method applies only mainBackground, to this form.
                mainBackground = generalResource.mainBackground;
                batteryCalculatorFormBackground = generalResource.batteryCalculatorBackground_Hazard;
                calibrationFormBackground = generalResource.calibrationsBackground_Hazard;
                deviceInformationFromBackground = generalResource.deviceInformationBackground_Hazard;
                diagnosticsFormBackground = generalResource.diagnosticsBackground_Hazard;
                downloadFormBackground = generalResource.downloadBackground_Hazard;
                programFormBackground = generalResource.programBackground_Hazard;
                samplingFormBackground = generalResource.samplingBackground_Hazard;
                toolHistoryFormBackground = generalResource.toolHistoryBackground_Hazard;
                debugFormBackground = generalResource.debugBackground;
                portListFormBackground = generalResource.portListBackground;
                samplingGraphFormBackground = generalResource.samplingGraphBackground_Hazard;
                unitConverterFormBackground = generalResource.unitConverterBackground_Hazard;
                jobGraphFormBackground = generalResource.jobGraphBackground_Hazard;
                // Generic button faces for the normal, glow and disabled states. The glow images
                // are kept in fields only: no MouseOver image is assigned to a control anywhere in
                // this method.
                buttonImage = generalResource.button;
                debugButtonImage = generalResource.debugButton;
                buttonImageDisabled = generalResource.buttonDisabled;
				downloadQuickButtonImageEnabled = generalResource.downloadButton;
                readCalibrationsButtonImageEnabled = generalResource.exportButton;
                writeCalibrationsButtonImageEnabled = generalResource.importButtonGlow;
                buttonImageMouseOver = generalResource.buttonGlow;
				debugButtonImageMouseOver = generalResource.debugButtonGlow;
				downloadQuickButtonImageEnabledMouseOver = generalResource.downloadButtonGlow;
                readCalibrationsButtonImageEnabledMouseOver = generalResource.exportButtonGlow;
				writeCalibrationsButtonImageEnabledMouseOver = generalResource.importButtonGlow;
                // Hazard palette: gold or yellow on black for read-only output, numeric boxes and
                // tables, WhiteSmoke labels, Lavender input text and dark goldenrod table
                // selection. In this branch colors.txt is never read, so exactly these values
                // reach the labels and text boxes in the final block.
                buttonTextColor = Color.Black;
                debugButtonTextColor = Color.Gold;
                labelTextColor = Color.WhiteSmoke;
                debugLabelTextColor = Color.Black;
                textBoxOutputReadOnlyColor = Color.Gold;
                textBoxInputColor = Color.Lavender;
                numericEditBoxColor = Color.Yellow;
                numericEditBoxBackColor = Color.Black;
                debugNumericEditBoxColor = Color.Black;
                debugNumericEditBoxBackColor = Color.White;
                debugTextBoxInputColor = Color.Goldenrod;
                tableTextColor = Color.Gold;
                tableSelectionBackColor = Color.DarkGoldenrod;
                tableSelectionForeColor = Color.White;
                tableBackgroundColor = Color.Black;
                // Color.FromArgb with three arguments gives a fully opaque colour, here red 0,
                // green 83, blue 135. Both branches use the same two simple-mode colours.
                simpleModeColor1 = Color.FromArgb(0, 83, 135);
                simpleModeColor2 = Color.White;
 
                // Unlike the other images, the tool strip and side panel backgrounds are written
                // straight onto the controls rather than into fields. They take effect immediately
                // and are not touched again in the final block.
                mainToolStrip.BackgroundImage = generalResource.topBar_Hazard;
                leftContainerPanel.BackgroundImage = generalResource.sideBarLeft_Hazard;
                rightContainerPanel.BackgroundImage = generalResource.sideBarRight_Hazard;

                // Toolbar icons here are the same resources the default branch uses. debugIcon
                // comes from the rubiksCube resource and settingsIcon from the config resource;
                // the skin loader later uses those resource-style names for its files too.
                startIcon = generalResource.startIcon;
                deviceInformationIcon = generalResource.deviceInformationIcon;
                downloadIcon = generalResource.downloadIcon;
                programIcon = generalResource.programIcon;
                samplingIcon = generalResource.samplingIcon;
                utilitiesIcon = generalResource.utilitiesIcon;
                batteryCalculatorIcon = generalResource.batteryIcon;
                toolHistoryIcon = generalResource.historyIcon;
                debugIcon = generalResource.rubiksCubeIcon;
                diagnosticsIcon = generalResource.diagnosticsIcon;
                settingsIcon = generalResource.configIcon;
                calibrationsIcon = generalResource.calibrationsIcon;
                monitorIcon = generalResource.monitorIcon;
                showAllIcon = generalResource.showAllIcon;
                closeAllIcon = generalResource.closeAllIcon;
                cameraIcon = generalResource.cameraIcon;
                chartIcon = generalResource.chartIcon;
                unitConverterIcon = generalResource.unitConverterIcon;
                helpIcon = generalResource.questionMarkIcon;
                usbIcon = generalResource.USBIcon;
                simpleModeIcon = generalResource.SimpleModeIcon;
                bootloaderIcon = generalResource.bootloaderIcon;

                // Enabled faces for the edit, insert and delete program step buttons. Their
                // disabled faces were set at the top of the branch, and their glow faces follow
                // the icon glows.
                editProgramStepButtonImageEnabled = generalResource.editProgramStepButton;
                insertProgramStepButtonImageEnabled = generalResource.insertProgramStepButton;
                deleteProgramStepButtonImageEnabled = generalResource.deleteProgramStepButton;

                // Glow partners for the icons above, matched by resource name. For example,
                // historyIconGlow goes to toolHistoryIconMouseOver and questionMarkIconGlow to
                // helpIconMouseOver.
                startIconMouseOver = generalResource.startIconGlow;
                deviceInformationIconMouseOver = generalResource.deviceInformationIconGlow;
                downloadIconMouseOver = generalResource.downloadIconGlow;
                programIconMouseOver = generalResource.programIconGlow;
                samplingIconMouseOver = generalResource.samplingIconGlow;
                utilitiesIconMouseOver = generalResource.utilitiesIconGlow;
                batteryCalculatorIconMouseOver = generalResource.batteryIconGlow;
                toolHistoryIconMouseOver = generalResource.historyIconGlow;
                debugIconMouseOver = generalResource.rubiksCubeIconGlow;
                diagnosticsIconMouseOver = generalResource.diagnosticsIconGlow;
                settingsIconMouseOver = generalResource.configIconGlow;
                calibrationsIconMouseOver = generalResource.calibrationsIconGlow;
                monitorIconMouseOver = generalResource.monitorIconGlow;
                showAllIconMouseOver = generalResource.showAllIconGlow;
                closeAllIconMouseOver = generalResource.closeAllIconGlow;
                cameraIconMouseOver = generalResource.cameraIconGlow;
                chartIconMouseOver = generalResource.chartIconGlow;
                unitConverterIconMouseOver = generalResource.unitConverterIconGlow;
                helpIconMouseOver = generalResource.questionMarkIconGlow;
                usbIconMouseOver = generalResource.USBIconGlow;
                simpleModeIconMouseOver = generalResource.SimpleModeIconGlow;
                bootloaderIconMouseOver = generalResource.bootloaderIconGlow;
   
                // Glow faces for the three program step buttons, completing the enabled, glow and
                // disabled triple for each.
                editProgramStepButtonImageEnabledMouseOver = generalResource.editProgramStepButtonGlow;
                insertProgramStepButtonImageEnabledMouseOver = generalResource.insertProgramStepButtonGlow;
                deleteProgramStepButtonImageEnabledMouseOver = generalResource.deleteProgramStepButtonGlow;

                // _Simple icons form a separate set, identical in both branches. This method only
                // stores them; none of them is applied to a control in the final block.
                backIcon_Simple = generalResource.backIcon_Simple;
                calibrationsIcon_Simple = generalResource.calibrationsIcon_Simple;
                configIcon_Simple = generalResource.configIcon_Simple;
                connectIcon_Simple = generalResource.connectIcon_Simple;
                deleteIcon_Simple = generalResource.deleteIcon_Simple;
                diagnosticsIcon_Simple = generalResource.diagnosticsIcon_Simple;
                downloadAllIcon_Simple = generalResource.downloadAllIcon_Simple;
                downloadIcon_Simple = generalResource.downloadIcon_Simple;
                exportIcon_Simple = generalResource.exportIcon_Simple;
                gatewayIcon_Simple = generalResource.gatewayIcon_Simple;
                homeIcon_Simple = generalResource.homeIcon_Simple;
                importIcon_Simple = generalResource.importIcon_Simple;
                menuIcon_Simple = generalResource.menuIcon_Simple;
                nextIcon_Simple = generalResource.nextIcon_Simple;
                playIcon_Simple = generalResource.playIcon_Simple;
                programIcon_Simple = generalResource.programIcon_Simple;
                samplingIcon_Simple = generalResource.samplingIcon_Simple;
                stopIcon_Simple = generalResource.stopIcon_Simple;
                unitsIcon_Simple = generalResource.unitsIcon_Simple;
                utilitiesIcon_Simple = generalResource.utilitiesIcon_Simple;
                batteryCalculatorIcon_Simple = generalResource.batteryIcon_Simple;
                unitConverterIcon_Simple = generalResource.unitConverterIcon_Simple;
                finishIcon_Simple = generalResource.finishIcon_Simple;
            }
            else
            {
				// Default branch. It uses the same disabled images as above, then plain
				// backgrounds and bars and a yellow and steel-blue palette. A skin folder may then
				// replace any of these piece by piece.
				downloadQuickButtonImageDisabled = generalResource.downloadButtonDisabled;
                readCalibrationsButtonImageDisabled = generalResource.exportButtonDisabled;
                writeCalibrationsButtonImageDisabled = generalResource.importButtonDisabled;
				insertProgramStepButtonImageDisabled = generalResource.insertProgramStepButtonDisabled;
                deleteProgramStepButtonImageDisabled = generalResource.deleteProgramStepButtonDisabled;
                editProgramStepButtonImageDisabled = generalResource.editProgramStepButtonDisabled;

                // applicationLogo is assigned only in this branch. With formatInProgress set, it
                // keeps whatever value it held before the call.
                applicationLogo = generalResource.MainLogo;
                this.BackgroundImageLayout = ImageLayout.Stretch;
                // Defaults that a skin file with the matching name can replace. For example,
                // calibrationsBackground.png replaces calibrationFormBackground, and
                // deviceInformationBackground.png replaces deviceInformationFromBackground.
                mainBackground = generalResource.mainBackground;
                batteryCalculatorFormBackground = generalResource.batteryCalculatorBackground;
                calibrationFormBackground = generalResource.calibrationsBackground;
                deviceInformationFromBackground = generalResource.deviceInformationBackground;
                diagnosticsFormBackground = generalResource.diagnosticsBackground;
                downloadFormBackground = generalResource.downloadBackground;
                programFormBackground = generalResource.programBackground;
                samplingFormBackground = generalResource.samplingBackground;
                toolHistoryFormBackground = generalResource.toolHistoryBackground;
                debugFormBackground = generalResource.debugBackground;
                portListFormBackground = generalResource.portListBackground;
                samplingGraphFormBackground = generalResource.samplingGraphBackground;
                unitConverterFormBackground = generalResource.unitConverterBackground;
                jobGraphFormBackground = generalResource.jobGraphBackground;
                // Button faces. A skin can replace these with button.png, buttonGlow.png and
                // buttonDisabled.png, and the download, export and import files further down.
                buttonImage = generalResource.button;
                debugButtonImage = generalResource.debugButton;
                buttonImageDisabled = generalResource.buttonDisabled;
				downloadQuickButtonImageEnabled = generalResource.downloadButton;
                readCalibrationsButtonImageEnabled = generalResource.exportButton;
                writeCalibrationsButtonImageEnabled = generalResource.importButton;
                buttonImageMouseOver = generalResource.buttonGlow;
				debugButtonImageMouseOver = generalResource.debugButtonGlow;
				downloadQuickButtonImageEnabledMouseOver = generalResource.downloadButtonGlow;
                readCalibrationsButtonImageEnabledMouseOver = generalResource.exportButtonGlow;
				writeCalibrationsButtonImageEnabledMouseOver = generalResource.importButtonGlow;
                // Default palette: yellow on black for read-only output, tables and numeric boxes,
                // Gainsboro labels, WhiteSmoke input and steel-blue selection. Each colour can be
                // overwritten by a matching key in the chosen skin's colors.txt.
                buttonTextColor = Color.Black;
                debugButtonTextColor = Color.Yellow;
                labelTextColor = Color.Gainsboro;
                debugLabelTextColor = Color.Black;
                textBoxOutputReadOnlyColor = Color.Yellow;
                textBoxInputColor = Color.WhiteSmoke;
                debugTextBoxInputColor = Color.SteelBlue;
                numericEditBoxColor = Color.Yellow;
                numericEditBoxBackColor = Color.Black;
                debugNumericEditBoxColor = Color.Navy;
                debugNumericEditBoxBackColor = Color.White;
                tableTextColor = Color.Yellow;
                tableSelectionBackColor = Color.SteelBlue;
                tableSelectionForeColor = Color.White;
                tableBackgroundColor = Color.Black;
                simpleModeColor1 = Color.FromArgb(0, 83, 135);
                simpleModeColor2 = Color.White;
                // Bars are set on the controls directly. sideBarLeft.png, sideBarRight.png and
                // topBar.png in a skin replace them later in this same call.
                mainToolStrip.BackgroundImage = generalResource.topBar;
                leftContainerPanel.BackgroundImage = generalResource.sideBarLeft;
                rightContainerPanel.BackgroundImage = generalResource.sideBarRight;

                // Same icon resources as the format branch. Each can be replaced by a skin PNG
                // named after the resource, not the field, so historyIcon.png sets toolHistoryIcon
                // and configIcon.png sets settingsIcon.
                startIcon = generalResource.startIcon;
                deviceInformationIcon = generalResource.deviceInformationIcon;
                downloadIcon = generalResource.downloadIcon;
                programIcon = generalResource.programIcon;
                samplingIcon = generalResource.samplingIcon;
                utilitiesIcon = generalResource.utilitiesIcon;
                batteryCalculatorIcon = generalResource.batteryIcon;
                toolHistoryIcon = generalResource.historyIcon;
                debugIcon = generalResource.rubiksCubeIcon;
                diagnosticsIcon = generalResource.diagnosticsIcon;
                settingsIcon = generalResource.configIcon;
                calibrationsIcon = generalResource.calibrationsIcon;
                monitorIcon = generalResource.monitorIcon;
                showAllIcon = generalResource.showAllIcon;
                closeAllIcon = generalResource.closeAllIcon;
                cameraIcon = generalResource.cameraIcon;
                chartIcon = generalResource.chartIcon;
                unitConverterIcon = generalResource.unitConverterIcon;
                helpIcon = generalResource.questionMarkIcon;
                usbIcon = generalResource.USBIcon;
                simpleModeIcon = generalResource.SimpleModeIcon;
                bootloaderIcon = generalResource.bootloaderIcon;

                // Program step faces. The skin block replaces them through
                // insertProgramStepButton.png, deleteProgramStepButton.png and
                // editProgramStepButton.png, plus their Glow and Disabled variants.
                editProgramStepButtonImageEnabled = generalResource.editProgramStepButton;
                insertProgramStepButtonImageEnabled = generalResource.insertProgramStepButton;
                deleteProgramStepButtonImageEnabled = generalResource.deleteProgramStepButton;

                // Glow partners. Their skin files use the same base name with a Glow suffix, for
                // example startIconGlow.png for startIconMouseOver.
                startIconMouseOver = generalResource.startIconGlow;
                deviceInformationIconMouseOver = generalResource.deviceInformationIconGlow;
                downloadIconMouseOver = generalResource.downloadIconGlow;
                programIconMouseOver = generalResource.programIconGlow;
                samplingIconMouseOver = generalResource.samplingIconGlow;
                utilitiesIconMouseOver = generalResource.utilitiesIconGlow;
                batteryCalculatorIconMouseOver = generalResource.batteryIconGlow;
                toolHistoryIconMouseOver = generalResource.historyIconGlow;
                debugIconMouseOver = generalResource.rubiksCubeIconGlow;
                diagnosticsIconMouseOver = generalResource.diagnosticsIconGlow;
                settingsIconMouseOver = generalResource.configIconGlow;
                calibrationsIconMouseOver = generalResource.calibrationsIconGlow;
                monitorIconMouseOver = generalResource.monitorIconGlow;
                showAllIconMouseOver = generalResource.showAllIconGlow;
                closeAllIconMouseOver = generalResource.closeAllIconGlow;
                cameraIconMouseOver = generalResource.cameraIconGlow;
                chartIconMouseOver = generalResource.chartIconGlow;
                unitConverterIconMouseOver = generalResource.unitConverterIconGlow;
                helpIconMouseOver = generalResource.questionMarkIconGlow;
                usbIconMouseOver = generalResource.USBIconGlow;
                simpleModeIconMouseOver = generalResource.SimpleModeIconGlow;
                bootloaderIconMouseOver = generalResource.bootloaderIconGlow;
   
                // Glow faces for the program step buttons. Skin files
                // editProgramStepButtonGlow.png and its insert and delete twins override them.
                editProgramStepButtonImageEnabledMouseOver = generalResource.editProgramStepButtonGlow;
                insertProgramStepButtonImageEnabledMouseOver = generalResource.insertProgramStepButtonGlow;
                deleteProgramStepButtonImageEnabledMouseOver = generalResource.deleteProgramStepButtonGlow;

                // Simple-mode icons. Each can be replaced by a skin file of the same resource
                // name; for example, batteryIcon_Simple.png sets batteryCalculatorIcon_Simple.
                backIcon_Simple = generalResource.backIcon_Simple;
                calibrationsIcon_Simple = generalResource.calibrationsIcon_Simple;
                configIcon_Simple = generalResource.configIcon_Simple;
                connectIcon_Simple = generalResource.connectIcon_Simple;
                deleteIcon_Simple = generalResource.deleteIcon_Simple;
                diagnosticsIcon_Simple = generalResource.diagnosticsIcon_Simple;
                downloadAllIcon_Simple = generalResource.downloadAllIcon_Simple;
                downloadIcon_Simple = generalResource.downloadIcon_Simple;
                exportIcon_Simple = generalResource.exportIcon_Simple;
                gatewayIcon_Simple = generalResource.gatewayIcon_Simple;
                homeIcon_Simple = generalResource.homeIcon_Simple;
                importIcon_Simple = generalResource.importIcon_Simple;
                menuIcon_Simple = generalResource.menuIcon_Simple;
                nextIcon_Simple = generalResource.nextIcon_Simple;
                playIcon_Simple = generalResource.playIcon_Simple;
                programIcon_Simple = generalResource.programIcon_Simple;
                samplingIcon_Simple = generalResource.samplingIcon_Simple;
                stopIcon_Simple = generalResource.stopIcon_Simple;
                unitsIcon_Simple = generalResource.unitsIcon_Simple;
                utilitiesIcon_Simple = generalResource.utilitiesIcon_Simple;
                batteryCalculatorIcon_Simple = generalResource.batteryIcon_Simple;
                unitConverterIcon_Simple = generalResource.unitConverterIcon_Simple;
                // The last default is assigned, then the skin overlay begins on the same line. If
                // the Skins folder is missing, every field keeps the generalResource value just
                // assigned and execution goes straight to the control update block at the end.
                finishIcon_Simple = generalResource.finishIcon_Simple;                if (Directory.Exists(skinDirectory))
                {
                    // Each subfolder of Skins counts as one skin. The list is stored in the
                    // skinsDirectoryList field and re-read on every call, so it reflects the
                    // folders present at that moment. A skin is chosen by its position in this
                    // array, not by its folder name.
                    skinsDirectoryList = Directory.GetDirectories(skinDirectory);

                    // Guard before the array is indexed. If it fails, no skin is applied and the
                    // defaults stand.
                    if (skinsDirectoryList != null)
                    {
                        // A negative skinIndex turns skins off: the nested checks are skipped and
                        // the built-in look stays. For example, -1 keeps the defaults even when
                        // skin folders exist.
                        if (skinIndex >= 0)
                        {
                            // With an empty Skins folder there is nothing to index, so the
                            // defaults stand.
                            if (skinsDirectoryList.Length > 0)
                            {
                                // Only IndexOutOfRangeException is caught at this level. If one is
                                // thrown, the remaining skin files are skipped, and images already
                                // loaded stay in their fields. Any other exception, such as one
                                // from a file that cannot be opened or decoded, leaves applyTheme
                                // before the control update block runs.
                                try
                                {
                                    // Out-of-range indexes wrap to the first folder rather than
                                    // the last. With three skin folders, index 2 picks the third
                                    // and index 5 picks the first. skinIndex is a value parameter,
                                    // so the caller's variable is unchanged.
                                    if (skinIndex >= skinsDirectoryList.Length)
                                    {
                                        skinIndex = 0;
                                    }

                                    // Full path of the chosen skin folder. Every file name below
                                    // is appended to it after a backslash, and only these fixed
                                    // names are looked for; other files in the folder are ignored.
                                    string skinPath = skinsDirectoryList[skinIndex];

                                    // Every skin file is optional: each one is guarded by
                                    // File.Exists, and when it is absent its field keeps the
                                    // default assigned above. A skin can therefore ship only the
                                    // few images it changes.
                                    if (File.Exists(skinPath + "\\mainBackground.png"))
                                    {
                                        // The stream is opened read-only and closed by the using
                                        // block as soon as Image.FromStream returns.
                                        using (var fs = new System.IO.FileStream(skinPath + "\\mainBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            mainBackground = Image.FromStream(fs);
                                        }
                                    }

                                    // debugBackground.png sets debugFormBackground. The same file
                                    // is read again later among the other form backgrounds, and
                                    // that later read is the value left in the field.
                                    if (File.Exists(skinPath + "\\debugBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\debugBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            debugFormBackground = Image.FromStream(fs);
                                        }
                                    }

                                    // The bars use Image.FromFile rather than a FileStream and are
                                    // assigned straight to the panels and tool strip. They replace
                                    // the bar images set at the top of this branch. Image.FromFile
                                    // keeps the file open for as long as the image exists.
                                    if (File.Exists(skinPath + "\\sideBarLeft.png"))
                                    {
                                        leftContainerPanel.BackgroundImage = Image.FromFile(skinPath + "\\sideBarLeft.png");
                                    }
                                    // Right side panel bar, loaded the same way as the left one.
                                    if (File.Exists(skinPath + "\\sideBarRight.png"))
                                    {
                                        rightContainerPanel.BackgroundImage = Image.FromFile(skinPath + "\\sideBarRight.png");
                                    }
                                    // Top tool strip bar. Its file name, topBar.png, matches the
                                    // resource used for the default.
                                    if (File.Exists(skinPath + "\\topBar.png"))
                                    {
                                        mainToolStrip.BackgroundImage = Image.FromFile(skinPath + "\\topBar.png");
                                    }

                                    // button.png replaces the generic enabled face that the final
                                    // block gives the test button, and the connect, start sampling
                                    // and stop sampling buttons when they are enabled.
                                    if (File.Exists(skinPath + "\\button.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\button.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            buttonImage = Image.FromStream(fs);
                                        }
                                    }
                                    // buttonGlow.png sets the generic mouse-over face, which is
                                    // only stored.
                                    if (File.Exists(skinPath + "\\buttonGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\buttonGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            buttonImageMouseOver = Image.FromStream(fs);
                                        }
                                    }
									// debugButton.png sets debugButtonImage. Neither it nor its
									// glow partner is applied to a control in this method.
									if (File.Exists(skinPath + "\\debugButton.png"))
									{
										using (var fs = new System.IO.FileStream(skinPath + "\\debugButton.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
										{
											debugButtonImage = Image.FromStream(fs);
										}
									}
									// Glow partner of debugButton.png.
									if (File.Exists(skinPath + "\\debugButtonGlow.png"))
									{
										using (var fs = new System.IO.FileStream(skinPath + "\\debugButtonGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
										{
											debugButtonImageMouseOver = Image.FromStream(fs);
										}
									}
                                    // buttonDisabled.png replaces the face the final block gives
                                    // connect, start sampling and stop sampling when their
                                    // enabled-state getters return false.
                                    if (File.Exists(skinPath + "\\buttonDisabled.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\buttonDisabled.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            buttonImageDisabled = Image.FromStream(fs);
                                        }
                                    }
                                    
                                    // downloadButton.png maps to downloadQuickButtonImageEnabled.
                                    // This is the image passed to
                                    // setDownloadPrimaryButtonBackgroundImage when
                                    // getDownloadPrimaryButtonEnabledState returns true.
                                    if (File.Exists(skinPath + "\\downloadButton.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\downloadButton.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            downloadQuickButtonImageEnabled = Image.FromStream(fs);
                                        }
                                    }
                                    // Glow face of the download button, stored only.
                                    if (File.Exists(skinPath + "\\downloadButtonGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\downloadButtonGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            downloadQuickButtonImageEnabledMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // Disabled download face, handed to the same setter when the
                                    // getter returns false.
                                    if (File.Exists(skinPath + "\\downloadButtonDisabled.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\downloadButtonDisabled.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            downloadQuickButtonImageDisabled = Image.FromStream(fs);
                                        }
                                    }

                                    // Export file names map to the read-calibrations fields.
                                    // exportButton.png is the enabled face handed to
                                    // setReadCalibrationsButtonBackgroundImage.
                                    if (File.Exists(skinPath + "\\exportButton.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\exportButton.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            readCalibrationsButtonImageEnabled = Image.FromStream(fs);
                                        }
                                    }
                                    // exportButtonGlow.png becomes
                                    // readCalibrationsButtonImageEnabledMouseOver.
                                    if (File.Exists(skinPath + "\\exportButtonGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\exportButtonGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            readCalibrationsButtonImageEnabledMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // Loaded with Image.FromFile, like the bars, while its enabled
                                    // and glow siblings go through a stream.
                                    if (File.Exists(skinPath + "\\exportButtonDisabled.png"))
                                    {
                                        readCalibrationsButtonImageDisabled = Image.FromFile(skinPath + "\\exportButtonDisabled.png");
                                    }

                                    // Import file names map to the write-calibrations fields,
                                    // which setWriteCalibrationsButtonBackgroundImage receives in
                                    // the final block.
                                    if (File.Exists(skinPath + "\\importButton.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\importButton.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            writeCalibrationsButtonImageEnabled = Image.FromStream(fs);
                                        }
                                    }
                                    // importButtonGlow.png sets the write-calibrations hover face.
                                    if (File.Exists(skinPath + "\\importButtonGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\importButtonGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            writeCalibrationsButtonImageEnabledMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // Disabled write-calibrations face, chosen when
                                    // getWriteCalibrationsButtonEnabledState returns false.
                                    if (File.Exists(skinPath + "\\importButtonDisabled.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\importButtonDisabled.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            writeCalibrationsButtonImageDisabled = Image.FromStream(fs);
                                        }
                                    }

                                    // Program step buttons follow a fixed triple per button:
                                    // name.png for enabled, nameGlow.png for hover and
                                    // nameDisabled.png for disabled. None of these nine images is
                                    // applied to a control in this method.
                                    if (File.Exists(skinPath + "\\insertProgramStepButton.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\insertProgramStepButton.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            insertProgramStepButtonImageEnabled = Image.FromStream(fs);
                                        }
                                    }

                                    // Hover face for the insert program step button.
                                    if (File.Exists(skinPath + "\\insertProgramStepButtonGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\insertProgramStepButtonGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            insertProgramStepButtonImageEnabledMouseOver = Image.FromStream(fs);
                                        }
                                    }

                                    // Disabled face for the insert program step button.
                                    if (File.Exists(skinPath + "\\insertProgramStepButtonDisabled.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\insertProgramStepButtonDisabled.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            insertProgramStepButtonImageDisabled = Image.FromStream(fs);
                                        }
                                    }
                                    
                                    // Delete program step triple, in the same enabled, glow,
                                    // disabled order.
                                    if (File.Exists(skinPath + "\\deleteProgramStepButton.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\deleteProgramStepButton.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            deleteProgramStepButtonImageEnabled = Image.FromStream(fs);
                                        }
                                    }

                                    // Hover face for the delete program step button.
                                    if (File.Exists(skinPath + "\\deleteProgramStepButtonGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\deleteProgramStepButtonGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            deleteProgramStepButtonImageEnabledMouseOver = Image.FromStream(fs);
                                        }
                                    }

                                    // Disabled face for the delete program step button.
                                    if (File.Exists(skinPath + "\\deleteProgramStepButtonDisabled.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\deleteProgramStepButtonDisabled.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            deleteProgramStepButtonImageDisabled = Image.FromStream(fs);
                                        }
                                    }

                                    // Edit program step triple, in the same order.
                                    if (File.Exists(skinPath + "\\editProgramStepButton.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\editProgramStepButton.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            editProgramStepButtonImageEnabled = Image.FromStream(fs);
                                        }
                                    }

                                    // Hover face for the edit program step button.
                                    if (File.Exists(skinPath + "\\editProgramStepButtonGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\editProgramStepButtonGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            editProgramStepButtonImageEnabledMouseOver = Image.FromStream(fs);
                                        }
                                    }

                                    // Disabled face for the edit program step button.
                                    if (File.Exists(skinPath + "\\editProgramStepButtonDisabled.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\editProgramStepButtonDisabled.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            editProgramStepButtonImageDisabled = Image.FromStream(fs);
                                        }
                                    }
                                    
                                    // Form backgrounds. Each file is named after its plain
                                    // resource with no _Hazard suffix, since this block runs only
                                    // in the default branch. They are stored in fields; this
                                    // method applies none of them to a control.
                                    if (File.Exists(skinPath + "\\batteryCalculatorBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\batteryCalculatorBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            batteryCalculatorFormBackground = Image.FromStream(fs);
                                        }
                                    }
                                    // calibrationsBackground.png maps to
                                    // calibrationFormBackground.
                                    if (File.Exists(skinPath + "\\calibrationsBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\calibrationsBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            calibrationFormBackground = Image.FromStream(fs);
                                        }
                                    }
                                    // deviceInformationBackground.png maps to the field spelled
                                    // deviceInformationFromBackground.
                                    if (File.Exists(skinPath + "\\deviceInformationBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\deviceInformationBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            deviceInformationFromBackground = Image.FromStream(fs);
                                        }
                                    }
                                    // diagnosticsBackground.png maps to diagnosticsFormBackground.
                                    if (File.Exists(skinPath + "\\diagnosticsBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\diagnosticsBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            diagnosticsFormBackground = Image.FromStream(fs);
                                        }
                                    }
                                    // downloadBackground.png maps to downloadFormBackground.
                                    if (File.Exists(skinPath + "\\downloadBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\downloadBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            downloadFormBackground = Image.FromStream(fs);
                                        }
                                    }
                                    // programBackground.png maps to programFormBackground.
                                    if (File.Exists(skinPath + "\\programBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\programBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            programFormBackground = Image.FromStream(fs);
                                        }
                                    }
                                    // samplingBackground.png maps to samplingFormBackground; the
                                    // graph variant follows separately.
                                    if (File.Exists(skinPath + "\\samplingBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\samplingBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            samplingFormBackground = Image.FromStream(fs);
                                        }
                                    }
                                    // samplingGraphBackground.png maps to
                                    // samplingGraphFormBackground.
                                    if (File.Exists(skinPath + "\\samplingGraphBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\samplingGraphBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            samplingGraphFormBackground = Image.FromStream(fs);
                                        }
                                    }
                                    // jobGraphBackground.png maps to jobGraphFormBackground.
                                    if (File.Exists(skinPath + "\\jobGraphBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\jobGraphBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            jobGraphFormBackground = Image.FromStream(fs);
                                        }
                                    }
                                    // toolHistoryBackground.png maps to toolHistoryFormBackground.
                                    if (File.Exists(skinPath + "\\toolHistoryBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\toolHistoryBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            toolHistoryFormBackground = Image.FromStream(fs);
                                        }
                                    }
                                    // Second read of debugBackground.png. Both reads use the same
                                    // file, and this one leaves the final value in
                                    // debugFormBackground.
                                    if (File.Exists(skinPath + "\\debugBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\debugBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            debugFormBackground = Image.FromStream(fs);
                                        }
                                    }
                                    // portListBackground.png maps to portListFormBackground.
                                    if (File.Exists(skinPath + "\\portListBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\portListBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            portListFormBackground = Image.FromStream(fs);
                                        }
                                    }                                    
                                    // unitConverterBackground.png maps to
                                    // unitConverterFormBackground.
                                    if (File.Exists(skinPath + "\\unitConverterBackground.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\unitConverterBackground.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            unitConverterFormBackground = Image.FromStream(fs);
                                        }
                                    }
                                    
                                    // Toolbar icon pairs begin here. startIcon ends up on
                                    // startToolStripDropDownButton in the final block; its glow
                                    // partner is only stored.
                                    if (File.Exists(skinPath + "\\startIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\startIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            startIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for the start button.
                                    if (File.Exists(skinPath + "\\startIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\startIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            startIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // deviceInformationIcon is shared by the tool strip button,
                                    // the start menu item and the context menu item, so one file
                                    // changes all three.
                                    if (File.Exists(skinPath + "\\deviceInformationIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\deviceInformationIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            deviceInformationIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for device information.
                                    if (File.Exists(skinPath + "\\deviceInformationIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\deviceInformationIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            deviceInformationIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // downloadIcon likewise feeds the tool strip button and both
                                    // menu items.
                                    if (File.Exists(skinPath + "\\downloadIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\downloadIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            downloadIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for download.
                                    if (File.Exists(skinPath + "\\downloadIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\downloadIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            downloadIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // programIcon feeds the program tool strip button and its
                                    // start and context menu items.
                                    if (File.Exists(skinPath + "\\programIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\programIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            programIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for program.
                                    if (File.Exists(skinPath + "\\programIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\programIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            programIconMouseOver = Image.FromStream(fs);
                                        }
                                    }                                    
                                    // calibrationsIcon goes to calibrationsToolStripButton and its
                                    // start and context menu items.
                                    if (File.Exists(skinPath + "\\calibrationsIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\calibrationsIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            calibrationsIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for calibrations.
                                    if (File.Exists(skinPath + "\\calibrationsIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\calibrationsIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            calibrationsIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // samplingIcon is used by six controls: the sampling drop-down
                                    // button, its menu item, and two items each in the start and
                                    // context menus.
                                    if (File.Exists(skinPath + "\\samplingIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\samplingIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            samplingIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for sampling.
                                    if (File.Exists(skinPath + "\\samplingIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\samplingIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            samplingIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // chartIcon feeds the graph items in the tool strip menu,
                                    // start menu and context menu.
                                    if (File.Exists(skinPath + "\\chartIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\chartIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            chartIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for the chart icon.
                                    if (File.Exists(skinPath + "\\chartIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\chartIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            chartIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // utilitiesIcon feeds the utilities drop-down and its start
                                    // and context menu items.
                                    if (File.Exists(skinPath + "\\utilitiesIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\utilitiesIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            utilitiesIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for utilities.
                                    if (File.Exists(skinPath + "\\utilitiesIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\utilitiesIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            utilitiesIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // diagnosticsIcon feeds the diagnostics items in all three
                                    // menus.
                                    if (File.Exists(skinPath + "\\diagnosticsIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\diagnosticsIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            diagnosticsIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for diagnostics.
                                    if (File.Exists(skinPath + "\\diagnosticsIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\diagnosticsIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            diagnosticsIconMouseOver = Image.FromStream(fs);
                                        }
                                    }                                    
                                    // historyIcon.png sets toolHistoryIcon; there is no field
                                    // named historyIcon.
                                    if (File.Exists(skinPath + "\\historyIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\historyIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            toolHistoryIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for tool history.
                                    if (File.Exists(skinPath + "\\historyIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\historyIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            toolHistoryIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // rubiksCubeIcon.png sets debugIcon. The final block puts it
                                    // on both the debug and debugPlus items in all three menus,
                                    // six controls in total.
                                    if (File.Exists(skinPath + "\\rubiksCubeIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\rubiksCubeIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            debugIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for debug.
                                    if (File.Exists(skinPath + "\\rubiksCubeIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\rubiksCubeIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            debugIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // batteryIcon.png sets batteryCalculatorIcon.
                                    if (File.Exists(skinPath + "\\batteryIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\batteryIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            batteryCalculatorIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for the battery calculator.
                                    if (File.Exists(skinPath + "\\batteryIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\batteryIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            batteryCalculatorIconMouseOver = Image.FromStream(fs);
                                        }
                                    }                                    
                                    // unitConverterIcon feeds the unit converter items in all
                                    // three menus.
                                    if (File.Exists(skinPath + "\\unitConverterIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\unitConverterIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            unitConverterIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for the unit converter.
                                    if (File.Exists(skinPath + "\\unitConverterIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\unitConverterIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            unitConverterIconMouseOver = Image.FromStream(fs);
                                        }
                                    }                                    
                                    // The bootloader pair is loaded with Image.FromFile rather
                                    // than a stream.
                                    if (File.Exists(skinPath + "\\bootloaderIcon.png"))
                                    {
                                        bootloaderIcon = Image.FromFile(skinPath + "\\bootloaderIcon.png");
                                    }
                                    // Hover image for the bootloader, loaded the same way.
                                    if (File.Exists(skinPath + "\\bootloaderIconGlow.png"))
                                    {
                                        bootloaderIconMouseOver = Image.FromFile(skinPath + "\\bootloaderIconGlow.png");
                                    }
   
                                    // USBIcon.png sets usbIcon, which the final block puts on the
                                    // device driver installation items.
                                    if (File.Exists(skinPath + "\\USBIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\USBIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            usbIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for USB.
                                    if (File.Exists(skinPath + "\\USBIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\USBIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            usbIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // monitorIcon.png feeds the window drop-down and the window
                                    // menu items.
                                    if (File.Exists(skinPath + "\\monitorIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\monitorIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            monitorIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for the monitor icon.
                                    if (File.Exists(skinPath + "\\monitorIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\monitorIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            monitorIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // showAllIcon feeds the show-all items in all three menus.
                                    if (File.Exists(skinPath + "\\showAllIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\showAllIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            showAllIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for show all.
                                    if (File.Exists(skinPath + "\\showAllIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\showAllIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            showAllIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // closeAllIcon feeds the close-all items in all three menus.
                                    if (File.Exists(skinPath + "\\closeAllIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\closeAllIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            closeAllIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for close all.
                                    if (File.Exists(skinPath + "\\closeAllIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\closeAllIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            closeAllIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // configIcon.png sets settingsIcon, used on the settings
                                    // button and menu items.
                                    if (File.Exists(skinPath + "\\configIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\configIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            settingsIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for settings.
                                    if (File.Exists(skinPath + "\\configIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\configIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            settingsIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // questionMarkIcon.png sets helpIcon, used on the help
                                    // drop-down and menu items.
                                    if (File.Exists(skinPath + "\\questionMarkIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\questionMarkIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            helpIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for help.
                                    if (File.Exists(skinPath + "\\questionMarkIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\questionMarkIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            helpIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // cameraIcon.png sets cameraIcon, which goes on the memory
                                    // snapshot items.
                                    if (File.Exists(skinPath + "\\cameraIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\cameraIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            cameraIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for the camera icon.
                                    if (File.Exists(skinPath + "\\cameraIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\cameraIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            cameraIconMouseOver = Image.FromStream(fs);
                                        }
                                    }
                                    // simpleModeIcon feeds the simple mode drop-down and its two
                                    // menu items.
                                    if (File.Exists(skinPath + "\\simpleModeIcon.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\simpleModeIcon.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            simpleModeIcon = Image.FromStream(fs);
                                        }
                                    }
                                    // Hover image for simple mode.
                                    if (File.Exists(skinPath + "\\simpleModeIconGlow.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\simpleModeIconGlow.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            simpleModeIconMouseOver = Image.FromStream(fs);
                                        }
                                    }

                                    // Each _Simple file maps to the field of the same name, except
                                    // batteryIcon_Simple.png, which sets
                                    // batteryCalculatorIcon_Simple. None of these images reaches a
                                    // control in this method.
                                    if (File.Exists(skinPath + "\\backIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\backIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            backIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    // calibrationsIcon_Simple.png sets calibrationsIcon_Simple.
                                    if (File.Exists(skinPath + "\\calibrationsIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\calibrationsIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            calibrationsIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\configIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\configIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            configIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    // connectIcon_Simple.png sets connectIcon_Simple.
                                    if (File.Exists(skinPath + "\\connectIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\connectIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            connectIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\deleteIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\deleteIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            deleteIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\diagnosticsIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\diagnosticsIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            diagnosticsIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    // downloadAllIcon_Simple and downloadIcon_Simple are separate
                                    // files and fields.
                                    if (File.Exists(skinPath + "\\downloadAllIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\downloadAllIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            downloadAllIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\downloadIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\downloadIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            downloadIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\exportIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\exportIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            exportIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    // gatewayIcon_Simple.png sets gatewayIcon_Simple.
                                    if (File.Exists(skinPath + "\\gatewayIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\gatewayIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            gatewayIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\homeIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\homeIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            homeIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\importIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\importIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            importIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\menuIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\menuIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            menuIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\nextIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\nextIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            nextIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    // playIcon_Simple and stopIcon_Simple are loaded
                                    // independently; a skin may supply either one alone.
                                    if (File.Exists(skinPath + "\\playIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\playIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            playIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\programIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\programIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            programIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\samplingIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\samplingIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            samplingIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\stopIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\stopIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            stopIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\unitsIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\unitsIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            unitsIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\utilitiesIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\utilitiesIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            utilitiesIcon_Simple = Image.FromStream(fs);
                                        }
                                    }

                                    // This file name keeps the resource's batteryIcon wording
                                    // while the field is batteryCalculatorIcon_Simple.
                                    if (File.Exists(skinPath + "\\batteryIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\batteryIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            batteryCalculatorIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    if (File.Exists(skinPath + "\\unitConverterIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\unitConverterIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            unitConverterIcon_Simple = Image.FromStream(fs);
                                        }
                                    }
                                    // Last image of the skin. After it, only colors.txt remains.
                                    if (File.Exists(skinPath + "\\finishIcon_Simple.png"))
                                    {
                                        using (var fs = new System.IO.FileStream(skinPath + "\\finishIcon_Simple.png", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                        {
                                            finishIcon_Simple = Image.FromStream(fs);
                                        }
                                    }

                                    // colors.txt holds one colour per line as key=value, for
                                    // example labelText = #C0C0C0. It is read after all images, so
                                    // a problem in it cannot stop any image from loading. Keys may
                                    // come in any order, and a repeated key keeps the value of its
                                    // last line.
                                    if (File.Exists(skinPath + "\\colors.txt"))
                                    {
                                        // File.OpenText reads the file as UTF-8, and the using
                                        // block closes it even when the parsing below throws.
                                        using (StreamReader sr = System.IO.File.OpenText(skinPath + "\\colors.txt"))
                                        {
                                            // Parser state shared across lines. currentLine starts
                                            // as an empty string, not null, so the while test
                                            // passes on the first pass.
                                            string currentLine = "";
                                            string key = "";
                                            string temp = "";
                                            int strPos = 0;

                                            // This catch is how the loop ends. At end of file
                                            // ReadLine returns null, and calling Trim on it
                                            // throws. That exception, and any other not absorbed
                                            // per line, is swallowed here, so parsing stops
                                            // quietly and the colours already read are kept.
                                            try
                                            {
                                                // currentLine always holds trimmed text, so this
                                                // test stays true; the loop ends through the catch
                                                // that follows it.
                                                while (currentLine != null)
                                                {
                                                    // Trimming allows leading and trailing spaces or
                                                    // tabs around a line, so "  tableText=#FFFF00  " is
                                                    // treated as "tableText=#FFFF00".
                                                    currentLine = sr.ReadLine().Trim();
                                                    // Per-line guard. An IndexOutOfRangeException from
                                                    // one line skips just that line, and the loop moves
                                                    // on. Any other exception from a line, such as a
                                                    // value that ColorTranslator.FromHtml cannot parse,
                                                    // goes to the outer catch and stops parsing of all
                                                    // later lines.
                                                    try
                                                    {
                                                        // Lines without '=' are ignored, which covers blank
                                                        // lines and any free text.
                                                        if (currentLine.Contains('='))
                                                        {
                                                            // Only the first '=' splits the line. For a=b=c the
                                                            // key is a and the value is b=c.
                                                            strPos = currentLine.IndexOf('=');
                                                            // The key is the trimmed text before '=', so spaces
                                                            // around it are allowed. An empty key, as in
                                                            // =#FFFFFF, matches no case, and the line has no
                                                            // effect.
                                                            key = currentLine.Substring(0, strPos).Trim();
                                                            // The length argument takes everything after '='.
                                                            // Worked example: labelText=#C0C0C0 has length 17
                                                            // and strPos 9, so the substring starts at 10 with
                                                            // length 17 - 9 - 1 = 7, giving #C0C0C0.
                                                            temp = currentLine.Substring(strPos + 1, currentLine.Length - strPos - 1).Trim();

                                                            // Values longer than seven characters keep only
                                                            // their first seven, so #11223344 becomes #112233.
                                                            // Any longer value is cut the same way: a colour
                                                            // name such as Goldenrod arrives as Goldenr, while
                                                            // names of seven letters or fewer, like Red, pass
                                                            // through whole.
                                                            if (temp.Length > 7)
                                                            {   //ignore a-f (24 bit, 8 bit Alpha )
                                                                temp = temp.Substring(0, 7);
                                                            }

                                                            // Matching uses the lowercased key, so ButtonText,
                                                            // buttontext and BUTTONTEXT all select the same
                                                            // case. Unknown keys, including misspellings, match
                                                            // nothing and leave that colour at its default.
                                                            switch (key.ToLower())
                                                            {
                                                                // Each case converts the value with
                                                                // ColorTranslator.FromHtml and overwrites the colour
                                                                // the default branch set.
                                                                case "buttontext":
                                                                    buttonTextColor = ColorTranslator.FromHtml(temp); break;
                                                                case "debugbuttontext":
                                                                    debugButtonTextColor = ColorTranslator.FromHtml(temp); break;
                                                                case "labeltext":
                                                                    labelTextColor = ColorTranslator.FromHtml(temp); break;
                                                                case "debuglabeltext":
                                                                    debugLabelTextColor = ColorTranslator.FromHtml(temp); break;
                                                                case "textboxinput":
                                                                    textBoxInputColor = ColorTranslator.FromHtml(temp); break;
                                                                case "debugtextboxinput":
                                                                    debugTextBoxInputColor = ColorTranslator.FromHtml(temp); break;
                                                                case "textboxoutputreadonly":
                                                                    textBoxOutputReadOnlyColor = ColorTranslator.FromHtml(temp); break;
                                                                // The numbereditbox keys set the numericEditBox
                                                                // fields, so the key spelling differs from the field
                                                                // names.
                                                                case "numbereditbox":
                                                                    numericEditBoxColor = ColorTranslator.FromHtml(temp); break;
                                                                case "numbereditboxbackcolor":
                                                                    numericEditBoxBackColor = ColorTranslator.FromHtml(temp); break;
                                                                case "debugnumbereditbox":
                                                                    debugNumericEditBoxColor = ColorTranslator.FromHtml(temp); break;
                                                                case "debugnumbereditboxbackcolor":
                                                                    debugNumericEditBoxBackColor = ColorTranslator.FromHtml(temp); break;
                                                                case "tabletext":
                                                                    tableTextColor = ColorTranslator.FromHtml(temp); break;
                                                                // Table selection back and fore colours are separate
                                                                // keys, so a skin may change one and keep the
                                                                // default for the other.
                                                                case "tableselectionbackcolor":
                                                                    tableSelectionBackColor = ColorTranslator.FromHtml(temp); break;
                                                                case "tableselectionforecolor":
                                                                    tableSelectionForeColor = ColorTranslator.FromHtml(temp); break;
                                                                case "tablebackground":
                                                                    tableBackgroundColor = ColorTranslator.FromHtml(temp); break;
                                                                // The simple-mode colours can be skinned like the
                                                                // rest; both take the same seven-character truncated
                                                                // value.
                                                                case "simplemodecolor1":
                                                                    simpleModeColor1 = ColorTranslator.FromHtml(temp); break;
                                                                case "simplemodecolor2":
                                                                    simpleModeColor2 = ColorTranslator.FromHtml(temp); break;
                                                            }
                                                        }
                                                    }
                                                    catch (IndexOutOfRangeException)
                                                    { }
                                                }
                                            }
                                            catch
                                            { }
                                        }
                                    }
                                }
                                catch (IndexOutOfRangeException)
                                {
                                }
                            }
                        }
                    }
                }
            }
            // Control update block, reached from both branches whether or not a skin was found. It
            // pushes the final field values onto this form, starting with applyApplicationLogo and
            // then the background.
            applyApplicationLogo();
            // The Stretch layout set earlier makes this image fill the form.
            this.BackgroundImage = mainBackground;
            // Toolbar items receive their icons. Several controls share one Image object; for
            // example, samplingIcon goes to both the drop-down button and its menu item.
            startToolStripDropDownButton.Image = startIcon;
            deviceInformationToolStripButton.Image = deviceInformationIcon;
            downloadToolStripButton.Image = downloadIcon;
            programToolStripButton.Image = programIcon;
            samplingDropDownButton.Image = samplingIcon;
            samplingToolStripMenuItem.Image = samplingIcon;
            utilitiesToolStripDropDownButton.Image = utilitiesIcon;
            batteryCalculatorToolStripMenuItem.Image = batteryCalculatorIcon;
            toolHistoryToolStripMenuItem.Image = toolHistoryIcon;
            // debugIcon serves both the debug and the debugPlus entries.
            debugToolStripMenuItem.Image = debugIcon;
            debugPlusToolStripMenuItem.Image = debugIcon;
            diagnosticsToolStripMenuItem.Image = diagnosticsIcon;
            settingsToolStripButton.Image = settingsIcon;
            calibrationsToolStripButton.Image = calibrationsIcon;
            windowToolStripDropDownButton.Image = monitorIcon;
            showAllToolStripMenuItem.Image = showAllIcon;
            closeAllToolStripMenuItem.Image = closeAllIcon;
            memorySnapshotToolStripMenuItem.Image = cameraIcon;
            graphToolStripMenuItem.Image = chartIcon;
            unitConverterToolStripMenuItem.Image = unitConverterIcon;
            helpToolStripDropDownButton.Image = helpIcon;
            bootloaderToolStripMenuItem.Image = bootloaderIcon;
            deviceDriverInstallationToolStripMenuItem.Image = usbIcon;
            simpleModeToolStripDropDownButton.Image = simpleModeIcon;

            // The start menu mirrors the tool strip item for item and reuses the same icon fields,
            // so one skin icon changes both.
            deviceInformationStartMenuItem.Image = deviceInformationIcon;
            downloadStartMenuItem.Image = downloadIcon;
            programStartMenuItem.Image = programIcon;
            samplingStartMenuItem1.Image = samplingIcon;
            samplingStartMenuItem2.Image = samplingIcon;
            utilitiesStartMenuItem.Image = utilitiesIcon;
            batteryCalculatorStartMenuItem.Image = batteryCalculatorIcon;
            toolHistoryStartMenuItem.Image = toolHistoryIcon;
            debugStartMenuItem.Image = debugIcon;
            debugPlusStartMenuItem.Image = debugIcon;
            diagnosticsStartMenuItem.Image = diagnosticsIcon;
            settingsStartMenuItem.Image = settingsIcon;
            calibrationsStartMenuItem.Image = calibrationsIcon;
            windowStartMenuItem.Image = monitorIcon;
            showAllStartMenuItem.Image = showAllIcon;
            closeAllStartMenuItem.Image = closeAllIcon;
            memorySnapshotStartMenuItem.Image = cameraIcon;
            graphStartMenuItem.Image = chartIcon;
            unitConverterStartMenuItem.Image = unitConverterIcon;
            helpStartMenuItem.Image = helpIcon;
            bootloaderStartMenuItem.Image = bootloaderIcon;
            deviceDriverInstallationStartMenuItem.Image = usbIcon;
            simpleModeToolStripMenuItem.Image = simpleModeIcon;

            // The context menu is a third copy of the same list, again sharing the icon fields.
            deviceInformationContextMenuItem.Image = deviceInformationIcon;
            downloadContextMenuItem.Image = downloadIcon;
            programContextMenuItem.Image = programIcon;
            samplingContextMenuItem1.Image = samplingIcon;
            samplingContextMenuItem2.Image = samplingIcon;
            utilitiesContextMenuItem.Image = utilitiesIcon;
            batteryCalculatorContextMenuItem.Image = batteryCalculatorIcon;
            toolHistoryContextMenuItem.Image = toolHistoryIcon;
            debugContextMenuItem.Image = debugIcon;
            debugPlusContextMenuItem.Image = debugIcon;
            diagnosticsContextMenuItem.Image = diagnosticsIcon;
            settingsContextMenuItem.Image = settingsIcon;
            calibrationsContextMenuItem.Image = calibrationsIcon;
            windowContextMenuItem.Image = monitorIcon;
            showAllContextMenuItem.Image = showAllIcon;
            closeAllContextMenuItem.Image = closeAllIcon;
            memorySnapshotContextMenuItem.Image = cameraIcon;
            graphContextMenuItem.Image = chartIcon;
            unitConverterContextMenuItem.Image = unitConverterIcon;
            helpContextMenuItem.Image = helpIcon;
            bootloaderContextMenuItem.Image = bootloaderIcon;
            deviceDriverInstallationContextMenuItem.Image = usbIcon;
            simpleModeContextMenuItem.Image = simpleModeIcon;

            // labelTextColor goes to group boxes, static labels, radio buttons and check boxes.
            communicationGroupBox.ForeColor = labelTextColor;
            comPortDetectGroupBox.ForeColor = labelTextColor;
            autoComPortRadioButton.ForeColor = labelTextColor;
            manualComPortRadioButton.ForeColor = labelTextColor;
            comPortLbl.ForeColor = labelTextColor;
            quickConnectCheckBox.ForeColor = labelTextColor;
            enableSoundCheckBox.ForeColor = labelTextColor;
            deviceInformationGroupBox.ForeColor = labelTextColor;
            serialNumberLbl.ForeColor = labelTextColor;
            toolTypeLbl.ForeColor = labelTextColor;
            boardTypeLbl.ForeColor = labelTextColor;
            pressureRatingLbl.ForeColor = labelTextColor;
            temperatureRatingLbl.ForeColor = labelTextColor;
            housingMaterialLbl.ForeColor = labelTextColor;
            transducerMaterialLbl.ForeColor = labelTextColor;
            fwDateLbl.ForeColor = labelTextColor;
            calibrationDateLbl.ForeColor = labelTextColor;
            calibrationDateDeviceLbl.ForeColor = labelTextColor;
            memoryInformationGroupBox.ForeColor = labelTextColor;
            memoryModeLbl.ForeColor = labelTextColor;
            ApproximateHourslbl.ForeColor = labelTextColor;
            ApproximateSampleslbl.ForeColor = labelTextColor;
            totalJobsLbl.ForeColor = labelTextColor;
            dataSamplingGroupBox.ForeColor = labelTextColor;
            pressureRawLbl.ForeColor = labelTextColor;
            temperatureRawLbl.ForeColor = labelTextColor;
            realPressureLbl.ForeColor = labelTextColor;
            realTempertatureLbl.ForeColor = labelTextColor;
            calibrationsGroupBox.ForeColor = labelTextColor;
            timeElaspsedLbl.ForeColor = labelTextColor;
            deviceTimeElaspsedLbl.ForeColor = labelTextColor;
            // Tool strip buttons take labelTextColor too, so a skin's labeltext key also recolours
            // the toolbar captions.
            startToolStripDropDownButton.ForeColor = labelTextColor;
            deviceInformationToolStripButton.ForeColor = labelTextColor;
            downloadToolStripButton.ForeColor = labelTextColor;
            programToolStripButton.ForeColor = labelTextColor;
            calibrationsToolStripButton.ForeColor = labelTextColor;
            samplingDropDownButton.ForeColor = labelTextColor;
            utilitiesToolStripDropDownButton.ForeColor = labelTextColor;
            windowToolStripDropDownButton.ForeColor = labelTextColor;
            settingsToolStripButton.ForeColor = labelTextColor;
            simpleModeToolStripDropDownButton.ForeColor = labelTextColor;
            helpToolStripDropDownButton.ForeColor = labelTextColor;
            // These controls take textBoxOutputReadOnlyColor, set by the textboxoutputreadonly
            // key, rather than labelTextColor.
            serialNumberLbl2.ForeColor = textBoxOutputReadOnlyColor;
            toolTypeLbl2.ForeColor = textBoxOutputReadOnlyColor;
            boardTypeLbl2.ForeColor = textBoxOutputReadOnlyColor;
            pressureRatingLbl2.ForeColor = textBoxOutputReadOnlyColor;
            temperatureRatingLbl2.ForeColor = textBoxOutputReadOnlyColor;
            housingMaterialLbl2.ForeColor = textBoxOutputReadOnlyColor;
            transducerMaterialLbl2.ForeColor = textBoxOutputReadOnlyColor;
            fwDateLbl2.ForeColor = textBoxOutputReadOnlyColor;
            calibrationDateLbl2.ForeColor = textBoxOutputReadOnlyColor;
            calibrationDateDeviceLbl2.ForeColor = textBoxOutputReadOnlyColor;
            memoryModeLbl2.ForeColor = textBoxOutputReadOnlyColor;
            totalHoursLbl.ForeColor = textBoxOutputReadOnlyColor;
            totalSamplesLbl.ForeColor = textBoxOutputReadOnlyColor;
            totalJobsLbl2.ForeColor = textBoxOutputReadOnlyColor;
            pressureRawTextBox.ForeColor = textBoxOutputReadOnlyColor;
            temperatureRawTextBox.ForeColor = textBoxOutputReadOnlyColor;
            elapsedTimeTextBox.ForeColor = textBoxOutputReadOnlyColor;
            toolElapsedTimeTextbox.ForeColor = textBoxOutputReadOnlyColor;
            // Only the two real-value text boxes use textBoxInputColor.
            pressureRealTextBox.ForeColor = textBoxInputColor;
            temperatureRealTextBox.ForeColor = textBoxInputColor;
            // comPortEdit is the one control given both numeric edit colours, fore and back.
            comPortEdit.ForeColor = numericEditBoxColor;
            comPortEdit.BackColor = numericEditBoxBackColor;
            // testBtn gets the enabled face unconditionally, unlike the three buttons that follow,
            // whose faces depend on their enabled-state getters.
            testBtn.BackgroundImage = buttonImage;
            // The face follows the button's state: if getConnectButtonEnabledState returns true,
            // buttonImage is used, otherwise buttonImageDisabled. This way a change of theme never
            // paints an enabled face onto a disabled button.
            if (getConnectButtonEnabledState())
            {
                connectBtn.BackgroundImage = buttonImage;
            }
            else
            {
                connectBtn.BackgroundImage = buttonImageDisabled;
            }
            // Same rule for start sampling.
            if (getStartSamplingButtonEnabledState())
            {
                startsamplingBtn.BackgroundImage = buttonImage;               
            }
            else
            {
                startsamplingBtn.BackgroundImage = buttonImageDisabled;
            }
            // Same rule for stop sampling.
            if (getStopSamplingButtonEnabledState())
            {
                stopSamplingBtn.BackgroundImage = buttonImage;
            }
            else
            {
                stopSamplingBtn.BackgroundImage = buttonImageDisabled;
            }
           
            // The download and the read and write calibration buttons are set through setter
            // methods rather than directly. Each setter receives the enabled or disabled image
            // that matches its getter's result.
            if (getDownloadPrimaryButtonEnabledState())
            {
                setDownloadPrimaryButtonBackgroundImage(downloadQuickButtonImageEnabled);
            }
            else
            {
                setDownloadPrimaryButtonBackgroundImage(downloadQuickButtonImageDisabled);
            }
            // Read calibrations uses the export-named images.
            if (getReadCalibrationsButtonEnabledState())
            {
                setReadCalibrationsButtonBackgroundImage(readCalibrationsButtonImageEnabled);
            }
            else
            {
                setReadCalibrationsButtonBackgroundImage(readCalibrationsButtonImageDisabled);
            }
            // Write calibrations uses the import-named images.
            if (getWriteCalibrationsButtonEnabledState())
            {
                setWriteCalibrationsButtonBackgroundImage(writeCalibrationsButtonImageEnabled);
            }
            else
            {
                setWriteCalibrationsButtonBackgroundImage(writeCalibrationsButtonImageDisabled);
            }
            // Button text colour is applied whatever the enabled state.
            connectBtn.ForeColor = buttonTextColor;
            testBtn.ForeColor = buttonTextColor;
            startsamplingBtn.ForeColor = buttonTextColor;
            stopSamplingBtn.ForeColor = buttonTextColor;
            // These two take ButtonTextColor, a distinct member from the buttonTextColor field
            // used just above.
            readCalibrationsBtn.ForeColor = ButtonTextColor;
            writeCalibrationsBtn.ForeColor = ButtonTextColor;
           
            // Child forms are re-themed last, after every shared field has its final value. A form
            // that has not been created yet is skipped by its null check.
            if (mybatteryCalculatorForm != null)
            {
                mybatteryCalculatorForm.applyTheme();
            }
            if (myDeviceInfoForm != null)
            {
                myDeviceInfoForm.applyTheme();
            }
            if (myDebugForm != null)
            {
                myDebugForm.applyTheme();
            }
            if (myDebugPlusForm != null)
            {
                myDebugPlusForm.applyTheme();
            }
            // Calibrations, settings, sampling and the forms after them follow the same
            // null-guarded call.
            if (myCalibrationsForm != null)
            {
                myCalibrationsForm.applyTheme();
            }
            if (mySettingsForm != null)
            {
                mySettingsForm.applyTheme();
            }
            if (mySamplingForm != null)
            {
                mySamplingForm.applyTheme();
            }
            if (myProgramForm != null)
            {
                myProgramForm.applyTheme();
            }
            if (myDownloadForm != null)
            {
                myDownloadForm.applyTheme();
            }
            if (myDiagnosticsForm != null)
            {
                myDiagnosticsForm.applyTheme();
            }
            if (myToolHistoryForm != null)
            {
                myToolHistoryForm.applyTheme();
            }
            // Both graph forms are handled separately: sampling graph first, then job graph.
            if (mySamplingGraphForm != null)
            {
                mySamplingGraphForm.applyTheme();
            }
            if (myJobGraphForm != null)
            {
                myJobGraphForm.applyTheme();
            }
            if (myUnitConverterForm != null)
            {
                myUnitConverterForm.applyTheme();
            }
            if (myMemorySnapshotForm != null)
            {
                myMemorySnapshotForm.applyTheme();
            }
            // The progress bar and about forms close the list, under the same null guard.
            if (myProgressBarForm != null)
            {
                myProgressBarForm.applyTheme();
            }
            if (myAboutForm != null)
            {
                myAboutForm.applyTheme();
            }
        }
    }
}
