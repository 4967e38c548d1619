/*
 * Editor subclass that adds no members and only provides a distinct type.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    [ExcludeFromCodeCoverage]
    public class BorderlessEditor : Editor
    {
        
    }
}
