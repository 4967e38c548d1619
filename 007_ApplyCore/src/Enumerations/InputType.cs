/*
 * Kinds of text entry: number, string, password, email, or decimal.
 */
namespace Apply.Core.Enumerations
{
    public enum InputType
    {
        Number,
        String,
        Password,
        Email,
        Decimal
    }
}
