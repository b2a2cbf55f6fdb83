/*
 * Maps each StateType to its state manager. Factory resolves the session and local managers from
 * the service provider, which throws if either is unregistered. Local and Session read the
 * matching entry and throw if it is absent.
 */
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;

namespace SyleVel.LorsaRio.Shared.Client.Core.StateManagement
{
    public class StateManagerContainer : Dictionary<StateType, IStateManager>
    {
        public static StateManagerContainer Factory<TSession, TLocal>(IServiceProvider serviceProvider) where TSession: IStateManager where TLocal: IStateManager
        {
            return new StateManagerContainer
            {
                { StateType.Session, serviceProvider.GetRequiredService<TSession>()},
                { StateType.Local,  serviceProvider.GetRequiredService<TLocal>()},
            };
        }

        public IStateManager Local => this[StateType.Local];
        public IStateManager Session => this[StateType.Session];
    }
}
