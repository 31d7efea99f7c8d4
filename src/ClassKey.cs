/*
 * Manages activation state: it validates a dash-separated key, stores an expiry date encrypted
 * with DPAPI under the current user's registry, and decides whether the program may run. Get
 * decodes and checks a key, writeKeyToRegistry stores a valid key's expiry, and checkActivated
 * creates a trial record on first run, reads it back through readExpiryDate and sets the static
 * activated and keyStruct fields. Every read and write goes through the same registry key and the
 * value name from getAppId. Failures are reported as the ok == false error struct rather than as
 * exceptions.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace simplechanger {
    /// <summary>
    /// keyChars is the 20-symbol alphabet for key characters; positions within it are combined with
    /// the offset taken from key character 3.
    /// </summary>
    static class ClassKey {
        private const string keyChars = "MEJYBRFXKHAUPDCZNGLT";
        private const ulong divider = 103;
        private const int offsetIndex = 3;
        private const int keyLenght = 24;
        private const int reverseValue = 99;
        private const int value2000 = 2000;
        private const int dataOffset = 10;
        private const string separate = @"-";

        private static string currentId = "";

        private const string registryPath = @"SOFTWARE\Pridevex";
        /// <summary>
        /// Trial length, also stored as keyMaxDays for trial records so checkActivated rejects a
        /// trial with more days left than this.
        /// </summary>
        public static TimeSpan sharewareDays = new TimeSpan(31, 0, 0, 0);

        /// <summary>
        /// Upper bound on remaining days for a decoded key, and the keyMaxDays stored for activated
        /// keys.
        /// </summary>
        public const int maxDays = 1500;
        private static DateTime minDateTime = new DateTime(2022, 07, 15);
        
        /// <summary>
        /// Updated only by checkActivated, and only when it reaches its end.
        /// </summary>
        public static bool activated = false;
        public static KeyStruct keyStruct = keyStructInitValue();

        /// <summary>
        /// Marker for invalid or failed results: ok is false and the numeric fields are -1.
        /// </summary>
        private static KeyStruct keyStructErrorValue() {
            KeyStruct keyStruct;
            keyStruct.keyGeneration = -1;
            keyStruct.remainingDays = -1;
            keyStruct.softwareNumber = -1;
            keyStruct.keyString = "";
            keyStruct.expiryDate = DateTime.MinValue;
            keyStruct.ok = false;
            keyStruct.keyMaxDays = -1;
            return keyStruct;
        }

        /// <summary>
        /// Starting value with ok set to true; callers fill in the rest, so an unchanged ok means
        /// no error value replaced it.
        /// </summary>
        public static KeyStruct keyStructInitValue() {
            KeyStruct keyStruct;
            keyStruct.keyGeneration = 0;
            keyStruct.remainingDays = 0;
            keyStruct.softwareNumber = 0;
            keyStruct.keyString = "";
            keyStruct.expiryDate = DateTime.Now;
            keyStruct.ok = true;
            keyStruct.keyMaxDays = 0;
            return keyStruct;
        }

        /// <summary>
        /// Removes dashes, requires 24 characters and uses the alphabet position of character 3 as
        /// an offset. Even-position characters, shifted by the offset and wrapped by 20, are
        /// concatenated into a number that must be divisible by 103. Odd-position characters from
        /// position 5 on, shifted by offset plus 10, form a digit string read in two-digit pairs as
        /// generation, software number, year, month and day. Invalid input, an invalid date, or an
        /// expiry more than 1500 days ahead or already past returns the error value.
        /// </summary>
        public static KeyStruct Get(KeyStruct keyStruct) {
            try {
                keyStruct.keyString = keyStruct.keyString.Replace(separate, "");

                if (keyStruct.keyString.Length != keyLenght)
                    return keyStructErrorValue();

                int offsetValue = ClassKey.keyChars.IndexOf(keyStruct.keyString[offsetIndex]);

                StringBuilder sbData = new StringBuilder();
                StringBuilder sbHash = new StringBuilder();

                for (int i = 0; i < keyLenght; i += 2) {
                    char c = keyStruct.keyString[i];
                    int tempIndex = ClassKey.keyChars.IndexOf(c) - offsetValue;
                    if (tempIndex < 0)
                        tempIndex += ClassKey.keyChars.Length;
                    sbHash.Append(tempIndex);

                    // The first two pairs contribute 0 instead of a decoded character, so sbData
                    // digit positions 2 to 11 line up with the fields read below.
                    if (i > 2) {
                        c = keyStruct.keyString[i + 1];
                        tempIndex = ClassKey.keyChars.IndexOf(c) - offsetValue - ClassKey.dataOffset;
                        if (tempIndex < 0)
                            tempIndex += ClassKey.keyChars.Length;
                    }
                    else
                        tempIndex = 0;
                    sbData.Append(tempIndex);
                }
                if (Convert.ToUInt64(sbHash.ToString()) % ClassKey.divider != 0)
                    return keyStructErrorValue();

                keyStruct.keyGeneration = getIntValue(sbData[2], sbData[3]);
                // Stored as 99 minus the decoded pair, so a pair of 04 gives software number 95.
                keyStruct.softwareNumber = ClassKey.reverseValue - getIntValue(sbData[4], sbData[5]);
                int year = getIntValue(sbData[6], sbData[7]);
                int month = getIntValue(sbData[8], sbData[9]);
                int day = getIntValue(sbData[ClassKey.dataOffset], sbData[11]);
                keyStruct.expiryDate = new DateTime(ClassKey.value2000 + year, month, day);
                TimeSpan ts = keyStruct.expiryDate - DateTime.Now;
                int remDays = ts.Days;

                // Rejects expiries already passed and those further ahead than maxDays.
                if (remDays > ClassKey.maxDays || remDays < 0)
                    return keyStructErrorValue();

                keyStruct.remainingDays = remDays;
                keyStruct = remainingDaysCorrection(keyStruct);

            }
            catch {
                return keyStructErrorValue();
            }
            return keyStruct;
        }

        /// <summary>
        /// TimeSpan.Days truncates, so a future expiry with any fraction of a day left counts one
        /// more day: 10.5 days left gives 10, corrected to 11. A past expiry is left unchanged.
        /// </summary>
        private static KeyStruct remainingDaysCorrection(KeyStruct keyStruct) {
            TimeSpan ts = keyStruct.expiryDate - DateTime.Now;
            if (ts > new TimeSpan(0,0,0,0))
                keyStruct.remainingDays += 1;

            return keyStruct;
        }
        /// <summary>
        /// Joins two digit characters into a number, so '0' and '7' give 7; a minus sign in the
        /// digit string makes Convert throw, which Get catches.
        /// </summary>
        private static int getIntValue(char char0, char char1) {
            return Convert.ToInt32(char0.ToString() + char1.ToString());
        }

        /// <summary>
        /// Reads the DPAPI-protected value, decrypts it for the current user and parses year,
        /// month, day and maximum days from its dash-separated text. A missing value, a failed
        /// decryption, bad text or an expiry already passed returns the error struct.
        /// </summary>
        public static KeyStruct readExpiryDate() {
            
            KeyStruct keyStruct = keyStructInitValue();
            try {
                RegistryKey reg = Registry.CurrentUser.CreateSubKey(registryPath);
                byte[] data = (byte[])reg.GetValue(getAppId());
                reg.Close();
                var byteString = ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser);
                var values = Encoding.Unicode.GetString(byteString).Split('-');
                var year = Convert.ToInt32(values[0]);
                var month = Convert.ToInt32(values[1]);
                var day = Convert.ToInt32(values[2]);

                keyStruct.expiryDate = new DateTime(year, month, day);
                keyStruct.remainingDays = (keyStruct.expiryDate - DateTime.Now).Days;
                keyStruct.keyMaxDays = Convert.ToInt32((values[3]));
                if (keyStruct.remainingDays < 0) {
                    keyStruct = keyStructErrorValue();
                }
                keyStruct = remainingDaysCorrection(keyStruct);
            }
            catch {
                keyStruct = keyStructErrorValue();
            }

            return keyStruct;
        }

        /// <summary>
        /// Decodes the key with Get and, if valid, stores its expiry with the maxDays limit;
        /// returns whether both steps succeeded.
        /// </summary>
        public static bool writeKeyToRegistry(string key) {
            KeyStruct keyStruct = keyStructInitValue();
            keyStruct.keyString = key;
            keyStruct = ClassKey.Get(keyStruct);
            if (keyStruct.ok) {
                keyStruct.ok = ClassKey.writeExpiryDate(keyStruct.expiryDate, maxDays);
            }
            else {
                keyStruct = keyStructErrorValue();
            }
            return keyStruct.ok;
        }

        /// <summary>
        /// Stores "year-month-day-maxDays" as UTF-16 text encrypted with DPAPI for the current
        /// user, so only that Windows user can decrypt it; returns false if encryption or the
        /// registry write fails.
        /// </summary>
        public static bool writeExpiryDate(DateTime dateTime, int maxDays) {
            bool ok = true;
            try {
                StringBuilder sb = new StringBuilder();
                sb.Append(dateTime.Year);
                sb.Append(separate);
                sb.Append(dateTime.Month);
                sb.Append(separate);
                sb.Append(dateTime.Day);
                sb.Append(separate);
                sb.Append(maxDays.ToString());
                var byteString = ProtectedData.Protect(Encoding.Unicode.GetBytes(sb.ToString()), null, DataProtectionScope.CurrentUser);

                RegistryKey reg = Registry.CurrentUser.CreateSubKey(registryPath);
                reg.SetValue(getAppId(), byteString, RegistryValueKind.Binary);
                reg.Close();
            }
            catch {
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// Caches a fixed identifier used as the registry value name for the stored expiry record.
        /// </summary>
        private static string getAppId() {
            if (string.IsNullOrWhiteSpace(currentId)) {
                try {
                    currentId = "4b1c653b-99fb-4056-baa2-9f15a576d722";
                } catch {
                    currentId = Application.ProductName;
                }
            }
            return currentId;
         }

        /// <summary>
        /// On first run, when no record exists, it writes a trial record expiring sharewareDays
        /// from now. It then fails when the clock is earlier than minDateTime, when the stored
        /// record gives no remaining days, or when remaining days exceed the record's own maximum.
        /// </summary>
        public static bool checkActivated() {
            bool result = true;

            KeyStruct keyStruct = keyStructInitValue();

            // True when the system clock reads earlier than minDateTime.
            bool isSoftwareDead = minDateTime > DateTime.Now;

            try {
                RegistryKey reg = Registry.CurrentUser.CreateSubKey(registryPath);

                if (reg.GetValue(getAppId()) == null) {
                    DateTime datetime = DateTime.Now + ClassKey.sharewareDays;

                    // With the clock before minDateTime, the first-run record is written already
                    // expired.
                    if (isSoftwareDead) {
                        datetime = DateTime.MinValue;
                    }
                    writeExpiryDate(datetime, ClassKey.sharewareDays.Days);
                }
                
                // Early returns here and below leave the static activated and keyStruct fields as
                // they were.
                if (isSoftwareDead) {
                    return false;
                }

                keyStruct = readExpiryDate();

                if (keyStruct.remainingDays <= 0) {
                    return false;
                }

                if (keyStruct.remainingDays > keyStruct.keyMaxDays) {
                    return false;
                }
            }
            catch {
                result = false;
            }
            // Reached only when every check passed or an exception set result to false; keyStruct
            // is published only on success.
            ClassKey.activated = result;
            if (result) {
                ClassKey.keyStruct = keyStruct;
            }
            return result;

        }


    }

}
