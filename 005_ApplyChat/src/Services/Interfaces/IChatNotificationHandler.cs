namespace Apply.Chat.Services.Interfaces
{
    /// <summary>
    /// Marker for the chat push notification handler, resolved once when the chat module starts.
    /// </summary>
    public interface IChatNotificationHandler
    {
    }
}
