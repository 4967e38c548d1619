/*
 * Disposable real-time connection with connect and disconnect, plus per-topic subscriptions whose
 * handlers receive string messages.
 */
using System;
using System.Threading.Tasks;

namespace Apply.Base.Services.Interfaces
{
    public interface IRealTimeCommunicationService : IDisposable
    {
        Task<bool> ConnectAsync();
        Task DisconnectAsync();
        Task SubscribeAsync(string topic, Action<string> action);
        /// <summary>
        /// Unsubscribing takes both topic and action, so callers keep the delegate they subscribed.
        /// </summary>
        Task UnsubscribeAsync(string topic, Action<string> action);
    }
}
