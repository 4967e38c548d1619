/*
 * Fetches the current user through the API wrapper and maps the returned UserModel to a UserEntity
 * with AutoMapper, wrapped in a ServiceResponseEntity.
 */
using System.Threading.Tasks;
using AutoMapper;
using Apply.Core.Models;
using User = Apply.Core.Entities.UserEntity;
using Apply.Core.Entities;
using Apply.Core.Resources;
using Apply.Core.Enumerations;
using Apply.Base.ApiWrappers.Interfaces;
using Apply.Base.Services.Interfaces;
using Apply.Base.Helpers;

namespace Apply.Base.Services
{
	public class UserService : IUserService
	{
		private readonly ILoggingService _loggingService;
		private readonly IUserWrapper _userWrapper;
		private readonly IApplicationContextService _applicationContextService;
		private readonly IMapper _mapper;

		public UserService(
			ILoggingService loggingService,
			IUserWrapper userWrapper,
			IApplicationContextService applicationContextService,
			IMapper mapper)
		{
			_loggingService = loggingService;
			_userWrapper = userWrapper;
			_applicationContextService = applicationContextService;
			_mapper = mapper;
		}

		/// <summary>
		/// Status handling is left to ApiServiceHelper.Convert: blank content gives a null
		/// ResponseEntity and a failed call is logged, so callers must check ResponseEntity before
		/// use.
		/// </summary>
		public async Task<ServiceResponseEntity<User>> GetAsync()
			=> ApiServiceHelper.Convert<UserModel, User>(
				await _userWrapper.GetUserAsync(),
				_loggingService,
				user => _mapper.Map<User>(user));
	}
}
