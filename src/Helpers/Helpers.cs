namespace SetSpellcheck.Helpers {
    using Microsoft.Win32;
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public static class CHash {

	#region Methods
	/// <summary>
	/// Both the stored password and every entered one pass through this method, so changing the
	/// algorithm or encoding stops every saved password from matching.
	/// </summary>
	public static String SHA1Hash(String p) {
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            byte[] toBeHashed = Encoding.ASCII.GetBytes(p);
            byte[] hashed = sha1.ComputeHash(toBeHashed);
            // Each of the 20 hash bytes becomes one character, so the result is always 20
            // characters long, even for empty input.
            return System.Text.Encoding.ASCII.GetString(hashed);
        }
        #endregion
    }

    public static class CRegistry {
        /// <summary>
        /// Getter for registry keys. Can be expensive, so cache if data won't change.
        /// </summary>
        /// <param name="key">The root of the registry you wish to modify,</param>
        /// <param name="subkey">The key you wish to retrieve.</param>
        /// <returns>The value under the provided key. Empty if any error occurs.</returns>
        public static string Get(string key, string subkey) {
            // Always reads under HKEY_CURRENT_USER. A missing key, a missing value or any
            // exception all give the empty string, so callers cannot tell them apart.
            string retVal = "";
            try {
                using (RegistryKey mRegKey = Registry.CurrentUser.OpenSubKey(key)) {
                    if (mRegKey != null) {
                        Object value = mRegKey.GetValue(subkey);
                        if (value != null) {
                            retVal = value.ToString();
                        }
                    }
                }
            } catch (Exception) {
            }
            return retVal;
        }

        /// <summary>
        /// Sets a key in the registry. Root must be determined statically.
        /// </summary>
        /// <param name="key">The root of the registry you wish to modify,</param>
        /// <param name="subkey">The key you wish to set.</param>
        /// <param name="val">The desired value of the subkey.</param>
        /// <param name="createIfNull">Boolean indicated on whether or not to create the key</param>
        /// <returns>boolean indicating success</returns>
        public static bool Set(string key, string subkey, string val, bool createIfNull = false) {
            try {
                // The key is opened writable. Without true, SetValue would throw and the call
                // would return false.
                using (RegistryKey mRegKey = Registry.CurrentUser.OpenSubKey(key, true)) {
                    if (mRegKey != null) {
                        mRegKey.SetValue(subkey, val);
                    } else {
                        // A missing key fails unless createIfNull is set, so callers using the
                        // default need the key created beforehand.
                        return createIfNull ? CRegistry.Create(key, subkey, val) : false;
                    }
                }
            } catch (Exception) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates a key in the registry. Root must be determined statically. 
        /// </summary>
        /// <param name="key">The root of the registry you wish to modify,</param>
        /// <param name="subkey">The key you wish to set.</param>
        /// <param name="val">The desired value of the subkey.</param>
        /// <returns>boolean indicating success</returns>
        public static bool Create(string key, string subkey, string val) {
            try {
                // CreateSubKey also opens an existing key, so this overwrites any value already
                // there.
                using (RegistryKey mRegKey = Registry.CurrentUser.CreateSubKey(key)) {
                    mRegKey.SetValue(subkey, val);
                }
            } catch (Exception) {
                return false;
            }
            return true;
        }
    }

    internal static class Constants {
        public const String gPackCross = "/SetSpellcheck;component/Resources/cross.jpg";
        public const String gPackTick = "/SetSpellcheck;component/Resources/tick.jpg";
        public const String gRoot = "SOFTWARE\\Talsatec Software";
        public const String gPassKey = "SpellcheckPassword";
        public const String gDisabledKey = "DisableSpellcheck";
        /// <summary>
        /// A length of 1 means any non-empty password is accepted.
        /// </summary>
        public const Int32 gMinPassLength = 1;
    }
}
