/*
 * Starts the app and keeps its item lists and system-wide hotkeys in step with the current user's
 * registry. Main resets the log, loads settings and lists through LoadLists, and builds the main
 * form. It then registers Ctrl+Space under id 0, plus a hotkey for each list entry not marked "N"
 * through RegisterAllGlobalHotkeys, before running the message loop. Lists live in GlobalVar.list
 * as semicolon-joined strings indexed from 1, and are mirrored as List1 to List5 keys with
 * FUI1..FUIn subkeys. registryKeyApp is shared state: it starts on SOFTWARE and must be moved onto
 * the app key before any list is written.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text;

namespace WinUtility
{
    static class Program
    {
        /// <summary>
        /// Registry path under HKCU; the read loop builds "List&lt;n&gt;\FUI&lt;m&gt;" paths from
        /// it, so it must stay in step with GlobalVar.APP_NAME_NO_SPACE, the subkey LoadLists opens.
        /// </summary>
        private const string REG_KEY_APP = @"SOFTWARE\SmartAssistant";

        /// <summary>
        /// Opened writable so LoadLists can create the app subkey under it; LoadLists then
        /// reassigns it to that subkey, which every later list write is relative to.
        /// </summary>
        public static RegistryKey registryKeyApp = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);

        /// <summary>
        /// Only holds the stream that CreateLog or DeleteLog opened and closed; Log writes through
        /// its own StreamWriter.
        /// </summary>
        public static FileStream log;

        /// <summary>
        /// Relative path, so the log lands in the process's current working directory.
        /// </summary>
        public static string logFile = "SmartAssistant.log";

        public static Form m_mainForm = null;

		//Import the external function to integrate the register global hotkey function
        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

		//To define the button which contain shift, alt or ctrl value 
        private enum KeyModifier
        {
            /// <summary>
            /// These are the Win32 MOD_ values for RegisterHotKey and are combined by bitwise OR,
            /// e.g. Ctrl+Shift = 2 | 4 = 6.
            /// </summary>
            None = 0,
            Alt = 1,
            Control = 2,
            Shift = 4,
            WinKey = 8
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            // Supplies "0" so the int.Parse at the form construction has a value; a non-numeric
            // first argument still throws there.
            if (args.Length == 0)
            {
                Array.Resize<string>(ref args, 1);
                args[0] = "0";
            }

            // Empties or creates the log file, so each run's log starts fresh.
            CreateLog();

            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
            Console.WriteLine("File: " + myFileVersionInfo.FileDescription + '\n' 
            + "Version number: " + myFileVersionInfo.FileVersion); 

            Log("Smart Assistant version " + myFileVersionInfo.FileVersion + " is about to start...");

            GlobalVar.BuildColorArr();
            // Must run before RegisterAllGlobalHotkeys, which walks the GlobalVar.list this fills.
            LoadLists();

            Form mainForm = new frmMain(int.Parse(args[0]));
            m_mainForm = mainForm;
            int globalHotKeyID = 0;
			// Reading Handle forces the form's window to exist before Application.Run; WM_HOTKEY
			// messages go to that window. Id 0 is kept for this hotkey, and entry hotkeys take ids
			// from GlobalVar.hotkeyIds.
			bool result = RegisterHotKey(mainForm.Handle, globalHotKeyID, (int)KeyModifier.Control, (int)Keys.Space);
            
            if (result)
            {
                MessageBox.Show("Hotkey to activate the app is Ctrl + Spacebar", GlobalVar.APP_NAME);
                Log("Register global hotkey for the app OK");
            }
            else
            {
                MessageBox.Show("register Hotkey Ctrl + Spacebar not ok", GlobalVar.APP_NAME);
                Log("Register global hotkey for the app NOT OK");
            }

            RegisterAllGlobalHotkeys(mainForm);
            Log("Register ALL global hotkeyS OK");

            Application.Run(mainForm);
        }

        /// <summary>
        /// Main's start-up of the lists: the settings from the config, then the registry seeded from
        /// them on a first start or read back on a later one. registryKeyApp ends on the app key.
        /// </summary>
        public static void LoadLists()
        {
            // Runs on every start so sleepTime and mainMouseButton hold their configured values;
            // on a later start RetrieveListsFromRegistry then replaces the lists with the stored ones.
            GlobalVar.getSettings();
            Log("Before checking registry");
            // The read path assumes List1 to List5 all exist under this key; if only the app key
            // exists, RetrieveListsFromRegistry fails on a missing list.
            if(registryKeyApp.OpenSubKey(GlobalVar.APP_NAME_NO_SPACE, true) == null)
            {
                registryKeyApp = registryKeyApp.CreateSubKey(GlobalVar.APP_NAME_NO_SPACE);
                Log("Create application registry OK");
                CreateRegistryForLists(GlobalVar.list);
                Log("Create registry subkeys OK");
            }
            else
            {
                int numberOfFUIs = RetrieveListsFromRegistry();
                registryKeyApp = registryKeyApp.OpenSubKey(GlobalVar.APP_NAME_NO_SPACE, true);
                Log("Number of FUIs: " + numberOfFUIs);
            }
        }

        /// <summary>
        /// Rebuilds GlobalVar.list from List1 to List5. Each list array gets SubKeyCount + 1 slots
        /// with slot 0 unused, e.g. List2 with 3 FUI subkeys gives list[2] of length 4 filled at
        /// 1..3. The FUI subkeys must be named FUI1 to FUIn with no gaps, since j rebuilds each
        /// name; a missing list or FUI key makes OpenSubKey return null and the read throw.
        /// </summary>
        private static int RetrieveListsFromRegistry()  //; Returns: int: number of the FUIs
        {
            int numberOfFUIs = 0;
            int numberOfEmptyLists = 1;
            RegistryKey rk;
            RegistryKey FUI;
            for (int i = 1; i <= 5; i++)
            {
                rk = Registry.CurrentUser.OpenSubKey(REG_KEY_APP + @"\List" + i, true);
                Array.Resize<string[]>(ref GlobalVar.list, i + 1);
                GlobalVar.list[i] = new String[rk.SubKeyCount + 1];

                if(rk.SubKeyCount > 0)
                {
                    for (int j = 1; j <= rk.SubKeyCount; j++ )
                    {
                        FUI = Registry.CurrentUser.OpenSubKey(REG_KEY_APP + @"\List" + i + @"\FUI" + j, true);
                        Array.Resize<string>(ref GlobalVar.list[i], j + 1);
                        // Field order LocalHotkey;Description;Value;Action;GlobalHotkey must match
                        // the COL_INDEX constants used when splitting.
                        GlobalVar.list[i][j] = (FUI.GetValue("LocalHotkey").ToString() + ";" + FUI.GetValue("Description").ToString() + ";" + FUI.GetValue("Value").ToString() + ";" +
                                                            FUI.GetValue("Action").ToString() + ";" + FUI.GetValue("GlobalHotkey").ToString());
                        FUI.Close();
                        numberOfFUIs++;
                    }
                }
                else
                {
                    numberOfEmptyLists++;
                }
                rk.Close();
            }
            return numberOfFUIs;
        }

        /// <summary>
        /// Appends two fields to each entry: a status text and the hotkey id, or two empty fields
        /// when the entry's global hotkey is "N". Each entry needs at least MAX_FUI_ATTRIBUTE
        /// fields, or the Join with a count throws.
        /// </summary>
        public static void RegisterAllGlobalHotkeys(Form p_forForm)
        {
            for (int i = 1; i < GlobalVar.list.Length; i++)
            {
                for (int j = 1; j < GlobalVar.list[i].Length; j++)
                {
                    // A trailing "\r" would end up in the last field and break the "N" test and
                    // the key parse. Fields appended by an earlier run are cut, so that a run
                    // again after a Save appends the two fields below to the five stored ones.
                    GlobalVar.list[i][j] = string.Join(";", GlobalVar.list[i][j].Trim().Replace("\r", "").Split(';'), 0, GlobalVar.MAX_FUI_ATTRIBUTE);

                    String[] FUIarr = GlobalVar.list[i][j].Split(';');

                    if (FUIarr[GlobalVar.COL_INDEX_GLB_HOTKEYS] != "N")
                    {
                        // The id grows even when registration fails, so ids stay unique and
                        // UnregisterAllGlobalHotkey's range 1..hotkeyIds covers each one.
                        GlobalVar.hotkeyIds++;
                        bool result = RegisterGlobalHotkeyOfFUI(p_forForm, FUIarr[GlobalVar.COL_INDEX_GLB_HOTKEYS], GlobalVar.hotkeyIds);

                        GlobalVar.list[i][j] += ";" + (result ? "Register OK" : "Register not OK");
                        GlobalVar.list[i][j] += ";" + GlobalVar.hotkeyIds;
                    }
                    else
                    {
                        GlobalVar.list[i][j] += ";" + string.Empty;
                        GlobalVar.list[i][j] += ";" + string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Expects exactly three comma parts, the last being "modifier-key". Example:
        /// "Ctrl,Shift,Alt-F5" becomes Ctrl, Shift, Alt, F5; the mask is 2 | 4 | 1 = 7 and the key
        /// is Keys.F5. Unrecognised modifier names add 0. Two parts leave tmpArr[2] null, four or
        /// more overrun k, and Enum.Parse is case-sensitive and throws on an unknown key name.
        /// </summary>
        public static bool RegisterGlobalHotkeyOfFUI(Form p_forForm, string p_globalHotkeysStr, int p_hotkeyId)  //* Returns: bool: if register OK -> return: true - else: return - false *\\
        {
            bool result = false;

            // An empty hotkey string registers nothing and returns false.
            if (!p_globalHotkeysStr.Equals(string.Empty))
            {
                int[] k = { 0, 0, 0 };
                int key;
                int modifierKeys = 0;
                string[] tmpArr = p_globalHotkeysStr.Split(',');
                Array.Resize<string>(ref tmpArr, tmpArr.Length + 1);
                string[] lastKeyArr = tmpArr[2].Split('-');
                tmpArr[2] = lastKeyArr[0];
                tmpArr[3] = lastKeyArr[1];   //* Workaround for Windows Key Code *\\

                for (int counter = 0; counter < tmpArr.Length - 1; counter++)
                {
                    if (tmpArr[counter] == "Ctrl")
                    {
                        k[counter] = (int)KeyModifier.Control;
                    }
                    else if (tmpArr[counter] == "Alt")
                    {
                        k[counter] = (int)KeyModifier.Alt;
                    }
                    else if (tmpArr[counter] == "Shift")
                    {
                        k[counter] = (int)KeyModifier.Shift;
                    }
                    
                    if (counter == 0) 
                    { 
                        modifierKeys = k[counter];
                    }
                    else
                    {
                        modifierKeys = modifierKeys | k[counter];
                    }
                }

                key = (int)Enum.Parse(typeof(Keys), tmpArr[tmpArr.Length - 1]);
                result = RegisterHotKey(p_forForm.Handle, p_hotkeyId, modifierKeys, key);
            }

            return result;
        }

        /// <summary>
        /// Reads the id field that RegisterAllGlobalHotkeys appended; for an entry marked "N" that
        /// field is empty and Convert.ToInt32 throws FormatException.
        /// </summary>
        public static bool UnregisterGlobalHotkeyOfFUI(Form p_forForm, int p_listID, int p_FUIid)
        {
            String[] FUIarr = GlobalVar.list[p_listID][p_FUIid].Split(';');
            return UnregisterHotKey(p_forForm.Handle, Convert.ToInt32(FUIarr[GlobalVar.COL_INDEX_GLB_HOTKEY_ID]));
        }

        /// <summary>
        /// Returns only the last UnregisterHotKey result, and false when no ids were handed out. Id
        /// 0, the Ctrl+Space hotkey from Main, is left registered.
        /// </summary>
        public static bool UnregisterAllGlobalHotkey(Form p_forForm)
        {
            bool result = false;

            for (int counter = 1; counter <= GlobalVar.hotkeyIds; counter++)
            {
                result = UnregisterHotKey(p_forForm.Handle, counter);
            }
            return result;
        }
        
        /// <summary>
        /// Rewrites List1 to List5 from GlobalVar.list through CreateRegistryForList, so
        /// GlobalVar.list needs indices up to 5.
        /// </summary>
        public static void CreateRegistryForLists(string[][] p_Lists) //* Creates for every list in the combobox a subkey in the registry *\\
        {
            for (int counter = 1; counter <= 5; counter++ )
            {
                CreateRegistryForList(counter);
            }
        }

        public static void CreateRegistryForList(int p_ListId)
        {
            try
            {
                // Clears any old FUI subkeys so an entry removed from the list leaves no stale
                // FUIn key. On a first start the key is absent, DeleteSubKeyTree throws
                // ArgumentException, and that is only logged.
                registryKeyApp.DeleteSubKeyTree("List" + p_ListId);
            }
            catch (ArgumentException e)
            {
                Log(e.Message + " at: " + e.Source);
            }

            registryKeyApp.CreateSubKey("List" + p_ListId).Close();
            for (int j = 1; j < GlobalVar.list[p_ListId].Length; j++)
            {
                // Passing j as the FUI number keeps subkey names equal to array positions, which
                // RetrieveListsFromRegistry relies on when it reads FUI1..FUIn.
                SetFUIAttributes(GlobalVar.list[p_ListId][j], j, "List" + p_ListId);
            }
        }

        private static void SetFUIAttributes(string p_LocalHotkey, string p_Des, string p_Value, string p_Action, string p_GlbHotkey, string p_RegisterKey)
        {
            // Drops everything up to and including the first backslash, e.g.
            // "HKEY_CURRENT_USER\SOFTWARE\SmartAssistant\List1\FUI2" opens
            // "SOFTWARE\SmartAssistant\List1\FUI2" under HKCU; the key must already exist.
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(p_RegisterKey.Substring(p_RegisterKey.IndexOf("\\") + 1), true);
            regKey.SetValue("LocalHotkey", p_LocalHotkey);
            regKey.SetValue("Description", p_Des);
            regKey.SetValue("Value", p_Value);
            regKey.SetValue("Action", p_Action);
            regKey.SetValue("GlobalHotkey", p_GlbHotkey);
            regKey.Close();
        }
        
        /// <summary>
        /// Stores only the first five fields by COL_INDEX, so the status and id fields appended at
        /// registration never reach the registry. CreateSubKey opens an existing FUI key, so
        /// rewriting overwrites its values.
        /// </summary>
        private static void SetFUIAttributes(string p_FUI, int p_FUI_Id, string p_List)
        {
            String[] FUIarr = p_FUI.Split(';');

            RegistryKey regKeyList = registryKeyApp.OpenSubKey(p_List, true);
            
            if (regKeyList == null)
            {
                //* Create a list subkey *\\
                regKeyList = registryKeyApp.CreateSubKey(p_List);
            }

            //* Create a FUI subkey for every FUI from the specific list *\\
            RegistryKey regKeyFUI = regKeyList.CreateSubKey("FUI" + p_FUI_Id);
            regKeyFUI.SetValue("LocalHotkey", FUIarr[GlobalVar.COL_INDEX_LOCAL_HOTKEY]);
            regKeyFUI.SetValue("Description", FUIarr[GlobalVar.COL_INDEX_DES]);
            regKeyFUI.SetValue("Value", FUIarr[GlobalVar.COL_INDEX_VALUE]);
            regKeyFUI.SetValue("Action", FUIarr[GlobalVar.COL_INDEX_ACTION]);
            regKeyFUI.SetValue("GlobalHotkey", FUIarr[GlobalVar.COL_INDEX_GLB_HOTKEYS]);
            regKeyList.Close();
            regKeyFUI.Close();
        }

        public static void Log(String logMessage)
        {
            if (logFile != null)
            {
                // Reopens the file in append mode for every message; ASCII encoding turns any
                // non-ASCII character into '?'.
                StreamWriter w = new StreamWriter(logFile, true, Encoding.ASCII);
                w.Write("{0} {1}", DateTime.Now.ToShortTimeString(), DateTime.Now.ToShortDateString());
                w.WriteLine(" " + logMessage);
                w.Close();
            }
        }

        public static void CreateLog()
        {
            // FileMode.Create truncates an existing log or makes a new one.
            log = new FileStream(logFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            log.Close();
        }

        public static void DeleteLog()
        {
            // FileMode.Truncate throws FileNotFoundException when the log does not exist yet,
            // unlike CreateLog.
            log = new FileStream(logFile, FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
            log.Close();
        }
    }
}
