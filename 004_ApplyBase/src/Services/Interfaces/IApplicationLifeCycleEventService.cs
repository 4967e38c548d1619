/*
 * Declares a StateChanged event beside InvokeStateChange, whose sender and ApplicationState
 * arguments match the event's handler signature.
 */
using Apply.Core.Enumerations;
using System;

namespace Apply.Base.Services.Interfaces
{
    public interface IApplicationLifeCycleEventService
    {
        event EventHandler<ApplicationState> StateChanged;

        void InvokeStateChange(object sender, ApplicationState applicationState);
    }
}
