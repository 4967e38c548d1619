/*
 * Prism module base that puts the authentication and message wrappers and services into the
 * container as singletons. Subclasses override RegisterTypes and call this base first to add their
 * own registrations.
 */
using Apply.Authentication.ApiWrappers;
using Apply.Authentication.ApiWrappers.Interfaces;
using Apply.Authentication.Services;
using Apply.Authentication.Services.Interfaces;
using Prism.Ioc;
using Prism.Modularity;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Apply.Authentication
{
	[ExcludeFromCodeCoverage]
	public abstract class AuthenticationBaseModule : IModule
	{
		public virtual void OnInitialized(IContainerProvider containerProvider)
		{}

		public virtual void RegisterTypes(IContainerRegistry containerRegistry)
		{
			// Singleton registration means each of these four interfaces resolves to one shared
			// instance for the container's lifetime.
			containerRegistry.RegisterSingleton<IAuthenticationWrapper, AuthenticationWrapper>();
			containerRegistry.RegisterSingleton<IMessageWrapper, MessageWrapper>();
			containerRegistry.RegisterSingleton<IAuthenticationService, AuthenticationService>();
			containerRegistry.RegisterSingleton<IMessageService, MessageService>();
		}

		/// <summary>
		/// Protected, so only a subclass can construct it.
		/// </summary>
		protected AuthenticationBaseModule()
		{}
	}
}
