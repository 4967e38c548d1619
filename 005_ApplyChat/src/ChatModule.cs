/*
 * Registers the chat feature with a Prism container, as two navigation pages paired with their
 * view models plus wrappers, factories and services as singletons. Prism calls RegisterTypes
 * before OnInitialized, so every registration exists when the notification handler is resolved.
 */
using Apply.Chat.ApiWrappers;
using Apply.Chat.ApiWrappers.Interfaces;
using Apply.Chat.Factories;
using Apply.Chat.Factories.Interfaces;
using Apply.Chat.Services;
using Apply.Chat.Services.Interfaces;
using Apply.Chat.ViewModels;
using Apply.Chat.Views;
using Prism.Ioc;
using Prism.Modularity;
using System.Diagnostics.CodeAnalysis;

namespace Apply.Chat
{
    [ExcludeFromCodeCoverage]
    public class ChatModule : IModule
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Navigating by this key string creates the view and binds it to its view model, so
            // callers must use exactly this text.
            containerRegistry.RegisterForNavigation<MessageSenderSelectionView, MessageSenderSelectionViewModel>("MessageSenderSelectionView");
            containerRegistry.RegisterForNavigation<MessageThreadView, MessageThreadViewModel>("MessageThreadView");

            // Each singleton gives one instance per container, shared by every class that asks for
            // the interface.
            containerRegistry.RegisterSingleton<IChatMessageWrapper, ChatMessageWrapper>();
            containerRegistry.RegisterSingleton<IChatThreadWrapper, ChatThreadWrapper>();
            containerRegistry.RegisterSingleton<IDispatchWrapper, DispatchWrapper>();
            containerRegistry.RegisterSingleton<IS3FileStorageWrapper, S3FileStorageWrapper>();
            containerRegistry.RegisterSingleton<IWebRequestFactory, WebRequestFactory>();
            containerRegistry.RegisterSingleton<IGuidGeneratorFactory, GuidGeneratorFactory>();
            containerRegistry.RegisterSingleton<IAttachmentService, AttachmentService>();
            containerRegistry.RegisterSingleton<IChatMessageService, ChatMessageService>();
            containerRegistry.RegisterSingleton<IChatThreadService, ChatThreadService>();
            containerRegistry.RegisterSingleton<IDispatchService, DispatchService>();
            containerRegistry.RegisterSingleton<IChatNotificationHandler, ChatNotificationHandler>();
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
            // Resolving and discarding the result builds the notification handler at module start
            // rather than on first injection; the container keeps the singleton alive.
            _ = containerProvider.Resolve<IChatNotificationHandler>();
        }
    }
}
