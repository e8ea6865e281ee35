using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinUtility.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, short of its Ctrl+Space message box and message
    /// loop, and reaches the forms' private parts where no public path leads.
    /// </summary>
    static class TestProgram
    {
        public static frmMain Start(bool p_firstStart, int p_listIndex = 0)
        {
            if (Program.m_mainForm != null)
            {
                Program.UnregisterAllGlobalHotkey(Program.m_mainForm);
                Program.m_mainForm.Dispose();
            }
            if (p_firstStart)
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\SmartAssistant", false);
            }
            GlobalVar.hotkeyIds = 0;
            Program.registryKeyApp = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
            GlobalVar.BuildColorArr();
            Program.LoadLists();
            frmMain mainForm = new frmMain(p_listIndex);
            Program.m_mainForm = mainForm;
            Program.RegisterAllGlobalHotkeys(mainForm);
            return mainForm;
        }

        public static RegistryKey Key(string p_path)
        {
            return Registry.CurrentUser.OpenSubKey(@"SOFTWARE\SmartAssistant\" + p_path);
        }

        public static T Field<T>(object p_owner, string p_name)
        {
            return (T)p_owner.GetType().GetField(p_name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_owner);
        }

        public static void Call(object p_owner, string p_name, params object[] p_args)
        {
            p_owner.GetType().GetMethod(p_name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p_owner, p_args);
        }

        /// <summary>
        /// Runs p_action while a timer hands every modal form that opens to p_answer, so no test
        /// waits on a box. Returns the forms it answered.
        /// </summary>
        public static Form[] AnswerDialogs(Action<Form> p_answer, Action p_action)
        {
            var answered = new System.Collections.Generic.List<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !answered.Contains(f)).ToList())
                {
                    answered.Add(form);
                    p_answer(form);
                }
            };
            timer.Start();
            try
            {
                p_action();
            }
            finally
            {
                timer.Dispose();
            }
            return answered.ToArray();
        }
    }
}
