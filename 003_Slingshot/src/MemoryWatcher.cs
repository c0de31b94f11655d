/*
 * A MonoBehaviour, also run in edit mode, that draws a Log button and records a Unity Profiler
 * binary log for about one frame to a time-stamped file in the persistent data folder. OnGUI turns
 * the profiler and binary logging on and sets the file. Update counts the next frame in which the
 * profiler is on and turns it off on the frame after that. The class also carries a custom
 * formatter that writes numbers as B, kB, MB or GB.
 */
using UnityEngine;
using System;
using System.IO;

[ExecuteInEditMode]
public class MemoryWatcher : MonoBehaviour
{
    public GUIStyle windowStyle;

    int iFrame = 0;

    ByteSizeFormatProvider formatter = new ByteSizeFormatProvider();

    public GUIStyle style = new GUIStyle();
    public GUIStyle headerStyle = new GUIStyle();

    public Rect m_rect = new Rect(0, 0, 100, 30);

    void Start()
    {
        if (windowStyle == null)
        {
            windowStyle = new GUIStyle("NotificationBackground");
        }
    }

    void Update()
    {
        // Stop profiler after one logged frame
        if (iFrame > 0)
        {
            // Trace: the button turns the profiler on in frame N, Update in frame N+1 sets iFrame
            // to 1, and Update in frame N+2 turns it off. A profiler started elsewhere is stopped
            // the same way.
            Profiler.enabled = false;
            Profiler.enableBinaryLog = false;

            iFrame = 0;
        }

        if (Profiler.enabled)
        {
            iFrame++;
        }
    }
    
    void DrawWindow(int iWindow)
    {
    }

    void OnGUI()
    {
        if (GUILayout.Button("Log"))
        {
            // Get file location

            DateTime time = DateTime.Now;
            // The date fields are not zero-padded, so nine o'clock is written as 9, not 09.
            string strDate = string.Format("{0}-{1}-{2}_{3}_{4}_{5}",
                time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
            
            string strPath = Path.Combine(Application.persistentDataPath, "profiler_log_" +
                strDate  + ".txt");

            Profiler.enabled = true;
            Profiler.enableBinaryLog = true;
            Profiler.logFile = strPath;
        }
    }

    string FormatBytes (string str, params object[] args) 
    {
        return string.Format(formatter, str, args);
    }

    public class ByteSizeFormatProvider : IFormatProvider, ICustomFormatter 
    {
        private const string byteSizeFormat = "bs";

        private static readonly decimal OneKiloByte = 1024M;
        private static readonly decimal OneMegaByte = OneKiloByte * 1024M;
        private static readonly decimal OneGigaByte = OneMegaByte * 1024M;

        public object GetFormat(Type formatType) 
        {
            // string.Format asks the provider for an ICustomFormatter, and that is how Format
            // below gets called.
            if (formatType == typeof(ICustomFormatter)) return this;
            return null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider) 
        {
            // Only format strings starting with "bs" are handled here; other formats, and string
            // arguments, go to the argument's own formatting.
            if (format == null || !(format.StartsWith(byteSizeFormat)))
            {
                return defaultFormat(format, arg, formatProvider);
            }

            if (arg is string)
            {
                return defaultFormat(format, arg, formatProvider);
            }

            decimal size;

            try 
            {
                size = Convert.ToDecimal(arg);
            }
            catch (InvalidCastException) 
            {
                return defaultFormat(format, arg, formatProvider);
            }

            string suffix;
            // The strict comparisons keep exactly 1024 in bytes, while 1536 with "bs1" is over one
            // kilobyte and prints as 1.5kB.
            if (size > OneGigaByte) 
            {
                size /= OneGigaByte;
                suffix = "GB";
            }
            else if (size > OneMegaByte) 
            {
                size /= OneMegaByte;
                suffix = "MB";
            }
            else if (size > OneKiloByte) 
            {
                size /= OneKiloByte;
                suffix = "kB";
            }
            else 
            {
                suffix = " B";
            }

            string precision = format.Substring(2);
            // Digits after "bs" set the N precision; a bare "bs" means two decimals.
            if (String.IsNullOrEmpty(precision)) precision = "2";
            return String.Format("{0:N" + precision + "}{1}", size, suffix);
        }

        private static string defaultFormat(string format, object arg, IFormatProvider formatProvider) 
        {
            IFormattable formattableArg = arg as IFormattable;
            if (formattableArg != null) 
            {
                return formattableArg.ToString(format, formatProvider);
            }
            return arg.ToString();
        }

    } 
}
