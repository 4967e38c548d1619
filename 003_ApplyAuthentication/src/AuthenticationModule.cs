/*
 * Concrete Prism module that adds three navigable sign-in views and the permission, authorization,
 * database-version and preference singletons to the registrations from AuthenticationBaseModule.
 * The base RegisterTypes runs first, so the shared authentication and message services are
 * registered too. OnInitialized is inherited and does nothing.
 */
using Apply.Authentication;
using Apply.Authentication.ApiWrappers;
using Apply.Authentication.ApiWrappers.Interfaces;
using Apply.Authentication.Services;
using Apply.Authentication.Services.Interfaces;
using Apply.Authentication.ViewModels;
using Apply.Authentication.Views;
using Prism.Ioc;
using System.Diagnostics.CodeAnalysis;

namespace Apply.Authentication
{
	[ExcludeFromCodeCoverage]
	public class AuthenticationModule : AuthenticationBaseModule
	{
		/// <summary>
		/// Concrete module Prism can instantiate; it adds the sign-in views and the services LoginViewModel takes.
		/// </summary>
		public AuthenticationModule()
		{}

		public override void RegisterTypes(IContainerRegistry containerRegistry)
		{
			// Skipping this call would leave the authentication and message wrappers and services
			// unregistered in this module.
			base.RegisterTypes(containerRegistry);

			// The string is the navigation key. A navigation request must use exactly this name to
			// reach the view and its view model.
			containerRegistry.RegisterForNavigation<LoginView, LoginViewModel>("LoginView");
			containerRegistry.RegisterForNavigation<SecretDoorView, SecretDoorViewModel>("SecretDoorView");
			containerRegistry.RegisterForNavigation<ApplicatorVehicleView, ApplicatorVehicleViewModel>("ApplicatorVehicleView");

			// Each wrapper and service below is created once and shared for the container's
			// lifetime.
			containerRegistry.RegisterSingleton<IPrefMiscWrapper, PrefMiscWrapper>();
			containerRegistry.RegisterSingleton<ISkyApplicatorPermissionWrapper, SkyApplicatorPermissionWrapper>();
			containerRegistry.RegisterSingleton<IUserPermissionWrapper, UserPermissionWrapper>();
			containerRegistry.RegisterSingleton<IApplicatorPermissionService, ApplicatorPermissionService>();
			containerRegistry.RegisterSingleton<IAuthorizationService, AuthorizationService>();
			containerRegistry.RegisterSingleton<IDatabaseVersionService, DatabaseVersionService>();
			containerRegistry.RegisterSingleton<IPrefMiscService, PrefMiscService>();
		}
	}
}
