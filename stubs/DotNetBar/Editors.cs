// Stand-in for DevComponents DotNetBar Editors (not served here): the date input as a panel holding a
// WinForms DateTimePicker, written from the EMR forms' designer code.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.DotNetBar
{
    public class PopupItemControl : Control
    {
        public eRenderMode RenderMode { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }
}

namespace DevComponents.Editors
{
    public class VisualControlBase : PopupItemControl
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly InputButtonSettings buttonCustom = new InputButtonSettings();
        private readonly InputButtonSettings buttonCustom2 = new InputButtonSettings();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public InputButtonSettings ButtonCustom { get { return buttonCustom; } }
        public InputButtonSettings ButtonCustom2 { get { return buttonCustom2; } }
        public eInputFieldNavigation FieldNavigation { get; set; }
        public eHorizontalAlignment InputHorizontalAlignment { get; set; }
        public eTextAlignment WatermarkAlignment { get; set; }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public class CalendarBase : BaseItem
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
    }

    /// <summary>The drop-down calendar's settings, kept as plain data.</summary>
    public class MonthCalendarItem : CalendarBase
    {
        private readonly ElementStyle commandsBackgroundStyle = new ElementStyle();
        private readonly ElementStyle navigationBackgroundStyle = new ElementStyle();

        public ElementStyle CommandsBackgroundStyle { get { return commandsBackgroundStyle; } }
        public ElementStyle NavigationBackgroundStyle { get { return navigationBackgroundStyle; } }
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public DateTime DisplayMonth { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        public CalendarWeekRule WeekOfYearRule { get; set; }
    }

    /// <summary>A date input: a DateTimePicker filling the control.</summary>
    public class DateTimeInput : VisualControlBase, ISupportInitialize
    {
        private readonly DateTimePicker picker = new DateTimePicker();
        private readonly MonthCalendarItem monthCalendar = new MonthCalendarItem();
        private readonly InputButtonSettings buttonClear = new InputButtonSettings();
        private readonly InputButtonSettings buttonDropDown = new InputButtonSettings();
        private readonly InputButtonSettings buttonFreeText = new InputButtonSettings();
        private eDateTimePickerFormat format;
        private bool empty;

        public DateTimeInput()
        {
            picker.Dock = DockStyle.Fill;
            picker.Format = DateTimePickerFormat.Short;
            picker.ValueChanged += delegate(object sender, EventArgs e) { empty = false; OnValueChanged(e); };
            Controls.Add(picker);
        }

        public event EventHandler ValueChanged;

        public MonthCalendarItem MonthCalendar { get { return monthCalendar; } }
        /// <summary>
        /// The clear, drop-down and free-text button settings are only stored; no such buttons are
        /// shown here and no shortcuts are bound to them.
        /// </summary>
        public InputButtonSettings ButtonClear { get { return buttonClear; } }
        public InputButtonSettings ButtonDropDown { get { return buttonDropDown; } }
        public InputButtonSettings ButtonFreeText { get { return buttonFreeText; } }
        public bool AllowEmptyState { get; set; }

        /// <summary>A value before the picker's range (DateTime.MinValue) is the empty state.</summary>
        public DateTime Value
        {
            get { return empty ? DateTime.MinValue : picker.Value; }
            set
            {
                // The empty state is entered whatever AllowEmptyState holds, and the picker still
                // shows its last date, whereas DotNetBar's DateTimeInput shows an empty field.
                empty = value < DateTimePicker.MinimumDateTime;
                if (empty)
                {
                    OnValueChanged(EventArgs.Empty);
                }
                else
                {
                    picker.Value = value;
                }
            }
        }

        public string CustomFormat
        {
            get { return picker.CustomFormat; }
            set { picker.CustomFormat = value; }
        }

        public eDateTimePickerFormat Format
        {
            get { return format; }
            set
            {
                format = value;
                picker.Format = value == eDateTimePickerFormat.Custom ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            picker.Focus();
        }
    }
}
