using System;
using Microsoft.Win32;

namespace SELDANOR.Common
{
    /// <summary>
    /// One section of the product's settings: HKEY_CURRENT_USER\Software\&lt;softwareCode&gt;\&lt;section&gt;.
    /// Opened for writing the key is created; opened for reading a missing key reads as empty.
    /// </summary>
    public class RegistryHandler : IDisposable
    {
        RegistryKey key;

        public RegistryHandler(string section, string softwareCode, bool writable)
        {
            var keyPath = String.Format(@"Software\{0}\{1}", softwareCode, section);
            key = writable ? Registry.CurrentUser.CreateSubKey(keyPath) : Registry.CurrentUser.OpenSubKey(keyPath, false);
        }

        public string ReadRegString(string name, string defaultValue)
        {
            var value = key == null ? null : key.GetValue(name) as string;
            return value ?? defaultValue;
        }

        public void SaveRegString(string name, string value)
        {
            key.SetValue(name, value ?? String.Empty);
        }

        public void Dispose()
        {
            if (key != null)
            {
                key.Close();
                key = null;
            }
        }
    }
}
