/*
 * Extends DrameniaDatePickerRenderer so a NullableDatePicker can hold no date. Tapping the control
 * opens a dialog with OK, Cancel and Clear buttons. OK writes the chosen date to the Forms element
 * and Clear sets it to null. Changes to the date or placeholder then redraw the text, showing the
 * placeholder when empty and the formatted date otherwise.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Java.Util;
using Apply.Base;
using Apply.Base.CustomRenderer;
using Apply.Core.Resources;
using AndroidView = Android.Views.View;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using NullableDatePicker = Apply.Base.CustomRenderer.NullableDatePicker;
using ARelativeLayout = Android.Widget.RelativeLayout;
using DatePicker = Xamarin.Forms.DatePicker;

namespace Apply.Droid.CustomRenderers
{
    public class NullableDatePickerRenderer : DrameniaDatePickerRenderer
    {
        private bool _disposed;

        public NullableDatePickerRenderer(Context context) : base(context)
        {
        }
        
        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);

            // Only a first attachment wires the click handler. A renderer moved from an old
            // element gets none, and pickers that are not NullableDatePicker keep the base
            // behaviour.
            if (e?.NewElement == null || e.OldElement != null)
                return;
            if (Control == null)
                return;

            if (!(e.NewElement is NullableDatePicker datePicker))
                return;

            Control.Click += ControlOnClick;
            UpdateText(datePicker);
        }

        private void ControlOnClick(object sender, EventArgs e)
        {
            ShowDatePickerDialog();
        }

        private void ShowDatePickerDialog()
        {
            if (!(Element is NullableDatePicker datePicker))
                return;

            // An empty picker opens the dialog on today's date.
            var selectedDate = datePicker.NullableDate ?? DateTime.Today;

            // The dialog's months are zero-based, so March goes in as 2.
            var dialog = CreateDatePickerDialog(selectedDate.Year, selectedDate.Month - 1, selectedDate.Day);
            dialog.SetButton(ButtonTexts.Ok, OnOkButtonClicked);
            // Cancel gets an empty handler, so the dialog just closes and leaves the value alone.
            dialog.SetButton2(ButtonTexts.Cancel, delegate { });
            dialog.SetButton3(ButtonTexts.Clear, OnClearButtonClicked);
            dialog.Show();
        }

        private void OnOkButtonClicked(object sender, DialogClickEventArgs e)
        {
            if (!(Element is NullableDatePicker datePicker) || Control is null)
                return;
            if (!(sender is DatePickerDialog dateDialog)) 
                return;
            
            // Setting NullableDate raises a property change, which OnElementPropertyChanged turns
            // into a text refresh.
            datePicker.NullableDate = dateDialog.DatePicker.DateTime;
        }

        private void OnClearButtonClicked(object sender, DialogClickEventArgs e)
        {
            if (!(Element is NullableDatePicker datePicker) || Control is null)
                return;
            
            datePicker.NullableDate = null;
        }
        
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (!(Element is NullableDatePicker datePicker) || Control == null)
                return;
            
            if (e.PropertyName == NullableDatePicker.NullableDateProperty.PropertyName ||
                e.PropertyName == NullableDatePicker.PlaceholderProperty.PropertyName)
            {
                UpdateText(datePicker);
            }
        }

        private void UpdateText(NullableDatePicker datePicker)
        {
            if (datePicker.NullableDate == null)
                Control.Text = datePicker.Placeholder;
            else
                Control.Text = datePicker.NullableDate.Value.ToString(datePicker.Format);
        }
        
        protected override void Dispose(bool disposing)
        {
            // The _disposed flag makes repeated disposal do nothing, and a call with disposing
            // false skips the base entirely.
            if (!disposing || _disposed)
                return;
            
            if (Control != null)
                Control.Click -= ControlOnClick;
            
            _disposed = true;

            base.Dispose(true);
        }
    }
}
