using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Com.Obvivio.PubSystem.Common.Util;

namespace Com.Obvivio.OutpatientEMR.Apply.Tests
{
    /// <summary>
    /// The session of the example shell (its shell.ini, on the seed database), private members of the
    /// forms by name, and modal dialogs answered while an action runs.
    /// </summary>
    internal static class Emr
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static Emr()
        {
            EmrShell.Shell.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shell.ini"));
            // The forms find FrxReport/ and Templet/ under StartupPath + secondPath: here that is the
            // test runner's folder, so secondPath leads from there to this one.
            Uri startup = new Uri(Application.StartupPath + "/");
            SystemUtil.secondPath = "/" + Uri.UnescapeDataString(startup.MakeRelativeUri(new Uri(AppDomain.CurrentDomain.BaseDirectory)).ToString()).TrimEnd('/');
        }

        /// <summary>Creates and shows the form or control as the example does.</summary>
        public static Form Open(string name)
        {
            Form form = EmrShell.Shell.Show(name);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Disposes the form and lets its finalizers run now: libgdiplus frees fonts unsafely on the
        /// finalizer thread while the next form is being drawn.
        /// </summary>
        public static void Close(Form form)
        {
            form.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public static T Get<T>(object target, string field)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, All | BindingFlags.DeclaredOnly);
                if (f != null)
                {
                    return (T)f.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public static void Set(object target, string control, string text)
        {
            Get<Control>(target, control).Text = text;
        }

        /// <summary>Calls a method by name; an event handler gets (null, EventArgs.Empty).</summary>
        public static void Call(object target, string method)
        {
            MethodInfo m = target.GetType().GetMethod(method, All);
            try
            {
                m.Invoke(target, m.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>
        /// Runs act; each modal dialog it opens is handed to answer (by default closed with OK) and its
        /// texts (caption, message, text boxes) are returned in order.
        /// </summary>
        public static List<string> Modal(Action act, Action<Form> answer = null)
        {
            List<string> seen = new List<string>();
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !before.Contains(f));
                if (dialog != null)
                {
                    before.Add(dialog);
                    seen.Add(Texts(dialog));
                    (answer ?? (f => f.DialogResult = DialogResult.OK))(dialog);
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        private static string Texts(Control control)
        {
            FieldInfo message = control.GetType().GetField("msgbox_text", All);
            string text = control.Text + (message != null ? " " + message.GetValue(control) : "");
            foreach (Control child in control.Controls)
            {
                text += " " + (child is TextBoxBase ? child.Text : Texts(child));
            }
            return text.Trim();
        }
    }
}
