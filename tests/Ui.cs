using System;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>Drives the program's own forms from a test: signs a user in as Login does, calls a
    /// form's private handlers and members, and pumps messages while the background query binds.</summary>
    static class Ui
    {
        /// <summary>Signs in through Bus_Rule_UsersRule as Login does and keeps the row in BaseForm.UserInfo.</summary>
        public static DataRow SignIn(string user, string password, string shop)
        {
            string error = "";
            DataRow row = IPOS_Business.Bus_Rule_UsersRule.UesrLoginCheck(ref error, user, password, shop);
            Assert.Equal("", error);
            iPosReportPivotGrid.BaseForm.UserInfo = row;
            return row;
        }

        public static T Get<T>(object target, string name)
        {
            Type t = target.GetType();
            while (t != null)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(target);
                t = t.BaseType;
            }
            return (T)target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        /// <summary>Calls a private method, e.g. a button's Click handler: Call(form, "btnSel_Click", null, EventArgs.Empty).</summary>
        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Runs an action that shows a MessageBox, closes the box when it appears and
        /// returns its text (null when none was shown).</summary>
        public static string AnswerMessageBox(Action action)
        {
            string text = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        text = Get<string>(f, "msgbox_text");
                        timer.Stop();
                        f.Close();
                        return;
                    }
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return text;
        }

        /// <summary>Pumps the message loop until the condition holds (the report's background query
        /// binds through Invoke); fails after the timeout.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(sw.Elapsed.TotalSeconds < seconds, "timed out waiting for the form");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
