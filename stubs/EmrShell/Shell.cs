// Stand-in for the EMR shell (the host program that docks the request forms; not served here): it sets the
// framework's session from shell.ini and shows the form or resident control named on the command line.
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using com.obvivio.his.model.emr.ext;
using Com.Obvivio.OutpatientEMR.Apply;
using Com.Obvivio.PubSystem.Common.Util;

namespace EmrShell
{
    public static class Shell
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shell.ini"));
            Form form = Show(args.Length > 0 ? args[0] : "FrmBloodApply");
            // ApplicationForm is a dialog of the EMR: shown modally, its 保存并退出 closes it.
            if (form is ApplicationForm) form.ShowDialog(); else Application.Run(form);
        }

        /// <summary>
        /// Lines "name=value": a SystemUtil field by its name, "field.Property" a property of the object
        /// in that field, any other name a system parameter.
        /// </summary>
        public static void Load(string path)
        {
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq < 0)
                {
                    continue;
                }
                string[] names = line.Substring(0, eq).Trim().Split('.');
                string value = line.Substring(eq + 1).Trim();
                FieldInfo field = typeof(SystemUtil).GetField(names[0]);
                if (field == null)
                {
                    SystemUtil.SystemParameters[names[0]] = value;
                }
                else if (names.Length == 1)
                {
                    field.SetValue(null, value);
                }
                else
                {
                    object target = field.GetValue(null) ?? Activator.CreateInstance(field.FieldType);
                    field.SetValue(null, target);
                    PropertyInfo property = field.FieldType.GetProperty(names[1]);
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(target, Convert.ChangeType(value, type), null);
                }
            }
            SystemUtil.frmDiagnoses_Category = new FrmDiagnosesCategory();
        }

        /// <summary>
        /// The named form, or the named control inside a plain window, as the shell docks it. The document editors
        /// hold a document only as the forms that create them bind it: they are shown in ApplicationForm, which makes
        /// the one YS_SQDKJ names.
        /// </summary>
        public static Form Show(string name)
        {
            if (name == "CtrlNsOfficeEditorApply" || name == "CtrlStartReportApply")
            {
                SystemUtil.SystemParameters["YS_SQDKJ"] = name == "CtrlStartReportApply" ? "1" : "0";
                name = "ApplicationForm";
            }
            object shown = Create(typeof(FrmBloodApply).Assembly.GetType("Com.Obvivio.OutpatientEMR.Apply." + name, true));
            Form form = shown as Form;
            if (form != null)
            {
                return form;
            }
            form = new Form();
            form.Text = name;
            form.Size = new System.Drawing.Size(1200, 800);
            Control control = (Control)shown;
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            Com.Obvivio.PubSystem.ResidentControl.ResidentControl resident = shown as Com.Obvivio.PubSystem.ResidentControl.ResidentControl;
            if (resident != null)
            {
                resident.CloseForm = form.Close;
            }
            CtrlEleAapplForm requests = shown as CtrlEleAapplForm;
            if (requests != null)
            {
                // The shell's own toolbar for the visit's written requests: add from a template, save, delete.
                MenuStrip menu = new MenuStrip();
                ToolStripMenuItem add = new ToolStripMenuItem("新增");
                foreach (ApplyFormExtDto template in new YS_SQDGS0Handler().GetAllList())
                {
                    ApplyFormExtDto chosen = template;
                    add.DropDownItems.Add(template.Sqdmc0, null, delegate { requests.AddApply(null, chosen, null); });
                }
                menu.Items.Add(add);
                menu.Items.Add("保存", null, delegate { requests.Save(); });
                menu.Items.Add("删除", null, delegate { requests.Delete(); });
                form.Controls.Add(menu);
                requests.Bind();
            }
            return form;
        }

        /// <summary>
        /// Calls the constructor the shell can fill most fully: the current patient, no-op refresh
        /// callbacks, the visit's ghid00, the first request template.
        /// </summary>
        public static object Create(Type type)
        {
            ConstructorInfo best = null;
            object[] bestArgs = null;
            foreach (ConstructorInfo ctor in type.GetConstructors())
            {
                ParameterInfo[] parameters = ctor.GetParameters();
                object[] args = new object[parameters.Length];
                bool filled = bestArgs == null || parameters.Length > bestArgs.Length;
                for (int i = 0; filled && i < parameters.Length; i++)
                {
                    Type t = parameters[i].ParameterType;
                    if (t == typeof(Vw_ys_brxxb0ExtDTO))
                    {
                        args[i] = SystemUtil.patient;
                    }
                    else if (t == typeof(RefreshHandler))
                    {
                        args[i] = new RefreshHandler(delegate { });
                    }
                    else if (t == typeof(long?) && parameters[i].Name == "ghid00")
                    {
                        args[i] = SystemUtil.dqghxx00.Ghid00;
                    }
                    else if (t == typeof(ApplyFormExtDto))
                    {
                        args[i] = new YS_SQDGS0Handler().GetAllList()[0];
                    }
                    else
                    {
                        filled = false;
                    }
                }
                if (filled)
                {
                    best = ctor;
                    bestArgs = args;
                }
            }
            return best.Invoke(bestArgs);
        }
    }
}
