/*
 * Checks that Reg's eight settings round-trip through one writable key under HKEY_LOCAL_MACHINE.
 * The constructor clears every value first, so each test starts from an empty key. Tests write
 * through Reg's setters and read back through Reg or directly through Key(), which pins down
 * live/default separation, stored value kinds, parsing of hand-written values and what happens
 * when values are missing.
 */
using System;
using Microsoft.Win32;
using Xunit;

namespace FSViewlet
{
    // All tests sit in one class, so xunit runs them one at a time against the process-wide Reg.
    public class RegTests
    {
        private const string keyPath = @"SOFTWARE\FSViewlet";

        // Mono shares one handle per key path, so closing ours would close Reg's too: never dispose it.
        private static RegistryKey Key()
        {
            return Registry.LocalMachine.OpenSubKey(keyPath, true);
        }

        // Each test starts with no values under the key; the key itself stays, as Reg holds it open.
        public RegTests()
        {
            RegistryKey key = Key();
            // OpenSubKey returns null when the key does not exist yet, and then there is nothing
            // to clear.
            if (key != null)
                foreach (string name in key.GetValueNames())
                    key.DeleteValue(name);
        }

        [Fact]
        public void LiveSettingsReadBack()
        {
            Reg.fsHostUrl = "http://localhost:8080/";
            Reg.interval = 45;
            Reg.startMinimized = true;
            Reg.regexp = "^ERROR";
            Assert.Equal("http://localhost:8080/", Reg.fsHostUrl);
            Assert.Equal(45, Reg.interval);
            Assert.True(Reg.startMinimized);
            Assert.Equal("^ERROR", Reg.regexp);
        }

        [Fact]
        public void DefaultsReadBack()
        {
            Reg.defaultFsHostUrl = "http://localhost:9090/";
            Reg.defaultInterval = 60;
            Reg.defaultStartMinimized = true;
            Reg.defaultRegexp = "WARN";
            Assert.Equal("http://localhost:9090/", Reg.defaultFsHostUrl);
            Assert.Equal(60, Reg.defaultInterval);
            Assert.True(Reg.defaultStartMinimized);
            Assert.Equal("WARN", Reg.defaultRegexp);
        }

        [Fact]
        public void LiveAndDefaultStayApart()
        {
            // Live and default values are set to different values in turn, so any pair sharing one
            // registry value name would fail here.
            Reg.fsHostUrl = "http://localhost:8080/";
            Reg.defaultFsHostUrl = "http://localhost:9090/";
            Reg.interval = 5;
            Reg.defaultInterval = 60;
            Reg.startMinimized = true;
            Reg.defaultStartMinimized = false;
            Reg.regexp = "^ERROR";
            Reg.defaultRegexp = "WARN";
            Assert.Equal("http://localhost:8080/", Reg.fsHostUrl);
            Assert.Equal("http://localhost:9090/", Reg.defaultFsHostUrl);
            Assert.Equal(5, Reg.interval);
            Assert.Equal(60, Reg.defaultInterval);
            Assert.True(Reg.startMinimized);
            Assert.False(Reg.defaultStartMinimized);
            Assert.Equal("^ERROR", Reg.regexp);
            Assert.Equal("WARN", Reg.defaultRegexp);
        }

        [Fact]
        public void StoredForms()
        {
            Reg.startMinimized = true;
            // The flag is expected as the lowercase strings "true" and "false", not as a DWord.
            Assert.Equal("true", Key().GetValue("StartMinimized"));
            Reg.startMinimized = false;
            Assert.Equal("false", Key().GetValue("StartMinimized"));
            Assert.False(Reg.startMinimized);
            Reg.interval = 30;
            // The boxed int read back equals 30 only if it was stored as a number; the next line
            // checks the DWord kind explicitly.
            Assert.Equal(30, Key().GetValue("Interval"));
            Assert.Equal(RegistryValueKind.DWord, Key().GetValueKind("Interval"));
        }

        [Fact]
        public void HandWrittenValues()
        {
            // This writes a string value, and Reg.interval is still expected to parse it to 30.
            Key().SetValue("Interval", "30");
            Assert.Equal(30, Reg.interval);
            Key().SetValue("StartMinimized", "1");
            // Text such as "1" is expected to be rejected with FormatException, so only the
            // true/false forms are accepted.
            Assert.Throws<FormatException>(() => Reg.startMinimized);
        }

        [Fact]
        public void MissingValues()
        {
            // With the key emptied, reading a missing integer is expected to throw, while a
            // missing string reads back as null.
            Assert.Throws<NullReferenceException>(() => Reg.interval);
            Assert.Null(Reg.regexp);
        }
    }
}
