/*
 * Checks the in-memory state store on its own, then the container that hands out the session and
 * local stores. The container is built through its Factory from two singletons, and the test
 * checks which store each slot returns.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using Xunit;

namespace SyleVel.Tests.SharedClient
{
    public class StateManagementTests
    {
        /// <summary>
        /// Gives the local store a type of its own, so that the container's two slots can be told
        /// apart and both registered as singletons.
        /// </summary>
        class LocalStateManager : InMemoryStateManager
        {
            public LocalStateManager() : base(NullLogger<InMemoryStateManager>.Instance) { }
        }

        [Fact]
        public async Task InMemoryStateKeepsReplacesAndForgetsValues()
        {
            var state = new InMemoryStateManager(NullLogger<InMemoryStateManager>.Instance);

            await state.SetAsync(StateKey.UserToken, "first");
            await state.SetAsync(StateKey.UserToken, "second");
            Assert.Equal("second", await state.GetAsync<string>(StateKey.UserToken));

            // A value set under an empty key is not kept.
            await state.SetAsync("", "lost");
            Assert.False(await state.HasKeyAsync(""));
            // Reading a missing key returns the type's default, here zero, instead of throwing.
            Assert.Equal(0, await state.GetAsync<int>("missing"));

            await state.DeleteAsync(StateKey.UserToken);
            Assert.False(await state.HasKeyAsync(StateKey.UserToken));

            await state.SetAsync(StateKey.RememberMe, true);
            // Clearing removes every key, including ones set just before.
            await state.ClearAsync();
            Assert.False(await state.HasKeyAsync(StateKey.RememberMe));
        }

        [Fact]
        public async Task ContainerHandsOutOneSessionAndOneLocalStore()
        {
            var provider = new ServiceCollection()
                .AddSingleton(_ => new InMemoryStateManager(NullLogger<InMemoryStateManager>.Instance))
                .AddSingleton<LocalStateManager>()
                .AddSingleton(StateManagerContainer.Factory<InMemoryStateManager, LocalStateManager>)
                .BuildServiceProvider();
            var container = provider.GetRequiredService<StateManagerContainer>();

            await container.Session.SetAsync(StateKey.User, "session user");
            Assert.IsType<LocalStateManager>(container.Local);
            // The session and local stores are separate instances, so a value set in one is not
            // visible in the other.
            Assert.False(await container.Local.HasKeyAsync(StateKey.User));
            // The Session property and the indexer with StateType.Session give back the same
            // instance.
            Assert.Same(container.Session, provider.GetRequiredService<StateManagerContainer>()[StateType.Session]);
        }
    }
}
