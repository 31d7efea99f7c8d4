/*
 * Reads, converts, backs up and restores the Windows per-user window metrics stored under the
 * current user's registry, and checks which other processes are running. Font entries are binary
 * LOGFONT blobs: byteArrayToLogfont and logfontToByteArray convert between a blob and the LOGFONT
 * class, and logfontToFont turns the result into a drawable Font. backupRegistry copies the live
 * metrics key into a separate backup key and exports a .reg file once, and restoreRegistry copies
 * the backup key back. getConcurrentApps walks every process through GetExecutablePathAboveVista
 * to report conflicting programs that are running.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace simplechanger {
    static class ClassFontChange {
        //Fonts
        public static Font defaultFont = new Font("Segoe UI", 9, FontStyle.Regular);
        /// <summary>
        /// The three name arrays are index-aligned with each other and with changedFontCount: entry
        /// i of keyFontNames is the registry value shown as entry i of windowsNames or
        /// wintoolsNames.
        /// </summary>
        public static string[] keyFontNames = new string[] { "CaptionFont", "MenuFont", "MessageFont", "SmCaptionFont", "IconFont", "StatusFont" };
        public static string[] windowsNames = new string[] { "Title bar", "Menu", "Message box", "Palette title", "Icon", "Tooltip" };
        public static string[] wintoolsNames = new string[] { "Title bar", "Menu", "Message box", "Secondary title", "Icon", "Status bar" };
       
        /// <summary>
        /// Loop bound for the font arrays above; getWindowMetricsLogfonts always returns exactly
        /// this many LOGFONTs.
        /// </summary>
        public const int changedFontCount = 6;
        private static Properties.Settings savedSettings = Properties.Settings.Default;

        /// <summary>
        /// Length of keyOthers and of the four limit arrays below, which are all index-aligned with
        /// it.
        /// </summary>
        public const int changedOthersCount = 6;
        //Others
        public static string[] keyOthers = new string[] { "IconSpacing", "IconVerticalSpacing", "MenuHeight", "CaptionHeight", "ScrollHeight", "ScrollWidth" };

        /// <summary>
        /// Per-entry limits and defaults for the keyOthers values, read by position; for example
        /// index 2 (MenuHeight) has minimum 10, maximum 90 and default 19.
        /// </summary>
        public static int[] minimumOthers = new int[] { 40, 40, 10, 10, 10, 10 };
        public static int[] maximumOthers = new int[] { 180, 180, 90, 90, 100, 100 };
        public static int[] defaultOthers = new int[] { 75, 75, 19, 22, 17, 17 };
        public static int[] stepOthers = new int[] { -15, -15, -15, -15, -15, -15 };

        public const int minFontSize = 7;
        public const int maxFontSize = 32;

        /// <summary>
        /// Relative to HKEY_CURRENT_USER; holds the live metric values that the copy, export and
        /// read methods work on.
        /// </summary>
        public const string srcPath = @"Control Panel\Desktop\WindowMetrics";
        /// <summary>
        /// Backup copy of srcPath under HKEY_CURRENT_USER; its presence is what registryBackupExist
        /// tests.
        /// </summary>
        private const string backupPath = @"SOFTWARE\Pridevex\WindowMetrics";


        /// <summary>
        /// ProductName values from executable version info that count as conflicting programs in
        /// getConcurrentApps.
        /// </summary>
        public static string[] concurrentAppNames = new string[] { "Advanced System Font Changer", "System Font Size Changer", "System Font Bold", "Desktop Icon Spacing", "Simple System Font Changer" };

        /// <summary>
        /// size is in/out: passed in as the buffer capacity in characters and set by the call to
        /// the number of characters written.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool QueryFullProcessImageName
            (
                [In]      IntPtr hProcess,
                [In]      int dwFlags,
                [Out]     System.Text.StringBuilder lpExeName,
                [In, Out] ref int size
            );

        /// <summary>
        /// Returns a process handle, or IntPtr.Zero on failure with the error available through
        /// GetLastWin32Error because SetLastError is true.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr OpenProcess
            (
                ProcessAccessFlags dwDesiredAccess,
                [MarshalAs(UnmanagedType.Bool)]
            bool bInheritHandle,
                int dwProcessId
            );

        /// <summary>
        /// Win32 process access rights; only QueryLimitedInformation is used here, and
        /// PROCESS_QUERY_LIMITED_INFORMATION has the same value.
        /// </summary>
        [Flags]
        public enum ProcessAccessFlags : uint {
            All = 0x001F0FFF,
            Terminate = 0x00000001,
            CreateThread = 0x00000002,
            VirtualMemoryOperation = 0x00000008,
            VirtualMemoryRead = 0x00000010,
            DuplicateHandle = 0x00000040,
            CreateProcess = 0x000000080,
            SetQuota = 0x00000100,
            SetInformation = 0x00000200,
            QueryInformation = 0x00000400,
            QueryLimitedInformation = 0x00001000,
            Synchronize = 0x00100000,
            PROCESS_QUERY_LIMITED_INFORMATION = 0x1000,
        }


        /// <summary>
        /// Releases handles from OpenProcess; GetExecutablePathAboveVista calls it in a finally
        /// block so the handle is freed even when the query fails.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool CloseHandle(IntPtr hHandle);



        /// <summary>
        /// Builds a display label of name, rounded point size and, if bold, the localized bold
        /// word, separated by commas: a bold 9.4-point font gives its name, then "9pt", then the
        /// bold text. Any exception yields a fixed fallback string instead.
        /// </summary>
        public static string getFontFullName(Font font) {
            string separator = ", ";
            string result = "";
            try {
                StringBuilder sb = new StringBuilder();
                sb.Append(font.Name);
                sb.Append(separator);
                sb.Append((int)Math.Round(font.SizeInPoints));
                sb.Append("pt");
                if (font.Bold) {
                    sb.Append(separator);
                    sb.Append(LangClass.getTextFromDict("Bold"));
                }
                result = sb.ToString();
            } catch {
                result = "Cannot be displayed";
            }

            return result;
        }
        /// <summary>
        /// Returns an empty string when no conflict is found or on any error, "Already running"
        /// when this product appears more than once among running processes, and otherwise a
        /// request to close the first conflicting program found.
        /// </summary>
        public static string getConcurrentApps() {
            List<string> runningConcurrentApps = new List<string>();
            string result = "";
            try {
                foreach (string appName in getAllAppNames()) {
                    if (concurrentAppNames.Contains(appName)) {
                        runningConcurrentApps.Add(appName);
                    }
                }
                // Removes one occurrence, which is this process itself; if a second instance is
                // also running, its name is still in the list and the next check reports it.
                runningConcurrentApps.Remove(Application.ProductName);

                if (runningConcurrentApps.Contains(Application.ProductName)) {
                    result = "Already running";
                } else if (runningConcurrentApps.Any()) {
                    result = "Please close: " + runningConcurrentApps[0];
                }

            } catch {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Collects the ProductName of every process whose image path can be read; processes that
        /// can't be opened or queried are skipped by the empty catch.
        /// </summary>
        private static List<string> getAllAppNames() {
            List<string> result = new List<string>();
            Process[] processlist = Process.GetProcesses();


            foreach (Process process in processlist) {
                try {
                    // Throws for processes that cannot be opened with limited query rights, which
                    // the per-process catch absorbs.
                    string appName = FileVersionInfo.GetVersionInfo(GetExecutablePathAboveVista(process.Id)).ProductName;
                    if (!string.IsNullOrWhiteSpace(appName)) {
                        result.Add(appName);
                    }

                } catch {

                }

            }
            return result;
        }

        /// <summary>
        /// Opens the process with limited query rights, asks for its full image path into a
        /// 1024-character buffer and closes the handle before returning. Any failure throws
        /// Win32Exception carrying the last Win32 error.
        /// </summary>
        public static string GetExecutablePathAboveVista(int ProcessId) {
            StringBuilder buffer = new StringBuilder(1024);
            IntPtr hprocess = OpenProcess(ProcessAccessFlags.QueryLimitedInformation, false, ProcessId);
            // Read immediately after OpenProcess, before any other call can overwrite the thread's
            // last error.
            int lastError = Marshal.GetLastWin32Error();
            if (hprocess != IntPtr.Zero) {
                try {
                    // The capacity is passed as the in/out size so the call knows how many
                    // characters it may write.
                    int size = buffer.Capacity;
                    if (QueryFullProcessImageName(hprocess, 0, buffer, ref size)) {
                        return buffer.ToString();
                    }
                    lastError = Marshal.GetLastWin32Error();
                } finally {
                    CloseHandle(hprocess);
                }
            }
            // Reached when the open or the query failed; lastError holds the code from whichever
            // step failed.
            throw new System.ComponentModel.Win32Exception(lastError);
        }












        /// <summary>
        /// Recursively copies every value, with its original registry kind, and every subkey from
        /// src into dst. Existing dst values of the same name are overwritten, and values or
        /// subkeys present only in dst are left in place.
        /// </summary>
        public static void CopyTo(RegistryKey src, RegistryKey dst) {
            foreach (string valuename in src.GetValueNames())
                dst.SetValue(valuename, src.GetValue(valuename), src.GetValueKind(valuename));

            // Each subkey is opened read-only on the source and created or opened on the
            // destination, and both are disposed after the recursive copy.
            foreach (string subkeyname in src.GetSubKeyNames())
                using (RegistryKey srcSubkey = src.OpenSubKey(subkeyname, false))
                using (RegistryKey dstSubkey = dst.CreateSubKey(subkeyname)) {
                    CopyTo(srcSubkey, dstSubkey);
                }
        }


        /// <summary>
        /// Returns true when a backup already existed or was just made, and false if any step
        /// threw.
        /// </summary>
        public static bool backupRegistry() {
            bool result = false;
            try {
                // Copies only when no backup key exists, so an existing backup is never
                // overwritten by later values.
                if (!registryBackupExist()) {
                    RegistryKey src = Registry.CurrentUser.OpenSubKey(srcPath);
                    RegistryKey dst = Registry.CurrentUser.CreateSubKey(backupPath);
                    CopyTo(src, dst);
                    src.Close();
                    dst.Close();

                    exportRegistryFile();
                    
                }
                // Set after the export too, so a failing reg.exe start makes the method return
                // false even though the key copy already happened.
                result = true;
            } catch {
            }
            return result;
        }
        

        /// <summary>
        /// Runs reg.exe to export the live metrics key to a .reg file next to the executable,
        /// without showing a window, and waits for it to finish.
        /// </summary>
        private static void exportRegistryFile() {
            string FileName = "WindowMetrics.reg";
            string filePath = Path.Combine(Application.StartupPath, FileName );
            string keyPath = @"HKEY_CURRENT_USER\" + srcPath;
            // An existing export is kept, so only the first export is written.
            if (File.Exists(filePath)) {
                return;
            }
            using (Process process = new Process()) {
                process.StartInfo.FileName = @"reg.exe";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.CreateNoWindow = true;
                // Quotes both key and file path so paths with spaces stay single arguments; /y
                // makes reg.exe overwrite without prompting.
                process.StartInfo.Arguments = @"export """ + keyPath + @""" """ + filePath + @""" /y";
                process.Start();
                // Both redirected streams are read to the end before waiting for exit, draining
                // the output pipes.
                process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                process.WaitForExit();
            }

        }

        /// <summary>
        /// Copies the backup key's values back over the live key and returns true only when a
        /// backup existed and the copy succeeded.
        /// </summary>
        public static bool restoreRegistry() {
            bool result = false;
            try {
                if (registryBackupExist()) {
                    RegistryKey src = Registry.CurrentUser.OpenSubKey(backupPath);
                    RegistryKey dst = Registry.CurrentUser.CreateSubKey(srcPath);
                    CopyTo(src, dst);
                    src.Close();
                    dst.Close();
                    result = true;
                }
            } catch {
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the backup key can be opened; if it is missing, the following
        /// Close throws and the catch leaves result false.
        /// </summary>
        public static bool registryBackupExist() {
            bool result = false;
            try {
                RegistryKey dst = Registry.CurrentUser.OpenSubKey(backupPath);
                result = dst != null;
                dst.Close();
            } catch {

            }
            return result;
        }

        public enum WindowMetricsLocal {
            Original,
            Backup
        }

        /// <summary>
        /// Reads the six font values from the live or the backup key and converts each to a
        /// LOGFONT. A missing key, missing value, non-binary value or too-short blob makes that
        /// entry fall back to defaultFont.
        /// </summary>
        public static List<LOGFONT> getWindowMetricsLogfonts(WindowMetricsLocal local) {
            var logfonts = new List<LOGFONT>();

            string path = local == WindowMetricsLocal.Original ? srcPath : backupPath;

            RegistryKey reg = Registry.CurrentUser.OpenSubKey(path);
            // If the key was missing, reg is null and every GetValue throws, so all six entries
            // come from defaultFont.
            for (int i = 0; i < changedFontCount; i++) {
                try {
                    var byteArray = (byte[])reg.GetValue(keyFontNames[i]);
                    LOGFONT l = byteArrayToLogfont(byteArray);
                    logfonts.Add(l);
                } catch {
                    LOGFONT l = new LOGFONT();
                    defaultFont.ToLogFont(l);
                    logfonts.Add(l);
                }

            }
            // Null-conditional because the key may not have existed.
            reg?.Close();
            return logfonts;
        }

        /// <summary>
        /// Reads the blob with the LOGFONTW byte layout: 4-byte integers at offsets 0 to 16, single
        /// bytes at 20 to 27 and a 64-byte UTF-16 face name from offset 28. Width, escapement and
        /// orientation are not read but set to zero.
        /// </summary>
        private static LOGFONT byteArrayToLogfont(byte[] byteArray) {
            LOGFONT result = new LOGFONT();

            const int startBold = 16;
            const int startItalic = 20;
            const int startFontName = 28;
            const int fontNameLength = 64;

            // lfHeight is usually negative in these blobs, meaning a character height in pixels;
            // logfontToFont uses its absolute value.
            result.lfHeight = BitConverter.ToInt32(byteArray, 0);

            result.lfWidth = 0;

            result.lfEscapement = 0;

            result.lfOrientation = 0;


            result.lfWeight = BitConverter.ToInt32(byteArray, startBold);

            result.lfItalic = byteArray[startItalic];

            result.lfUnderline = byteArray[21];

            result.lfStrikeOut = byteArray[22];

            result.lfCharSet = byteArray[23];




            result.lfOutPrecision = byteArray[24];

            result.lfClipPrecision = byteArray[25];

            result.lfQuality = byteArray[26];

            result.lfPitchAndFamily = byteArray[27];


            // 64 bytes hold 32 UTF-16 characters, matching the SizeConst of lfFaceName; a blob
            // shorter than 92 bytes throws here.
            var fontNameByte = new byte[fontNameLength];
            for (int i = 0; i < fontNameLength; i++) {
                fontNameByte[i] = byteArray[i + startFontName];
            }
            // Trailing nulls pad the fixed field and are stripped so the name can be used directly
            // as a Font family name.
            result.lfFaceName = Encoding.Unicode.GetString(fontNameByte).TrimEnd('\0');

            return result;
        }

        /// <summary>
        /// Maps weight above 400 to bold and any nonzero lfItalic to italic, and converts the pixel
        /// height to points at 96 pixels per inch: lfHeight -12 gives 12 × 72 / 96 = 9 points.
        /// </summary>
        public static Font logfontToFont(LOGFONT logfont) {
            FontStyle style = logfont.lfWeight > 400 ? FontStyle.Bold : FontStyle.Regular;
            if (logfont.lfItalic != 0) {
                style |= FontStyle.Italic;
            }
            return new Font(logfont.lfFaceName, Math.Abs(logfont.lfHeight) * 72f / 96f, style, GraphicsUnit.Point);
        }

        /// <summary>
        /// Inverse of byteArrayToLogfont, producing a 92-byte LOGFONTW blob; integers are written
        /// in machine byte order by BitConverter, and all stored fields are copied except the
        /// character set.
        /// </summary>
        public static byte[] logfontToByteArray (LOGFONT logfont) {
            int arrayLength = 92;
            byte[] result = new byte[arrayLength];

            var lfHeightByte = BitConverter.GetBytes(logfont.lfHeight);
            var lfWidthByte = BitConverter.GetBytes(logfont.lfWidth);
            var lfEscapementByte = BitConverter.GetBytes(logfont.lfEscapement);
            var lfOrientationByte = BitConverter.GetBytes(logfont.lfOrientation);
            var lfWeightByte = BitConverter.GetBytes(logfont.lfWeight);

            const int startBold = 16;
            const int startItalic = 20;
            const int startFontName = 28;
            const int fontNameLength = 64;

            for (int i = 0; i < 4; i++) {
                result[i] = lfHeightByte[i];
                result[i + 4] = lfWidthByte[i];
                result[i + 8] = lfEscapementByte[i];
                result[i + 12] = lfOrientationByte[i];
                result[i + startBold] = lfWeightByte[i];
            }

            result[startItalic] = logfont.lfItalic;

            result[21] = logfont.lfUnderline;
            result[22] = logfont.lfStrikeOut;
            // Byte 23 is always written as 1, whatever lfCharSet holds.
            result[23] = 1;


            result[24] = logfont.lfOutPrecision;

            result[25] = logfont.lfClipPrecision;

            result[26] = logfont.lfQuality;

            result[27] = logfont.lfPitchAndFamily;

            // Each character takes two bytes; a face name longer than 32 characters would write
            // past the 92-byte array and throw.
            byte[] lfFaceNameByte = Encoding.Unicode.GetBytes(logfont.lfFaceName);
            // The name field is zeroed first so a short name leaves null padding after it.
            for (int i = 0; i < fontNameLength; i++) {
                result[i + startFontName] = 0;
            }
            for (int i = 0; i < lfFaceNameByte.Count(); i++) {
                result[i + startFontName] = lfFaceNameByte[i];
            }

            return result;
        }

        /// <summary>
        /// Offers a save dialog and writes the embedded generic .reg text to the chosen file;
        /// cancelling writes nothing.
        /// </summary>
        public static void saveGeneric() {
            string FileName = "WindowMetrics_20H2_ENG.reg";

            SaveFileDialog sfd = new SaveFileDialog();

            sfd.FileName = FileName;

            sfd.Filter = "Registration Files|*.reg";

            if (sfd.ShowDialog() == DialogResult.OK) {
                string resource = Properties.Resources.WindowMetrics_20H2_ENG;
                // Written as UTF-16 with a byte-order mark, the encoding .reg files exported by
                // reg.exe use.
                File.WriteAllText(sfd.FileName, resource, Encoding.Unicode);
            }
        }
        /// <summary>
        /// Shows the modal confirmation form centered on ownerForm and returns true only when it
        /// closes with DialogResult.Yes; the form is disposed afterwards.
        /// </summary>
        public static bool areYouSure(string question, Form ownerForm) {
            bool result = false;

            FormMessage formMessage = new FormMessage(LangClass.getTextFromDict("Areyousure"),question, true, ownerForm);
            formMessage.StartPosition = FormStartPosition.CenterParent;
            formMessage.ShowDialog(ownerForm);

            if (formMessage.DialogResult == DialogResult.Yes) {
                result = true;
            }
            formMessage.Dispose();

            return result;
        }

    }


    /// <summary>
    /// Managed mirror of the Win32 LOGFONT structure, filled either by Font.ToLogFont or by
    /// byteArrayToLogfont.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class LOGFONT {
        public int lfHeight;
        public int lfWidth;
        public int lfEscapement;
        public int lfOrientation;
        public int lfWeight;
        public byte lfItalic;
        public byte lfUnderline;
        public byte lfStrikeOut;
        public byte lfCharSet;
        public byte lfOutPrecision;
        public byte lfClipPrecision;
        public byte lfQuality;
        public byte lfPitchAndFamily;
        /// <summary>
        /// Marshals as a fixed 32-character buffer, the same width as the 64-byte face name field
        /// in the registry blob.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string lfFaceName = string.Empty;
    }
}
