using Apply.Chat.Services.Interfaces;
using Prism.Ioc;
using Prism.Modularity;
using System.Diagnostics.CodeAnalysis;

namespace Apply.Chat
{
    [ExcludeFromCodeCoverage]
    public class ChatModule : IModule
    {
        public void OnInitialized(IContainerProvider containerProvider)
        {
            // Resolved only so the handler exists once the module starts; result discarded.
            _ = containerProvider.Resolve<IChatNotificationHandler>();
        }
    }
}
