/*
 * Calls the form's private checkData by reflection on a report built with a null id and true,
 * shown, and filled through its private fields with values that pass. Each test changes one field
 * and checks whether checkData passes or refuses. Control finds a private instance field by name.
 * Set writes the text and asserts it was kept, so a control that rejects the text fails the test
 * at once. CheckData starts a 50 ms timer, and each tick closes the first open form other than the
 * report, so a refusal cannot block the test.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Com.Obvivio.OutpatientEMR.Apply.Tests
{
    /// <summary>
    /// checkData on a report opened read-only (no data behind it) and filled with valid values;
    /// each test breaks one rule. A refused check shows a message box, which a timer closes.
    /// </summary>
    public class FrmBloodUntowardEffectTests : IDisposable
    {
        /// <summary>
        /// The cast to long? chooses the constructor overload that takes a record id.
        /// </summary>
        private readonly FrmBloodUntowardEffect form = new FrmBloodUntowardEffect((long?)null, true);

        public FrmBloodUntowardEffectTests()
        {
            // The form is shown before any field is set, so its Load event runs first.
            form.Show();
            string[,] values =
            {
                { "txtXb", "男" }, { "cbJwsxs", "无" }, { "cbAbo", "A" }, { "cbRh", "阳性" }, { "selICD900", "贫血" },
                { "cbYdsxcf", "全血" }, { "cbYdsxl", "200" }, { "cbYdsxdw", "ml" }, { "cbCysxl", "10" }, { "cbCysxdw", "ml" },
                { "cbYywg", "正常" }, { "cbXdh", "X1" }, { "cbXdabo", "A" }, { "cbXdrh", "阳性" }, { "txtBrfylczz", "发热" },
                { "txtLccqcs", "停止输血" }, { "txtBqhjqk", "缓解" }, { "txtYcxcj", "厂家" }, { "txtYcxph", "批号" }
            };
            for (int i = 0; i < values.GetLength(0); i++)
            {
                Set(values[i, 0], values[i, 1]);
            }
            foreach (string name in new[] { "dttFxsj", "dttKssysj", "dttKsfysj" })
            {
                SetTime(name, DateTime.Now);
            }
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private Control Control(string name)
        {
            // GetField returns null for an unknown name, which makes GetValue throw. The cast
            // fails if the field is not a Control.
            return (Control)typeof(FrmBloodUntowardEffect).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void Set(string name, string text)
        {
            Control(name).Text = text;
            Assert.Equal(text, Control(name).Text);
        }

        private void SetTime(string name, DateTime value)
        {
            // The Value property is found by reflection, so any control that has one can be set
            // this way.
            Control(name).GetType().GetProperty("Value").SetValue(Control(name), value, null);
        }

        private bool CheckData()
        {
            // A Windows Forms timer ticks through the UI message loop, which keeps running while a
            // modal dialog is open.
            Timer closer = new Timer { Interval = 50 };
            closer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != form)
                    {
                        // Only one form is closed per tick, and the method returns at once because
                        // closing a form changes the OpenForms collection being iterated.
                        open.Close();
                        return;
                    }
                }
            };
            closer.Start();
            try
            {
                // Invoke wraps any exception checkData throws in a TargetInvocationException.
                return (bool)typeof(FrmBloodUntowardEffect).GetMethod("checkData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            }
            finally
            {
                // Disposing the timer stops it whether checkData returned or threw.
                closer.Dispose();
            }
        }

        [Fact]
        public void CheckData_PassesAFilledReport()
        {
            Assert.True(CheckData());
        }

        [Theory]
        [InlineData("cbAbo")]
        [InlineData("selICD900")]
        [InlineData("txtYcxph")]
        public void CheckData_RefusesAnEmptyRequiredField(string name)
        {
            Set(name, "");

            Assert.False(CheckData());
        }

        [Fact]
        public void CheckData_AsksPregnancyHistoryOnlyOfWomen()
        {
            // With sex still "男" from the constructor, an empty cbRsys passes. The same empty
            // field fails once the sex is "女".
            Set("cbRsys", "");
            Assert.True(CheckData());

            Set("txtXb", "女");
            Assert.False(CheckData());
        }

        [Fact]
        public void CheckData_RefusesAnUnsetReactionTime()
        {
            // DateTime.MinValue counts as a time that was never set.
            SetTime("dttKsfysj", DateTime.MinValue);

            Assert.False(CheckData());
        }

        [Theory]
        [InlineData("txtYcxcj", 49, true)]
        [InlineData("txtYcxcj", 50, false)]
        [InlineData("txtYcxph", 499, true)]
        [InlineData("txtYcxph", 500, false)]
        [InlineData("txtRysy", 500, false)]
        public void CheckData_LimitsTextInBytesAfterTrimming(string name, int bytes, bool passes)
        {
            // One space is added on each side. With bytes 49 the text is 51 characters and passes
            // only if the spaces are trimmed before the ASCII letters are counted, one byte each.
            // At 50 txtYcxcj is refused, and txtYcxph is refused at 500.
            Set(name, " " + new string('a', bytes) + " ");

            Assert.Equal(passes, CheckData());
        }
    }
}
