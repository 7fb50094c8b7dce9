/*
 * Keeps the program's settings as named values in one HKLM registry key, created if missing,
 * through static properties that read the registry on every get and write on every set, with no
 * caching. Each of the four settings has a current value and a default value, held under separate
 * names in that key. Integers are written as DWORD values; booleans as the strings "true" and
 * "false", parsed back on read.
 */
using System;
using Microsoft.Win32;

namespace FSViewlet
{
    class Reg
    {
        private static string softwareKeyName = "SOFTWARE";
        private static string fsViewletKeyName = "FSViewlet";
        private static string fsHostURLKeyName = "FsHostURL";
        private static string intervalKeyName = "Interval";
        private static string startMinimizedKeyName = "StartMinimized";
        private static string regexpKeyName = "Regexp";
        private static string defaultFsHostURLKeyName = "DefaultFsHostURL";
        private static string defaultIntervalKeyName = "DefaultInterval";
        private static string defaultStartMinimizedKeyName = "DefaultStartMinimized";
        private static string defaultRegexpKeyName = "DefaultRegexp";
        /// <summary>
        /// Static field initializers run in textual order, so this must stay above fsViewletKey,
        /// which calls CreateSubKey on it.
        /// </summary>
        private static RegistryKey softwareKey = Registry.LocalMachine.OpenSubKey(softwareKeyName, true);
        /// <summary>
        /// Both keys open for writing in the static initializer, so the first touch of any member
        /// needs write access to HKLM; a missing FSViewlet key is created there.
        /// </summary>
        private static RegistryKey fsViewletKey = softwareKey.CreateSubKey(fsViewletKeyName);
        public static string fsHostUrl
        {
            get
            {
                // Returns null when the value is absent; the cast expects a string value.
                return (String)fsViewletKey.GetValue(fsHostURLKeyName);
            }
            set
            {
                fsViewletKey.SetValue(fsHostURLKeyName, value);
            }
        }
        public static int interval
        {
            get
            {
                Object interval = fsViewletKey.GetValue(intervalKeyName);
                // Parsing the ToString result accepts a boxed DWORD or a numeric string alike: a
                // stored 30 gives "30", then 30. If the value is absent, GetValue returns null and
                // ToString throws.
                return Int32.Parse(interval.ToString());
            }
            set
            {
                fsViewletKey.SetValue(intervalKeyName, value);
            }
        }
        public static bool startMinimized
        {
            get
            {
                Object startMinimized = fsViewletKey.GetValue(startMinimizedKeyName);
                // Boolean.Parse ignores case, so "true" or "True" both read as true; a missing
                // value throws as in interval.
                return Boolean.Parse(startMinimized.ToString());
            }
            set
            {
                // Writing strings rather than a number keeps the stored form readable by
                // Boolean.Parse in the getter.
                if (value)
                    fsViewletKey.SetValue(startMinimizedKeyName, "true");
                else
                    fsViewletKey.SetValue(startMinimizedKeyName, "false");
            }
        }
        public static string regexp
        {
            get
            {
                return (String)fsViewletKey.GetValue(regexpKeyName);
            }
            set
            {
                fsViewletKey.SetValue(regexpKeyName, value);
            }
        }
        public static string defaultFsHostUrl
        {
            get
            {
                return (String)fsViewletKey.GetValue(defaultFsHostURLKeyName);
            }
            set
            {
                fsViewletKey.SetValue(defaultFsHostURLKeyName, value);
            }
        }
        public static int defaultInterval
        {
            get
            {
                Object interval = fsViewletKey.GetValue(defaultIntervalKeyName);
                // Reads the same way as interval: DWORD or numeric string, and a missing default
                // throws.
                return Int32.Parse(interval.ToString());
            }
            set
            {
                fsViewletKey.SetValue(defaultIntervalKeyName, value);
            }
        }
        public static bool defaultStartMinimized
        {
            get
            {
                Object startMinimized = fsViewletKey.GetValue(defaultStartMinimizedKeyName);
                return Boolean.Parse(startMinimized.ToString());
            }
            set
            {
                if (value)
                    fsViewletKey.SetValue(defaultStartMinimizedKeyName, "true");
                else
                    fsViewletKey.SetValue(defaultStartMinimizedKeyName, "false");
            }
        }
        public static string defaultRegexp
        {
            get
            {
                // Returns null when no default pattern has been stored.
                return (String)fsViewletKey.GetValue(defaultRegexpKeyName);
            }
            set
            {
                fsViewletKey.SetValue(defaultRegexpKeyName, value);
            }
        }
    }
}
