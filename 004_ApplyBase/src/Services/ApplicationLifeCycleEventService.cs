/*
 * Relays application state changes: InvokeStateChange passes the sender and state to all
 * StateChanged handlers and does nothing when none are attached.
 */
using Apply.Base.Services.Interfaces;
using Apply.Core.Enumerations;
using System;

namespace Apply.Base.Services
{
    public class ApplicationLifeCycleEventService : IApplicationLifeCycleEventService
    {
        public event EventHandler<ApplicationState> StateChanged;

        public void InvokeStateChange(object sender, ApplicationState applicationState)
        {
            StateChanged?.Invoke(sender, applicationState);
        }
    }
}
