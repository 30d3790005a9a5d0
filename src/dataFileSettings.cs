/*
 * Turns integer choices for file format, time units, pressure units and temperature units into the
 * file extension, localized unit labels and a pressure multiplier used when writing data files.
 * The constructor computes all of these derived values once, from its arguments. The enumeration
 * values and labels only have getters, so a different unit choice needs a new object. The pressure
 * multiplier comes from getPressureUnitsMultiplier and also scales the default atmospheric value.
 * The public tuning fields start at fixed defaults and can be changed later, and deepCopy gives
 * callers an independent copy to edit.
 */
using System;
using System.Windows.Forms;

namespace Gateway;
public class dataFileSettings
{
    public enum dataTimeFormatType { time = 0, rawTime = 1, bothTimeVersions = 2 }
    /// <summary>
    /// The constructor switches on the raw int rather than this enum: smith (2) matches the
    /// str_DotCsv case and freedom (3) the str_DotRec case.
    /// </summary>
    public enum dataFileFormatType { smith = 2, freedom = 3 }
    private int fileFormatEnumeration;
    private string dataFileExtension;
	/// <summary>
	/// No constructor path changes this, so every instance reports the same encoded extension
	/// through EncodedFileExtension.
	/// </summary>
	private string encodedFileExtension = ".erec";

    private int pressureUnitsEnumeration;
    private String pressureUnits;
    /// <summary>
    /// The number of selected pressure units per psi, used to turn psi values such as the 14.7
    /// default into the chosen unit.
    /// </summary>
    private double pressureUnitsMultiplier;

    private int temperatureUnitsEnumeration;
    private String temperatureUnits;
    private String temperatureUnitsAbbriviated;


    private int timeUnitsEnumeration;
    private String timeUnits;

    public uint decimalPlaces;

    public int secondsFilter;
    public int secondsFilterTolerance;

    public int algorithmSelectionIndex;

    public bool enableDataSmoothing;
    public double pressureSmoothingThreshold;

    public double atmosphericValue;

    public int timeFormatEnumeration;
    public bool enableTimeFilter;
    public bool applyTimeCorrection;

    public string softwareVersion;

	public Boolean encodeRawFile;
	public Boolean encodeRealFile;
	public Boolean encodeVoltageFile;

	public dataFileSettings(int fileFormatEnumeration, int timeFormatEnumeration, int timeUnitsEnumeration,
								int pressureUnitsEnumeration, int temperatureUnitsEnumeration)
    {
		this.fileFormatEnumeration = fileFormatEnumeration;

		// Values 0 and 3, and any value not listed, all give the str_DotRec extension; only 1 and
		// 2 give a different one.
		switch(fileFormatEnumeration)
		{
			case 0:
			{
				this.dataFileExtension = Gateway.languageResource.str_DotRec;
				break;
			}
			case 1:
			{
				this.dataFileExtension = Gateway.languageResource.str_DotTxt;
				break;
			}
			case 2:
			{
				this.dataFileExtension = Gateway.languageResource.str_DotCsv;
				break;
			}
			case 3:
			{
				this.dataFileExtension = Gateway.languageResource.str_DotRec;
				break;
			}
			default:
			{
				this.dataFileExtension = Gateway.languageResource.str_DotRec;
				break;
			}
		}

        this.timeFormatEnumeration = timeFormatEnumeration;
		this.timeUnitsEnumeration = timeUnitsEnumeration;

		// Any unlisted value falls back to hours, the same label as 0, while the raw value is
		// still kept in timeUnitsEnumeration.
		switch(timeUnitsEnumeration)
		{
			case 0:
			{
				this.timeUnits = Gateway.languageResource.str_Hours;
				break;
			}
			case 1:
			{
				this.timeUnits = Gateway.languageResource.str_Minutes;
				break;
			}
			case 2:
			{
				this.timeUnits = Gateway.languageResource.str_Seconds;
				break;
			}
			case 3:
			{
				this.timeUnits = Gateway.languageResource.str_Days;
				break;
			}
			default:
			{
				this.timeUnits = Gateway.languageResource.str_Hours;
				break;
			}
		}

		this.pressureUnitsEnumeration = pressureUnitsEnumeration;

		// An unlisted index leaves the label empty, but the multiplier below falls back to 1.0, so
		// such data is scaled as psi with no unit label.
		switch(pressureUnitsEnumeration)
		{
			case 0:
			{
				this.pressureUnits = Gateway.languageResource.str_psiA;
				break;
			}
			case 1:
			{
				this.pressureUnits = Gateway.languageResource.str_psiG;
				break;
			}
			case 2:
			{
				this.pressureUnits = Gateway.languageResource.str_kPaA;
				break;
			}
			case 3:
			{
				this.pressureUnits = Gateway.languageResource.str_kPaG;
				break;
			}
			case 4:
			{
				this.pressureUnits = Gateway.languageResource.str_BarA;
				break;
			}
			case 5:
			{
                this.pressureUnits = Gateway.languageResource.str_BarG;
				break;
			}
			case 6:
			{
				this.pressureUnits = Gateway.languageResource.str_MPaA;
				break;
			}
			case 7:
			{
				this.pressureUnits = Gateway.languageResource.str_MPaG;
				break;
			}
			case 8:
			{
				this.pressureUnits = Gateway.languageResource.str_kgcm2A;
				break;
			}
			case 9:
			{
				this.pressureUnits = Gateway.languageResource.str_kgcm2G;
				break;
			}
			default:
			{
				this.pressureUnits = "";
				break;
			}
		}

		// This has to run before atmosphericValue is set below, because that value reads the
		// field. It takes the parameter, so any index gives some multiplier.
		this.pressureUnitsMultiplier = this.getPressureUnitsMultiplier(pressureUnitsEnumeration);

		this.temperatureUnitsEnumeration = temperatureUnitsEnumeration;

		// An unlisted value leaves both the full and the abbreviated label empty.
		switch(temperatureUnitsEnumeration)
		{
			case 0:
			{
				this.temperatureUnits = Gateway.languageResource.str_Celsius;
				this.temperatureUnitsAbbriviated = Gateway.languageResource.str_CelsiusAbbr;
				break;
			}
			case 1:
			{
				this.temperatureUnits = Gateway.languageResource.str_Fahrenheit;
				this.temperatureUnitsAbbriviated = Gateway.languageResource.str_FahrenheitAbbr;
				break;
			}
			case 2:
			{
				this.temperatureUnits = Gateway.languageResource.str_Kelvin;
				this.temperatureUnitsAbbriviated = Gateway.languageResource.str_KelvinAbbr;
				break;
			}
			default:
			{
				this.temperatureUnits = "";
				this.temperatureUnitsAbbriviated = "";
				break;
			}
		}

		this.decimalPlaces = 3;

		this.secondsFilter = 0;
		this.secondsFilterTolerance = 0;

		this.algorithmSelectionIndex = 0;

		this.enableDataSmoothing = false;
        this.pressureSmoothingThreshold = 1.0;

		// Converts 14.7 psi into the chosen unit. For example, index 2 gives 14.7 × 6.89476 ≈
		// 101.35 kPa and index 4 gives 14.7 × 0.0689476 ≈ 1.0135 bar. Gauge choices get the same
		// value as their absolute pair.
		this.atmosphericValue = 14.7 * pressureUnitsMultiplier;

		this.enableTimeFilter = false;

		this.applyTimeCorrection = false;

		this.softwareVersion = "";

		this.encodeRawFile = false;
		this.encodeRealFile = false;
		this.encodeVoltageFile = false;
	}

    /// <summary>
    /// MemberwiseClone copies every field. All of them are value types or immutable strings, so
    /// changing the copy's public fields leaves the original unchanged.
    /// </summary>
    public dataFileSettings deepCopy()
    {
        return (dataFileSettings)this.MemberwiseClone();
    }

	/// <summary>
	/// Reads no instance state, so it can be called for any index. Each absolute/gauge pair shares
	/// one factor. Index 8 gives 14.7 × 0.070309 ≈ 1.0335 kg/cm2 for the atmospheric default.
	/// </summary>
	public double getPressureUnitsMultiplier(int selectionIndex)
	{
		double pressureUnitsMultiplier = 1.0;

		switch (selectionIndex) //index 0 - psia, index 1 - psig, index 2 - kPa, index 3 - kPag, index 4 - Bara, index 5 - Barg
		{
			case 0: //psia
			{
				pressureUnitsMultiplier = 1.0;
				break;
			}
			case 1: //psig
			{
				pressureUnitsMultiplier = 1.0;
				break;
			}
			case 2: //kPa
			{
				pressureUnitsMultiplier = 6.89476; //6.89476 kPa per psi
				break;
			}
			case 3: //kPag
			{
				pressureUnitsMultiplier = 6.89476; //6.89476 kPa per psi
				break;
			}
            case 4: //Bara
			{
				pressureUnitsMultiplier = 0.0689476; //14.5037 psi per Bar
				break;
			}
			case 5: //Barg
			{
				pressureUnitsMultiplier = 0.0689476; //14.5037 psi per Bar
				break;
			}
			case 6: //MPa
			{
				pressureUnitsMultiplier = 0.00689476; //145.037 psi per MPa
				break;
			}
			case 7: //MPag
			{
				pressureUnitsMultiplier = 0.00689476; //145.037 psi per MPa
				break;
			}
			case 8: //kgcm2
			{
				pressureUnitsMultiplier = 0.070309; //0.070309 kg/cm2 per psi
				break;
			}
			case 9: //kgcm2g
			{
				pressureUnitsMultiplier = 0.070309; //0.070309 kg/cm2 per psi
				break;
			}
			// Unknown indexes are treated as psi, matching cases 0 and 1.
			default:
			{
				pressureUnitsMultiplier = 1.0;
				break;
			}
		}

		return pressureUnitsMultiplier;
	}

	public int FileFormatEnumeration
	{
		get
		{
			return this.fileFormatEnumeration;
		}
	}

	public int PressureUnitsEnumeration
	{
		get
		{
			return this.pressureUnitsEnumeration;
		}
	}

	public int TemperatureUnitsEnumeration
	{
		get
		{
			return this.temperatureUnitsEnumeration;
		}
	}

	public int TimeUnitsEnumeration
	{
		get
		{
			return this.timeUnitsEnumeration;
		}
	}

	public string DataFileExtension
	{
		get
		{
			return this.dataFileExtension;
		}
	}

	public string EncodedFileExtension
	{
		get
		{
			return this.encodedFileExtension;
		}
	}

	public string TimeUnits
	{
		get
		{
			return this.timeUnits;
		}
	}

	public string PressureUnits
	{
		get
		{
			return this.pressureUnits;
		}
	}

	public string TemperatureUnits
	{
		get
		{
			return this.temperatureUnits;
		}
	}

	public string TemperatureUnitsAbbriviated
	{
		get
		{
			return this.temperatureUnitsAbbriviated;
		}
	}

	public double PressureUnitsMultiplier
	{
		get
		{
			return this.pressureUnitsMultiplier;
		}
	}

	/// <summary>
	/// Wraps the public encodeRawFile field, so writes through either one change the same value;
	/// the two properties below work the same way.
	/// </summary>
	public Boolean EncodeRawFile
	{
		get
		{
			return this.encodeRawFile;
		}
		set
		{
			this.encodeRawFile = value;
		}
	}

	public Boolean EncodeRealFile
	{
		get
		{
			return this.encodeRealFile;
		}
		set
		{
			this.encodeRealFile = value;
		}
	}

	public Boolean EncodeVoltageFile
	{
		get
		{
			return this.encodeVoltageFile;
		}
		set
		{
			this.encodeVoltageFile = value;
		}
	}
};
