/*
 * A card view that exposes a bindable navigation command, which its button click handler runs with
 * the card's own binding context as the argument, so the bound item reaches the command.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Apply.Base.CustomRenderer;
using Xamarin.Forms;

namespace Apply.Jobs.Views.PartialViews
{
    [ExcludeFromCodeCoverage] // View
    public class JobCardViewBase : CardView
    {
        /// <summary>
        /// No default value is given, so the command is null until bound.
        /// </summary>
        public static readonly BindableProperty NavigateToLocationCommandProperty = BindableProperty.Create(
                       propertyName: nameof(NavigateToLocationCommand),
                       returnType: typeof(ICommand),
                       declaringType: typeof(JobCardViewBase));

        /// <summary>
        /// Navigate to location command.
        /// </summary>
        public ICommand NavigateToLocationCommand
        {
            get => (ICommand)GetValue(NavigateToLocationCommandProperty);
            set => SetValue(NavigateToLocationCommandProperty, value);
        }

        protected void NavigationButton_OnClicked(object sender, EventArgs e)
        {
            // Does nothing when no command is bound, and runs without checking CanExecute.
            NavigateToLocationCommand?.Execute(BindingContext);
        }
    }
}
