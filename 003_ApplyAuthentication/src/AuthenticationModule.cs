using Apply.Authentication;
using System.Diagnostics.CodeAnalysis;

namespace Apply.Authentication
{
	[ExcludeFromCodeCoverage]
	public class AuthenticationModule : AuthenticationBaseModule
	{
		/// <summary>
		/// Concrete module Prism can instantiate; it adds nothing to the base registrations.
		/// </summary>
		public AuthenticationModule()
		{}
	}
}
