/*
 * Holds text tables keyed by identifier: two dictionaries that start empty and langDictOrig with
 * built-in English text. Its keys include language names, the ids passed to
 * LangClass.getTextFromDict elsewhere such as "Bold" and "Areyousure", the wintoolsNames entries
 * and the keyOthers registry names. Keys are case-sensitive strings, so a renamed id must match
 * the same change wherever it is looked up.
 */
using System.Collections.Generic;

namespace simplechanger {
    static class DictClass {
        public static Dictionary<string, string> langDict = new Dictionary<string, string>();
        public static Dictionary<string, string> langDictOther = new Dictionary<string, string>();
        /// <summary>
        /// Each language id maps to its display name; the section names and metric names map to the
        /// labels shown for them, so the six keyOthers names such as "IconSpacing" get readable
        /// captions.
        /// </summary>
        public static Dictionary<string, string> langDictOrig = new Dictionary<string, string>
        {
            {"English","English" },
            {"Hungarian","Hungarian"},
            {"BrazilianPortuguese","Brazilian Portuguese"},
            {"Korean","Korean"},
            {"Spanish","Spanish"},
            {"French","French" },
            {"Polish", "Polish" },
            {"SimplifiedChinese","Simplified Chinese" },
            {"German","German"},
            {"TraditionalChinese","Traditional Chinese" },
            {"Czech","Czech" },
            {"Russian","Russian" },
            {"Dutch","Dutch" },
            {"Italian","Italian" },
            {"Persian","Persian" },
            {"Turkish","Turkish"},
            {"Romanian","Romanian" },
            {"Japanese","Japanese" },
            {"CustomLanguage","Custom" },

            {"Areyousure", "Are you sure?" },
            {"Title bar", "Title bar" },
            {"Menu", "Menu" },
            {"Message box", "Message box" },
            {"Secondary title", "Secondary title" },
            {"Icon","Icon" },
            {"Status bar","Status bar" },
            {"All","All" },


            {"IncreaseFont","Increase font size" },
            {"DecreaseFont","Decrease font size" },
            {"BoldNormal","Bold / Normal" },
            {"Bold","Bold" },
            {"Reload","Reload" },

            {"UnsavedItems","There are unsaved items" },
            {"NoChange","No change" },
            {"ChangedItems","Changed items" },
            {"ApplySettings", "Apply the new settings. Attention! Your computer will restart!"},

            {"IconSpacing","Icon Horizontal Spacing" },
            {"IconVerticalSpacing","Icon Vertical Spacing" },
            {"MenuHeight","Menu Height" },
            {"CaptionHeight","Header Height" },
            {"ScrollHeight", "Scrollbar Height" },
            {"ScrollWidth", "Scrollbar Width" },

            {"Cancel","Cancel" },
            {"OK","OK" },
            {"CopyInfoClipboard","Copy info to clipboard?" },
            {"ErrorText","Error" },
            {"Paste","Paste" },
            {"Delete","Delete" },
            {"About","About" },
            {"Close", "Close" },
            {"Activate","Activate" },
            {"ActivatedText","Activated:" },
            {"Day", "Day(s)" },
            {"Trial", "Trial:" },
            {"GetKey", "Get Key" },
            {"NotActivated", "Not activated" },
            {"Developer", "Developer:" },
            {"Name","Name" },
            {"Language","Language" },
            {"Translators","Translators" },
            {"Activation","Activation"},
            {"Info","Info"},
            {"fontItemsMenu","Fonts"}
           

        };
    }
}
