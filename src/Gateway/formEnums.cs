namespace Gateway
{
    // Index codes of the message box and status callbacks (showMessageBox, messageBoxShowCallBack):
    // 0 error, 1 warning, 2 success; prompts 0 OK/Cancel, 1 Yes/No, 2 Retry/Cancel.
    public enum softwareMessageBoxEnum { error = 0, warning = 1, success = 2 }

    public enum promptResponseMessageBoxEnum { warningOKCancel = 0, warningYesNo = 1, warningRetryCancel = 2 }

    public enum messageBoxTypes { showMessageOnly = 0 }

    public enum messageBoxType { okCancel = 0 }

    public static class messageBoxIcons
    {
        public const int Error = 0;
        public const int Warning = 1;
        public const int Correct = 2;
    }

    public static class messageBoxMessageIndex
    {
        public const int showError = 0;
        public const int showQuestion = 1;
        public const int showInformation = 2;
    }

    public static class MessageBoxMessageTypeCodes
    {
        public const int warning = 1;
        public const int information = 2;
    }

    public static class toolStripStatusIndex
    {
        public const int showStatus = 0;
    }

    // diagnosticObject.statusEnumeration: 0 fail, 1 pass, 2 warning (-1 while testing).
    public static class deviceConst
    {
        public const int ConditionFail = 0;
        public const int ConditionPass = 1;
        public const int ConditionWarning = 2;
    }

    // simpleModeMainForm.updateMenu(mainMenuIndex, subMenuIndex)
    public enum mainMenuEnum { home = 0, operations = 1, download = 2, setup = 3, sampling = 4, utilities = 5, unitsOfMeasure = 6 }

    public enum downloadMenuSystemEnum { downloadJobs = 0, selectJobStartTime = 1, selectTimeFormat = 2, selectFileFormat = 3, downloadSettings = 4 }

    public enum setupMenuSystemEnum { setup = 0, program = 1, calibrations = 2, reset = 3 }

    public enum utilitiesMenuSystemEnum { myQLogger = 0, diagnostics = 1, batteryLifeCalculator = 2, displayUnitConverter = 3 }

    public enum unitsOfMeasureMenuSystemEnum { pressureUnits = 0, pressureType = 1, temperatureUnits = 2 }

    // Settings indexes (settings_pressureUnitsIndex, settings_temperatureUnitsIndex, settings_timeFormatIndex,
    // settings_fileFormatIndex) as dataFileSettings reads them; each gauge entry follows its absolute one.
    public enum pressureUnitsEnum { psiAbsolute = 0, psiGauge = 1, kPaAbsolute = 2, kPaGauge = 3, barAbsolute = 4, barGauge = 5, MPaAbsolute = 6, MPaGauge = 7, kgcmAbsolute = 8, kgcmGauge = 9 }

    public enum temperatureUnitsEnum { celsius = 0, fahrenheit = 1, kelvin = 2 }

    public enum timeFormatEnum { elapsedTime = 0, realTime = 1, realAndElapsedTime = 2 }

    public enum fileFormatEnum { dotRec = 0, dotTxt = 1, dotCsv = 2, dotRecOld = 3 }

    public enum jobFileFormat { csv = 2, dsvOld = 3 }

    public enum jobTimeUnits { hours = 0, minutes = 1, seconds = 2, days = 3 }

    // Severity of a diagnosticObject's statusEnumeration, as deviceConst.
    public static class diagnostics
    {
        public enum statusConstants { statusBAD = 0, statusOK = 1, statusWARNING = 2 }
    }

    // toolStripLabelColorIndex of the setToolStripStatus callback (0 = plain status text).
    public static class myDelegateClass
    {
        public enum toolStripStyle { Default = 0 }
    }
}
