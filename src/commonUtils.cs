/*
 * Helper routines for a Windows Forms program. It has delays that spin while pumping UI messages,
 * and string helpers that pad text, count characters and build a timestamp with '-' in place of
 * '/' and ':'. It also pulls numbers out of COM port names, serial numbers, file names and free
 * text, falling back to -1, -9999, 0 or false when no digits remain. The rest are
 * element-by-element equality checks for double arrays, byte arrays, lists of byte arrays and
 * ArrayLists. No method besides the constructor touches instance state, so calls can be made in
 * any order.
 */
using System;
using System.Windows;
using System.Globalization;
using System.ComponentModel;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Net.Mail;
using System.Management;

namespace Gateway;
public class commonUtils
{
    const string standardLongDateFormat = "yyyy/MM/dd HH:mm:ss";
    /// <summary>
    /// Built with useUserOverride false, so it holds the stock en-CA date patterns whatever the
    /// user's regional settings are.
    /// </summary>
    DateTimeFormatInfo englishCanadaDateTimeFormatInfo;

    public commonUtils()
    {
        englishCanadaDateTimeFormatInfo = new CultureInfo("en-CA", false).DateTimeFormat;
    }


    //======================================================================================
    //
    //Function:    TimeoutTicks(int Ticks)    
    //Description: Timeout of Ticks
    //======================================================================================
    public void timeOutTicks(int ticks)
    {
        long nowTicks = 0;
        long lngTimeStart = DateTime.Now.Ticks;

        while (true)
        {
            System.Windows.Forms.Application.DoEvents();
            nowTicks = DateTime.Now.Ticks - lngTimeStart;
            if (nowTicks > ticks)
                break;
        }
    }

    //======================================================================================
    //
    //Function:    timeOutSeconds(double seconds)    
    //Description: Timeout of Seconds
    //======================================================================================
    public void timeOutSeconds(double seconds)
    {
        double nowTime = 0;
        long lngTimeStart = DateTime.Now.Ticks;

        while (true)
        {
            System.Windows.Forms.Application.DoEvents();
            // Long division truncates the elapsed time to whole seconds, so a request of 1.5 ends
            // only once 2 whole seconds have passed.
            nowTime = (DateTime.Now.Ticks - lngTimeStart) / 10000000;
            if (nowTime > seconds)
                break;
        }
    }

    /// <summary>
    /// Left-pads to totalLength, e.g. ("7", '0', 3) gives "007". A string already at or past
    /// totalLength comes back unchanged, not truncated.
    /// </summary>
    public string padString(string originalString, char padding, int totalLength)
    {
        string newString = originalString;

        if (originalString.Length < totalLength)
        {
            newString = "";
            for (int i = 0; i < totalLength - originalString.Length; i++)
            {
                newString += padding;
            }
            newString += originalString;
        }
        return newString;
    }

    public int countChar(string myString, char myChar)
    {
        int count = 0;
        for (int i = 0; i < myString.Length; i++)
        {
            if (myString[i] == myChar)
                count++;
        }
        return count;
    }

    /// <summary>
    /// Folds a value back into the inclusive range by one span at a time, recursing until it lands
    /// inside. With bounds 1..12, 14 becomes 14-13+1 = 2 and 0 becomes 12+1+0-1 = 12.
    /// </summary>
    public int integerWrapAround(int number, int lowerBound, int upperBound)
    {
        if (number < lowerBound)
        {
            number = upperBound + 1 + number - lowerBound;
        }
        else if (number > upperBound)
        {
            number = number - (upperBound + 1) + lowerBound;
        }
        if (number < lowerBound || number > upperBound)
        {
            number = integerWrapAround(number, lowerBound, upperBound);
        }
        return number;
    }

    public string myGetTime()
    {
        // In a custom format string '/' and ':' are the culture's date and time separators, which
        // the next two lines replace with '-'.
        string strDateTime = DateTime.Now.ToString(standardLongDateFormat);
        strDateTime = strDateTime.Replace(Convert.ToChar(47), '-'); //'/'
        strDateTime = strDateTime.Replace(':', '-');
        return strDateTime;
    }

    public int getPortNumber(string portName)
    {
        // Everything after the last 'M' is parsed, e.g. "COM12" gives 12. With no 'M', loc is -1
        // and the whole string is parsed. Non-digits make Convert.ToInt32 throw.
        int loc = portName.LastIndexOf("M");
        string comportNumber = portName.Remove(0, loc + 1);
        return Convert.ToInt32(comportNumber);
    }

    /// <summary>Takes a time in seconds and returns a simple string showing the most significant time units</summary>
    public string convertTimeUnits(double sec)
    {
        // Values go through float for minutes and hours, so 90 gives "1.5 minutes" and 7200 gives
        // "2 hours". Numbers are formatted with the current culture.
        string timeString="";
        if (sec == 1.0)
            timeString = Convert.ToString(sec) + " second";
        else if (sec < 60.0)
            timeString = Convert.ToString(sec) + " seconds";
        else if (sec == 60)
            timeString = Convert.ToString(((float)sec / 60f)) + " minute";
        else if (sec < 3600.0)
            timeString = Convert.ToString(((float)sec / 60f)) + " minutes";
        else if (sec == 3600)
            timeString = Convert.ToString(((float)sec / 3600f)) + " hour";
        else
            timeString = Convert.ToString(((float)sec / 3600f)) + " hours";
        return timeString;
    }

    /// <summary>
    /// Translates the friendly name of a COM port into the number the COM port was assigned to
    /// e.g. USB Serial Port (COM5)   yields   5
    /// </summary>
    public int parseComPortNumber(string friendlyName)
    {        
        int charIndex = 0;
        int portNumber = -1;
        string reversedDigits = "";
        string digits = "";

        // Only names ending in ')' are parsed. Anything else returns -1.
        if (friendlyName.EndsWith(")"))
        {
            // Walks backward from the character just before ')' until it meets 'M' or has three
            // characters. "(COM5)" collects "5", and "(COM1234)" collects only "432".
            charIndex = friendlyName.Length - 2;
            while (charIndex >= 0)
            {
                if (friendlyName[charIndex] == 'M' || reversedDigits.Length>=3)
                    break;
                reversedDigits += Convert.ToString(friendlyName[charIndex]);
                charIndex--;
            }
            
            // The characters were gathered in reverse order, so this loop puts them back in their
            // original order before parsing.
            charIndex = reversedDigits.Length - 1;
            while (charIndex >= 0)
            {
                digits += reversedDigits[charIndex];
                charIndex--;
            }

            // An empty or non-digit result raises FormatException and is reported as -1.
            try
            { portNumber = Convert.ToInt16(digits); }
            catch (FormatException)
            { portNumber = -1; }
        }

        return portNumber;
    }

    /// <summary>
    /// Translates a formatted reel serial number into a number. Keeps only the digits after the last
    /// non-digit character. e.g. A-008-982 yields 982, AB12 yields 12, 00-324 yields 324
    /// </summary>
    public int parseFormatedSerialNumber(string serial)
    {
        string trimedSerial = "";

        // Any non-digit clears what was gathered, so only the final run of digits survives. "A12B"
        // leaves nothing and returns -9999.
        for (int i = 0; i < serial.Length; i++)
        {
            if (Char.IsNumber(serial[i]))
                trimedSerial += serial[i];
            else
                trimedSerial = "";
        }

        try
        {
            return Convert.ToInt32(trimedSerial);
        }
        catch (FormatException)
        {
            return -9999;
        }      
    }

    /// <summary>
    /// Translates a string into a number. All non-numerical characters are discarded.
    /// Returns true upon success and false upon failure
    /// </summary>
    public bool parseNumber(string value, ref double number)
    {
        string num = "";

        for (int i = 0; i < value.Length; i++)
        {
            // Keeps digits, the current culture's decimal separator and '-'. Under en-US,
            // "$-1,234.5" becomes "-1234.5" because the group comma is dropped.
            if (Char.IsNumber(value[i]) || value[i] == Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator) || value[i]=='-')
            {
                num += value[i];
            }
        }
        try
        {
            number = Convert.ToDouble(num);
            return true;
        }
        catch (FormatException)
        {
            // The ref argument is overwritten on both paths, so a failed parse leaves it at 0.
            number = 0;
            return false;
        }
    }

    public int parseRedundantFilenameNumber(string filename)
    {
        int num = 0;
        string numstring = "";
        if (filename.Contains("(") && filename.Contains(")"))
        {
            // Takes the text between the first '(' and the first ')', e.g. "log (3).txt" gives 3.
            // Without both characters the empty string fails to parse and 0 is returned.
            numstring = filename.Substring(filename.IndexOf('(') + 1, (filename.IndexOf(')') - filename.IndexOf('(')-1));
        }

        try
        {
            num = Convert.ToInt32(numstring);
        }
        catch (FormatException)
        {
            num = 0;
        }
        return num;
    }

    public int randomNumber(int min, int max)
    {
        // A fresh Random is created on every call. Next treats max as exclusive, so the result
        // lies in min..max-1.
        Random rnd = new Random();
        return rnd.Next(min, max);
    }

    /// <summary>
    /// True only when both arrays are non-null, equal in length and match at every index. Two empty
    /// arrays return false because the loop never sets result.
    /// </summary>
    public bool compareArrays(double[] array1, double[] array2)
    {
        bool result = false;
        if (array1 != null && array2 != null)
        {
            if (array1.Length == array2.Length)
            {
                for (int i = 0; i < array1.Length; i++)
                {
                    if (array1[i] == array2[i])
                        result = true;
                    else
                    {
                        result = false;
                        break;
                    }
                }
            }
        }
        return result;
    }

    /// <summary>Returns true if all array elements in the list are identical</summary>
    public bool compareListElements(List<byte[]> myList)
    {
        bool result = false;
        // An empty list counts as not identical, while a single array counts as identical. Longer
        // lists compare each later array with the first using the byte overload, which stops at
        // the first mismatch.
        if (myList.Count == 0)
            result = false;
        else if (myList.Count == 1)
            result = true;
        else if (myList.Count > 1)
        {
            byte[] first = myList[0];
            for (int i = 1; i < myList.Count; i++)
            {
                if (compareArrays(first, myList[i]))
                    result = true;
                else
                {
                    result = false;
                    break;
                }
            }
        }
        return result;
    }

    public bool compareArrays(byte[] array1, byte[] array2)
    {
        bool result = false;
        if (array1 != null && array2 != null)
        {
            if (array1.Length == array2.Length)
            {
                for (int i = 0; i < array1.Length; i++)
                {
                    if (array1[i] == array2[i])
                        result = true;
                    else
                    {
                        result = false;
                        break;
                    }
                }
            }
        }
        return result;
    }

    public bool compareArrayLists(ArrayList arrayList1, ArrayList arrayList2)
    {
        bool result = false;
        if (arrayList1 != null && arrayList2 != null)
        {
            if (arrayList1.Count == arrayList2.Count)
            {
                for (int i = 0; i < arrayList1.Count; i++)
                {
                    // Equals on boxed elements compares values, so a boxed 5 matches another boxed
                    // 5. Like the array overloads, two empty lists return false.
                    if (arrayList1[i].Equals(arrayList2[i]))
                        result = true;
                    else
                    {
                        result = false;
                        break;
                    }
                }
            }
        }
        return result;
    }
}
