/*
 * Fetches IoT credentials through the credential wrapper and turns the raw reply into a service
 * response. A 200 status has its body parsed from JSON into an IoTCredentialModel, which
 * AutoMapper converts to an IoTCredentialEntity marked Success. Any other status is logged and
 * returned as Error with the same message and no entity.
 */
using AutoMapper;
using Apply.Base.ApiWrappers.Interfaces;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enums;
using Apply.Core.Models;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace Apply.Base.Services
{
    public class CredentialService : ICredentialService
    {
        private readonly ILoggingService _loggingService;
        private readonly ICredentialWrapper _credentialWrapper;
        private readonly IMapper _mapper;

        public CredentialService(ILoggingService loggingService, ICredentialWrapper credentialWrapper, IMapper mapper)
        {
            _loggingService = loggingService;
            _credentialWrapper = credentialWrapper;
            _mapper = mapper;
        }

        public async Task<ServiceResponseEntity<IoTCredentialEntity>> GetIoTKeysAsync()
        {
            var response = await _credentialWrapper.GetIoTKeysAsync();
            switch (response.StatusCode)
            {
                case 200:
                    // The body is turned into a string before parsing, so its ToString result must
                    // be the JSON text.
                    var credentialResponse = JsonConvert.DeserializeObject<IoTCredentialModel>(response.Body.ToString());
                    return new ServiceResponseEntity<IoTCredentialEntity>
                    {
                        ResponseEntity = _mapper.Map<IoTCredentialEntity>(credentialResponse),
                        ResponseCode = ServiceResponseCode.Success
                    };
                // Every non-200 code lands here, including other success codes such as 204. The
                // status and body are embedded in the message, for example "(500) ...".
                default:
                    _loggingService.Log($"An invalid response status returned from MQTT credentials service: ({response.StatusCode}) {response.Body.ToString()}");
                    return new ServiceResponseEntity<IoTCredentialEntity>
                    {
                        ResponseCode = ServiceResponseCode.Error,
                        ResponseMessage = $"An invalid response status returned from MQTT credentials service: ({response.StatusCode}) {response.Body.ToString()}"
                    };
            }
        }
    }
}
