namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// Opens the blend job a tapped job-assignment push notification names; it only has to exist
    /// (it subscribes when created).
    /// </summary>
    public interface IBlendJobNotificationHandlerService
    {
    }
}
