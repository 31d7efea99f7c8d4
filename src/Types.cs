/*
 * Declares the program's shared data types: a struct of key fields, enums naming font categories,
 * languages and about-page sections, and structs grouping a preview panel's controls and font data
 * or a translator's details. They carry no logic.
 */
using System;
using System.Drawing.Text;

namespace simplechanger 
{
    public struct KeyStruct
    {
        public int keyGeneration;
        public int remainingDays;
        public int softwareNumber;
        public string keyString;
        public DateTime expiryDate;
        public bool ok;
        public int keyMaxDays;
    }

    /// <summary>
    /// OthersEnum and FontTypeEnum each list six members in the same order, so their numeric values
    /// line up member for member.
    /// </summary>
    public enum OthersEnum
    {
        CaptionFont,
        MenuFont,
        MessageFont,
        SmCaptionFont,
        IconFont,
        StatusFont
    }

    public enum FontTypeEnum
    {
        TitleBar,
        Menu,
        MessageBox,
        PaletteTitle,
        Icon,
        Tooltip
    }

    /// <summary>
    /// Members before Custom number consecutively from 0, so English is 0, which matches the
    /// currentLanguage setting's default. Custom is fixed at 1000, so languages added above it
    /// don't change its value.
    /// </summary>
    public enum LanguagesEnum
    {
        English, 
        Hungarian,
        BrazilianPortuguese,
        Korean,
        Spanish,
        French,
        Polish,
        Romanian,
        SimplifiedChinese,
        German,
        TraditionalChinese,
        Czech,
        Russian,
        Dutch,
        Italian,
        Persian,
	    Turkish,
        Japanese,
        Custom=1000
    }

    public enum AboutEnum
    {
        About,
        Translators,
        Activation
    }

    /// <summary>
    /// Copying this struct copies its references, so the copies share the same PictureBox, Label,
    /// LinkLabel and Font objects.
    /// </summary>
    public struct PanelStruct
    {
        public System.Windows.Forms.PictureBox PictureBox;
        public System.Windows.Forms.Label Label;
        public System.Windows.Forms.LinkLabel LinkLabel;
        public LOGFONT Logfont;
        public System.Drawing.Font Font;
        public string originalFontNames;
    }

    public struct TranslatorStruct
    {
        public string Name;
        public string Info;
        public string Url;
        public string Language;
        public System.Drawing.Image Flag;
    }
}
