/*
 * Checks the rules the jobs depend on, each called directly. These cover key parsing, the trial
 * window, LOGFONT bytes to and from the registry, font name text, and the custom language
 * dictionary with its fallbacks. Tests that change the registry, the trial record or the language
 * dictionary restore them in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

namespace simplechanger.Tests {
    // The rules the jobs rest on: key and trial checks, the LOGFONT bytes, font names and translations.
    [Collection("App")]
    public class RuleTests {
        /// <summary>
        /// Starts from the initial key struct, so every field other than keyString keeps its
        /// initial value.
        /// </summary>
        static KeyStruct Key(string key) {
            KeyStruct keyStruct = ClassKey.keyStructInitValue();
            keyStruct.keyString = key;
            return ClassKey.Get(keyStruct);
        }

        [Fact]
        public void MalformedKeysAreRefused() {
            // too short, a wrong checksum, no key at all
            foreach (string key in new[] { "MEJY-BRFX", "MEJYB-RFXKH-AUPDC-ZNGLT-MEJY", null }) {
                KeyStruct result = Key(key);
                Assert.False(result.ok);
                // A refused key gives -1 days and DateTime.MinValue, whatever made it fail.
                Assert.Equal(-1, result.remainingDays);
                Assert.Equal(DateTime.MinValue, result.expiryDate);
            }
        }

        [Fact]
        public void AnExpiredOrOverlongTrialIsNotActivated() {
            byte[] trial = App.TrialRecord();
            try {
                // A trial that ended two days ago fails, and so does one ending 100 days ahead.
                // Any expiry further off than sharewareDays is refused.
                ClassKey.writeExpiryDate(DateTime.Now.AddDays(-2), ClassKey.sharewareDays.Days);
                Assert.False(ClassKey.checkActivated());
                ClassKey.writeExpiryDate(DateTime.Now.AddDays(100), ClassKey.sharewareDays.Days);
                Assert.False(ClassKey.checkActivated());
            } finally {
                App.TrialRecord(trial);
                Assert.True(ClassKey.checkActivated());
            }
        }

        [Fact]
        public void LogfontBytesReadBackFromTheRegistry() {
            LOGFONT lf = new LOGFONT { lfHeight = -16, lfWeight = 700, lfItalic = 1, lfUnderline = 1, lfCharSet = 238, lfOutPrecision = 3, lfClipPrecision = 2, lfQuality = 5, lfPitchAndFamily = 34, lfFaceName = "DejaVu Serif" };
            byte[] bytes = ClassFontChange.logfontToByteArray(lf);
            Assert.Equal(92, bytes.Length);
            // Byte 23 is the charset byte, and the program writes 1 there even though lfCharSet
            // was 238. The bytes after the face name's UTF-16 characters are all zero.
            Assert.Equal(1, bytes[23]);
            Assert.All(bytes.Skip(28 + lf.lfFaceName.Length * 2), b => Assert.Equal(0, b));

            App.SetWindowMetrics("IconFont", bytes);
            // A 10-byte StatusFont is too short to read, and that row falls back to defaultFont.
            App.SetWindowMetrics("StatusFont", new byte[10]);
            try {
                // The list follows the rows' order: index 4 is IconFont and index 5 is StatusFont.
                List<LOGFONT> read = ClassFontChange.getWindowMetricsLogfonts(ClassFontChange.WindowMetricsLocal.Original);
                LOGFONT back = read[4];
                Assert.Equal(new object[] { -16, 700, (byte)1, (byte)1, (byte)1, (byte)3, (byte)2, (byte)5, (byte)34, "DejaVu Serif" },
                    new object[] { back.lfHeight, back.lfWeight, back.lfItalic, back.lfUnderline, back.lfCharSet, back.lfOutPrecision, back.lfClipPrecision, back.lfQuality, back.lfPitchAndFamily, back.lfFaceName });
                Assert.Equal(ClassFontChange.defaultFont.Name, read[5].lfFaceName);
            } finally {
                App.ImportDefaults();
            }
        }

        [Fact]
        public void FontFullNameShowsFaceSizeAndBold() {
            Assert.Equal("DejaVu Sans, 12pt, Bold", ClassFontChange.getFontFullName(new Font("DejaVu Sans", 12, FontStyle.Bold)));
            // Sizes are shown as whole points, so 7.4 gives 7pt, and a null font gives "Cannot be
            // displayed".
            Assert.Equal("DejaVu Sans, 7pt", ClassFontChange.getFontFullName(new Font("DejaVu Sans", 7.4f)));
            Assert.Equal("Cannot be displayed", ClassFontChange.getFontFullName(null));
        }

        [Fact]
        public void TranslationsFallBackToEnglish() {
            Dictionary<string, string> current = DictClass.langDict;
            try {
                // Text is split at the first "=" only, and keys and values are trimmed. A blank
                // value ("Icon") falls back to the key's English text, and a key not known to the
                // program ("unknownKey") is dropped.
                LangClass.buildlangDictOther(string.Join("\n", "Menu = Menü", "Icon =  ", "Bold = a = b", "  Reload   =   Neu laden  ", "unknownKey = Unbekannt"));
                DictClass.langDict = DictClass.langDictOther;
                Assert.Equal("Menü", LangClass.getTextFromDict("Menu"));
                Assert.Equal("Neu laden", LangClass.getTextFromDict("Reload"));
                Assert.Equal("Icon", LangClass.getTextFromDict("Icon"));
                Assert.Equal("a = b", LangClass.getTextFromDict("Bold"));
                Assert.Equal("Title bar", LangClass.getTextFromDict("Title bar"));
                Assert.False(DictClass.langDictOther.ContainsKey("unknownKey"));
                Assert.Equal("Text missing", LangClass.getTextFromDict("unknownKey"));
            } finally {
                DictClass.langDict = current;
            }
        }
    }
}
