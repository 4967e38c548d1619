/*
 * Shows native Android dialogs for shared code and turns each user choice into a Task result. Each
 * public method builds an AlertDialog on the current activity and wires its buttons, list clicks
 * and close events to a TaskCompletionSource. It then shows the dialog through the activity's
 * SafeRunOnUi helper and returns the task at once, so the caller awaits the user's answer. Two
 * nested adapters draw the confirm dialog's buttons and the menu dialog's single-choice rows.
 * Close paths use TrySetResult or TrySetCanceled so that a second completion attempt does not
 * throw.
 */
using System;
using Acr.UserDialogs;
using Apply.Base.DependencyServices;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Apply.Core.Entities;
using Apply.Core.Resources;
using Google.Android.Material.TextField;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Apply.Core.Enumerations;
using Color = Xamarin.Forms.Color;
using View = Android.Views.View;
using Button = Android.Widget.Button;
using ListView = Android.Widget.ListView;
using InputType = Apply.Core.Enumerations.InputType;

namespace Apply.Droid.DependencyServiceImplementations
{
    public class PlatformDialogServiceImplementation : IPlatformDialogService
    {
        /// <summary>
        /// Draws the confirm dialog's options as buttons. The one whose text equals the cancel
        /// option is colored red, and the rest use the accent color.
        /// </summary>
        private class ButtonArrayAdapter : ArrayAdapter<string>
        {
            private readonly string[] _objects;
            /// <summary>
            /// Index of the cancel option in the options array. The getter is private, so the value
            /// is only read inside GetView.
            /// </summary>
            public int CancelButtonText { private get; set; } = -1;

            public ButtonArrayAdapter(Context context, int resource, int textViewResourceId, string[] objects) : base(
                context, resource, textViewResourceId, objects)
            {
                _objects = objects;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var view = base.GetView(position, convertView, parent);

                // If the item layout yields something other than a Button, it is returned
                // unstyled.
                if (!(view is Button button))
                {
                    return view;
                }

                // Comparison is by text, so any option with the same text as the cancel option is
                // also drawn red. For example, options (Yes, Later, No) with cancel index 2 draw
                // No in red and Yes and Later in the accent color.
                button.SetTextColor(
                    button.Text != _objects?[CancelButtonText] ? Color.Accent.ToAndroid() : Android.Graphics.Color.Red);

                return button;
            }
        }

        /// <summary>
        /// Feeds the menu dialog's single-choice list, showing each item's ToString in the
        /// platform's single-choice row layout.
        /// </summary>
        private class PopupWindowListAdapter<T> : BaseAdapter<T>
        {
            private readonly List<T> _popMenuItems;
            /// <summary>
            /// Index of the preselected item, or -1 when none matched. Here it only affects the
            /// content description, since the checked row is set by the dialog's checkedItem
            /// argument.
            /// </summary>
            private readonly int _selectedItemIndex;

            public PopupWindowListAdapter(List<T> popMenuItems, int selectedItemIndex)
            {
                _popMenuItems = popMenuItems;
                _selectedItemIndex = selectedItemIndex;
            }

            public override long GetItemId(int position)
            {
                return position;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var originalView = convertView;
                // A recycled row is reused as is; only a missing one is inflated.
                if (convertView == null)
                {
                    originalView =
                        (CrossCurrentActivity.Current.Activity.GetSystemService(Context.LayoutInflaterService) as
                            LayoutInflater)?.Inflate(Android.Resource.Layout.SimpleListItemSingleChoice, null);
                }

                var view = originalView;
                var textView = view?.FindViewById<TextView>(Android.Resource.Id.Text1);

                if (textView == null)
                {
                    return view;
                }

                textView.Text = _popMenuItems?[position].ToString();
                // The content description records whether this row is the preselected one. For
                // example, it reads "CheckedTextView True" for that row and "CheckedTextView
                // False" for the others.
                textView.ContentDescription = $"CheckedTextView {position == _selectedItemIndex}";

                return view;
            }

            public override int Count => _popMenuItems?.Count ?? -1;

            public override T this[int position] => _popMenuItems == null ? default : _popMenuItems[position];
        }

        /// <summary>
        /// Shared gray used for the message text in the prompt dialogs.
        /// </summary>
        private static readonly Android.Graphics.Color MessageTextColor = Color.DimGray.ToAndroid();

        private static void SafeRunOnUi(Action action)
        {
            CrossCurrentActivity.Current.Activity.SafeRunOnUi(action);
        }

        public Task<PromptResultEntity> PromptAsync(string title, string cancelText, bool isCancellable, string message,
            string okText, string placeholder, InputType inputType)
        {
            // Completed by the OK or Cancel button or by the dialog's cancel event. If the layout
            // cannot be inflated, the task is returned without ever being completed.
            var tcs = new TaskCompletionSource<PromptResultEntity>();

            var inflater =
                CrossCurrentActivity.Current.Activity?.GetSystemService(Context.LayoutInflaterService) as
                    LayoutInflater;
            var view = inflater?.Inflate(Resource.Layout.custom_prompt_dialog, null);

            if (view == null)
            {
                return tcs.Task;
            }

            var txtEditText = view.FindViewById<TextInputEditText>(Resource.Id.txtEditText);
            if (txtEditText != null)
            {
                txtEditText.Hint = placeholder;
                txtEditText.InputType = GetInputType(inputType);

                var layoutParams = txtEditText.LayoutParameters;
                // Numeric inputs get a narrower field, 200 pixels wide.
                if (inputType == InputType.Decimal || inputType == InputType.Number)
                {
                    layoutParams.Width = 200;
                    txtEditText.LayoutParameters = layoutParams;
                }
            }

            {
                var txtMessage = view.FindViewById<TextView>(Resource.Id.txtMessage);
                if (txtMessage != null)
                {
                    txtMessage.Text = message;
                    txtMessage.SetTextColor(MessageTextColor);
                }
            }


            var alertDialog = new AlertDialog.Builder(CrossCurrentActivity.Current.Activity)
                              ?.SetTitle(title)
                              ?.SetCancelable(isCancellable)
                              ?.SetPositiveButton(okText, (sender, args) =>
                              {
                                  // OK reports the typed text in both Value and Text, with
                                  // IsSuccess true.
                                  tcs.SetResult(new PromptResultEntity
                                  {
                                      Value = txtEditText?.Text, Text = txtEditText?.Text, IsSuccess = true
                                  });
                                  (sender as AlertDialog)?.Dismiss();
                              })
                              ?.SetNegativeButton(cancelText, (sender, args) =>
                              {
                                  // Cancel still returns whatever was typed, but with IsSuccess
                                  // false.
                                  tcs.SetResult(new PromptResultEntity
                                  {
                                      Value = txtEditText?.Text, Text = txtEditText?.Text, IsSuccess = false
                                  });
                                  (sender as AlertDialog)?.Dismiss();
                              })
                              ?.SetView(view)
                              ?.Create();

            if (alertDialog == null)
            {
                return tcs.Task;
            }

            // A back press or a tap outside the dialog, when isCancellable allows it, ends the
            // prompt as unsuccessful. TrySetResult avoids throwing if the task was already
            // completed.
            alertDialog.CancelEvent += (sender, args) =>
            {
                tcs.TrySetResult(new PromptResultEntity
                {
                    Value = txtEditText?.Text, Text = txtEditText?.Text, IsSuccess = false
                });
            };

            SafeRunOnUi(() =>
            {
                alertDialog.Show();
                // Requests that the soft keyboard be shown with the dialog so the field can be
                // typed into at once.
                alertDialog.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
            });
            return tcs.Task;
        }

        public Task<LoginResultEntity> LoginPromptAsync(string title, string message, string loginPlaceholder,
            string passwordPlaceholder, string okText, string cancelText)
        {
            // Follows the same flow as PromptAsync, but with username and password fields. The
            // dialog stays cancelable because the builder's default is kept.
            var tcs = new TaskCompletionSource<LoginResultEntity>();

            var inflater = CrossCurrentActivity.Current.Activity.GetSystemService(Context.LayoutInflaterService) as
                               LayoutInflater;
            var view = inflater?.Inflate(Resource.Layout.custom_login_prompt_dialog, null);

            if (view == null)
            {
                return tcs.Task;
            }

            var txtUsername = view.FindViewById<TextInputEditText>(Resource.Id.txtUsername);
            if (txtUsername != null)
            {
                txtUsername.Hint = loginPlaceholder;
            }

            var txtPassword = view.FindViewById<TextInputEditText>(Resource.Id.txtPassword);
            if (txtPassword != null)
            {
                txtPassword.Hint = passwordPlaceholder;
            }

            {
                var txtMessage = view.FindViewById<TextView>(Resource.Id.txtMessage);
                if (txtMessage != null)
                {
                    txtMessage.Text = message;
                    txtMessage.SetTextColor(MessageTextColor);
                }
            }

            var alertDialog = new AlertDialog.Builder(CrossCurrentActivity.Current.Activity)
                              ?.SetTitle(title)
                              ?.SetPositiveButton(okText, (sender, args) =>
                              {
                                  // OK returns both fields as typed. Cancel and the cancel event
                                  // return an empty LoginResultEntity with no values set.
                                  tcs.SetResult(new LoginResultEntity
                                  {
                                      UserName = txtUsername?.Text, Password = txtPassword?.Text
                                  });
                                  (sender as AlertDialog)?.Dismiss();
                              })
                              ?.SetNegativeButton(cancelText, (sender, args) =>
                              {
                                  tcs.SetResult(new LoginResultEntity());
                                  (sender as AlertDialog)?.Dismiss();
                              })
                              ?.SetView(view)
                              ?.Create();

            if (alertDialog == null)
            {
                return tcs.Task;
            }

            alertDialog.CancelEvent += (sender, args) => tcs.TrySetResult(new LoginResultEntity());

            SafeRunOnUi(() =>
            {
                alertDialog.Show();
                alertDialog.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
            });
            return tcs.Task;
        }

        public Task<string> ConfirmAsync(string title, string message, string positiveButtonText,
            string neutralButtonText, string cancelButtonText)
        {
            // Resolves to the text of the option the user picked, so callers compare the result
            // against the texts they passed in.
            var tcs = new TaskCompletionSource<string>();
            var inflater = CrossCurrentActivity.Current.Activity.GetSystemService(Context.LayoutInflaterService) as
                               LayoutInflater;
            var view = inflater?.Inflate(Resource.Layout.custom_popup_dialog, null);

            if (view == null)
            {
                return tcs.Task;
            }

            var alertDialog = new AlertDialog.Builder(CrossCurrentActivity.Current.Activity)
                              ?.SetTitle(title)
                              ?.SetMessage(message)
                              ?.SetView(view)
                              ?.Create();

            // Options are always listed in this order: positive, neutral, cancel.
            var optionsArray = new[] { positiveButtonText, neutralButtonText, cancelButtonText };

            var listView = view.FindViewById<ListView>(Resource.Id.listView);
            if (listView == null)
            {
                return tcs.Task;
            }

            // The cancel option's position, which is 2 unless an earlier option has the same text,
            // tells the adapter which button to draw red.
            var buttonArrayAdapter =
                new ButtonArrayAdapter(CrossCurrentActivity.Current.Activity, Resource.Layout.popup_button,
                    Resource.Id.button, optionsArray) { CancelButtonText = optionsArray.IndexOf(cancelButtonText) };

            listView.Adapter = buttonArrayAdapter;
            listView.Divider = null;

            listView.ItemClick += (sender, args) =>
            {
                // Clicks outside the three options are ignored, and the dialog stays open.
                if (!(args?.Position >= 0) || optionsArray.Length <= args.Position)
                {
                    return;
                }

                // The dialog is dismissed before the result is set, and the clicked option's text
                // becomes the result.
                alertDialog?.Dismiss();
                tcs.TrySetResult(optionsArray[args.Position]);
            };

            if (alertDialog != null)
            {
                // Closing the dialog without a choice counts as choosing the cancel option.
                alertDialog.CancelEvent += (sender, args) => tcs.TrySetResult(cancelButtonText);
                SafeRunOnUi(() => { alertDialog.Show(); });
            }

            // Forces the list to redraw its rows after the adapter has been attached.
            buttonArrayAdapter.NotifyDataSetChanged();

            return tcs.Task;
        }

        public Task<T> DisplayMenuAsync<T>(List<T> popMenuItems, string title, T selectedItem = default,
            CancellationTokenSource cancellationTokenSource = null)
        {
            // Resolves to the tapped item, or to selectedItem when Cancel is pressed. It is
            // cancelled on other dismissals, on a cancellation request, on a null item or when the
            // item list is null.
            var tcs = new TaskCompletionSource<T>();

            if (popMenuItems != null)
            {
                // Each item is matched to selectedItem with Equals; with no match the index is -1
                // and no row starts checked.
                var currentIndex = popMenuItems.FindIndex(s => s.Equals(selectedItem));

                var alertDialog = new AlertDialog.Builder(CrossCurrentActivity.Current.Activity)
                                  ?.SetSingleChoiceItems(new PopupWindowListAdapter<T>(popMenuItems, currentIndex),
                                      currentIndex, (sender, args) =>
                                      {
                                          var item = popMenuItems[args?.Which ?? -1];
                                          // A null item in the list cancels the task instead of
                                          // returning null.
                                          if (item != null)
                                          {
                                              tcs.TrySetResult(item);
                                          }
                                          else
                                          {
                                              tcs.TrySetCanceled();
                                          }

                                          (sender as AlertDialog)?.Dismiss();
                                      })
                                  ?.SetTitle(title)
                                  ?.SetNegativeButton(ButtonTexts.Cancel, (sender, args) =>
                                  {
                                      // Cancel returns the item that was preselected, so the
                                      // caller keeps its current choice.
                                      tcs.TrySetResult(selectedItem);
                                      (sender as AlertDialog)?.Dismiss();
                                  })
                                  ?.Create();

                if (alertDialog != null)
                {
                    SafeRunOnUi(() => { alertDialog.Show(); });
                }

                if (alertDialog?.ListView != null)
                {
                    alertDialog.ListView.Id = Resource.Id.alertTitle;
                }

                if (cancellationTokenSource != null)
                {
                    // Polls the token every 10 seconds, and returning true keeps the timer
                    // running. A cancellation may therefore be noticed up to 10 seconds late,
                    // after which the dialog is closed and the task cancelled.
                    Device.StartTimer(TimeSpan.FromSeconds(10), () =>
                    {
                        if (!cancellationTokenSource.IsCancellationRequested)
                        {
                            return true;
                        }

                        alertDialog?.Dismiss();
                        tcs.TrySetCanceled();
                        return false;
                    });
                }

                // A dismissal after a choice or Cancel leaves the result already set, since
                // TrySetCanceled then does nothing; any other dismissal cancels the task.
                alertDialog.DismissEvent += (sender, args) => { tcs.TrySetCanceled(); };
            }
            else
            {
                // A null item list cancels straight away without showing a dialog.
                tcs.TrySetCanceled();
            }

            return tcs.Task;
        }

        /// <summary>
        /// Maps app input types to Android flags, and unknown values throw. Password and Email set
        /// the variation flag together with ClassText.
        /// </summary>
        private static Android.Text.InputTypes GetInputType(InputType inputType)
        {
            // Decimal adds the decimal flag to the number class so a decimal point can be typed,
            // while plain Number allows digits only.
            return inputType switch
            {
                InputType.Number => Android.Text.InputTypes.ClassNumber,
                InputType.String => Android.Text.InputTypes.ClassText,
                InputType.Password => Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword,
                InputType.Email => Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationEmailAddress,
                InputType.Decimal => Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal,
                _ => throw new ArgumentOutOfRangeException(nameof(inputType), inputType, null)
            };
        }
    }
}
