/*
 * Moves focus to the FirstResponder element when the trigger fires on a page, and does nothing if
 * no element is set.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Apply.Base.Triggers
{
    [ExcludeFromCodeCoverage]
    public class PageFirstResponderTrigger : TriggerAction<Page>
    {
        public VisualElement FirstResponder { private get; set; }

        protected override void Invoke(Page page)
        {
            FirstResponder?.Focus();
        }
    }
}
