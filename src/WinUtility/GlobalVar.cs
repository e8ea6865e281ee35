/*
 * Holds process-wide settings and constants as static members: getSettings reads the exe's
 * appSettings and fills list, sleepTime, connString and the mouse button flags, and BuildColorArr
 * fills listBackgroundColor. Other code reads these statics directly, so both methods need to run
 * first; until then the arrays are null and the numbers are 0.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;

namespace WinUtility
{
    class GlobalVar
    {
        public const int MAX_FUI_ATTRIBUTE = 5;

        // for global clipboard inside datagridview 
        public const int COL_INDEX_LOCAL_HOTKEY = 0;
        public const int COL_INDEX_DES = 1;
        public const int COL_INDEX_VALUE = 2;
        public const int COL_INDEX_ACTION = 3;

        /// <summary>
        /// Indexes 4 to 6 continue after the local columns, for the global hotkey columns of the
        /// same grid.
        /// </summary>
        public const int COL_INDEX_GLB_HOTKEYS = 4;
        public const int COL_INDEX_GLB_RESULT = 5;
        public const int COL_INDEX_GLB_HOTKEY_ID = 6;


        public const string FUI_ACTION_COPY = "Copy to clipboard";
        public const string FUI_ACTION_OPEN_FILE = "Open file";
        public const string FUI_ACTION_OPEN_FOLDER = "Open folder";
        public const string FUI_ACTION_OPEN_LIST = "Open list";
        public const string FUI_ACTION_PASTE_TO_WIN = "Paste to the recent win";

        /// <summary>
        /// to_clipboard through macro take the values 0 to 4, while new_list is set to 9
        /// explicitly.
        /// </summary>
        public enum FUI_action
        {
            to_clipboard,
            to_recent_win,
            open,
            enter_stroke,
            macro,
            new_list = 9
        }

        // freeVersion target value 15
        public const int numOfTimesUsedAllowed = 15;

        /// <summary>
        /// These are Win32 mouse_event flag values, and getSettings copies one down/up pair into
        /// mainMouseButtonDown and mainMouseButtonUp.
        /// </summary>
        private const int MOUSEEVENTF_LEFTDOWN = 0x02;
        private const int MOUSEEVENTF_LEFTUP = 0x04;
        private const int MOUSEEVENTF_RIGHTDOWN = 0x08;
        private const int MOUSEEVENTF_RIGHTUP = 0x10;

        public const string APP_NAME = "Smart Assistant";
        public const string APP_NAME_NO_SPACE = "SmartAssistant";

       /// <summary>
       /// Slots 1 to 5 hold the lines of the appSettings keys list1 to list5, and getSettings does
       /// not fill slot 0.
       /// </summary>
       public static String[][] list = new String[6][];

        public static int sleepTime,
                        mainMouseButtonDown,
                        mainMouseButtonUp;
        public static string connString,
                                serverName;
        public static string[] connStringArr;

        public static FUI_action FUI_actions;

        public struct joinedTable
        {
            public string table1,
                            table2,
                            Key1,
                            Key2,
                            active,
                            relationshipNote;
            /// <summary>
            /// Arguments alternate table and key (t1, k1, t2, k2), which differs from the field
            /// declaration order.
            /// </summary>
            public joinedTable(string t1, string k1, string t2, string k2, string a, string note)
            {
                table1 = t1;
                table2 = t2;
                Key1 = k1;
                Key2 = k2;
                active = a;
                relationshipNote = note;
            }
        }

        public static Color[] listBackgroundColor = null;

        public static int numOfTimesUsed;

        public static bool freeVersion = true,
                            frmMainRefreshed = false;

        public static int hotkeyIds;

        /// <summary>
        /// Walks every appSettings key and acts only on the names in the switch. Other keys are
        /// ignored, and fields whose key is absent keep their previous values.
        /// </summary>
        public static void getSettings()
        {
            NameValueCollection section = ConfigurationManager.AppSettings;
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            for (int i = 0; i < section.Count; i++)
            {
                string k = section.GetKey(i);
                switch (k)
                {
                    case "list1":
                        // Each list value is split on newline and its last element dropped. For
                        // text ending in a newline that is the empty trailing piece, so "a\nb\n"
                        // gives {"a","b",""} and then {"a","b"}, and an empty value gives an empty
                        // array.
                        list[1] = section[i].Split('\n');
                        System.Array.Resize(ref list[1], list[1].Length - 1);
                        break;
                    case "list2":
                        list[2] = section[i].Split('\n');
                        System.Array.Resize(ref list[2], list[2].Length - 1);
                        break;
                    case "list3":
                        list[3] = section[i].Split('\n');
                        System.Array.Resize(ref list[3], list[3].Length - 1);
                        break;
                    case "list4":
                        list[4] = section[i].Split('\n');
                        System.Array.Resize(ref list[4], list[4].Length - 1);
                        break;
                    case "list5":
                        list[5] = section[i].Split('\n');
                        System.Array.Resize(ref list[5], list[5].Length - 1);
                        break;
                    case "sleepTime":
                        // Convert.ToInt16 throws on text that is not a whole number or that lies
                        // outside -32768 to 32767.
                        sleepTime = System.Convert.ToInt16(section[i]);
                        break;
                    case "connString":
                        connString = section[i];
                        break;
                    case "mainMouseButton":
                        // Matching is case-insensitive, so "right" or "Right" selects the right
                        // button, and any other value selects the left.
                        if (section[i].ToUpper().Equals("RIGHT"))
                        {
                            mainMouseButtonDown = MOUSEEVENTF_RIGHTDOWN;
                            mainMouseButtonUp = MOUSEEVENTF_RIGHTUP;
                        }
                        else
                        {
                            mainMouseButtonDown = MOUSEEVENTF_LEFTDOWN;
                            mainMouseButtonUp = MOUSEEVENTF_LEFTUP;
                        }
                        break;
                }
            }
        }

        public static void BuildColorArr()
        {
            // When the field is null, Resize creates a five-element array; on later calls it
            // leaves the existing array in place and the same colors are reassigned.
            System.Array.Resize(ref listBackgroundColor, 5);

            listBackgroundColor[0] = Color.LightBlue;
            listBackgroundColor[1] = Color.Violet;
            listBackgroundColor[2] = Color.PaleGreen;
            listBackgroundColor[3] = Color.LightPink;
            listBackgroundColor[4] = Color.LightSkyBlue;
        }

        /// <summary>
        /// Translates short operator codes into comparison symbols, and any code not listed,
        /// including null, falls through to "=". For example, "gt=" gives "&gt;=" and "eq" gives
        /// "=".
        /// </summary>
        private static string ConvertOper(string oper)
        {
            switch (oper)
            {
                case "gt":
                    return ">";
                case "lt":
                    return "<";
                case "gt=":
                    return ">=";
                case "lt=":
                    return "<=";
                case "ltgt":
                    return "<>";
                default:
                    return "=";
            }
        }
    }
}
