/*
 * Persists string settings per user in HKEY_CURRENT_USER, under the Software key's company and
 * application subkeys. Reads return the caller's default when either subkey or the named value is
 * absent. Writes create any missing subkeys before storing the value.
 */
namespace ChessPositionTrainer
{
    public class RegistryAccess
    {
        private const string SOFTWARE_KEY = "Software";
        private const string COMPANY_NAME = "MyCompany";
        private const string APPLICATION_NAME = "MyApplication";

        public static string GetStringRegistryValue(string key, string defaultValue)
        {
            Microsoft.Win32.RegistryKey currentUserKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(SOFTWARE_KEY);
            Microsoft.Win32.RegistryKey companyKey = currentUserKey.OpenSubKey(COMPANY_NAME);
            if (companyKey != null)
            {
                Microsoft.Win32.RegistryKey applicationKey = companyKey.OpenSubKey(APPLICATION_NAME, true);
                if (applicationKey != null)
                {
                    // Names are compared with ==, so the match is ordinal and case-sensitive, and
                    // the first equal name wins.
                    foreach (string keyName in applicationKey.GetValueNames())
                    {
                        if (keyName == key)
                        {
                            return (string)applicationKey.GetValue(keyName);
                        }
                    }
                }
            }
            return defaultValue;
        }

        public static void SetStringRegistryValue(string key, string stringValue)
        {
            // Opened writable because CreateSubKey beneath it needs write access.
            Microsoft.Win32.RegistryKey currentUserKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(SOFTWARE_KEY, true);
            // CreateSubKey opens the subkey if it exists and creates it otherwise, so the first
            // write builds the path.
            Microsoft.Win32.RegistryKey companyKey = currentUserKey.CreateSubKey(COMPANY_NAME);
            if (companyKey != null)
            {
                Microsoft.Win32.RegistryKey applicationKey = companyKey.CreateSubKey(APPLICATION_NAME);
                if (applicationKey != null)
                {
                    applicationKey.SetValue(key, stringValue);
                }
            }
        }
    }
}
