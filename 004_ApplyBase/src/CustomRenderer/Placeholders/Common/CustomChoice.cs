namespace Apply.Base.CustomRenderer.Placeholders.Common
{
    /// <summary>
    /// Named by the Android table view renderer; no caller uses a member of it.
    /// </summary>
    public class CustomChoice
    {
    }
}
