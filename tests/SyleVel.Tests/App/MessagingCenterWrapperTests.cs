using System;
using System.Collections.Generic;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using Xunit;

namespace SyleVel.Tests
{
    // MAUI 10 made MessagingCenter internal; the view models' wrapper keeps its rules: a message
    // reaches subscribers of the same name, sender type and argument type, from the named source
    // only, until they unsubscribe.
    public class MessagingCenterWrapperTests
    {
        private class Sender { }

        [Fact]
        public void MessagesReachOnlyMatchingSubscribersUntilUnsubscribed()
        {
            var wrapper = new MessagingCenterWrapper();
            var source = new Sender();
            var subscriber = new object();
            var received = new List<string>();
            wrapper.Subscribe<Sender, string>(subscriber, "Picked", (s, a) => received.Add(a), source);

            wrapper.Send(source, "Picked", "one");
            wrapper.Send(new Sender(), "Picked", "other source");
            wrapper.Send(source, "Other", "other name");
            wrapper.Send(source, "Picked", 2);
            wrapper.UnSubscribe<Sender, string>(subscriber, "Picked");
            wrapper.Send(source, "Picked", "after");

            Assert.Equal(new[] { "one" }, received);
            GC.KeepAlive(subscriber);
        }
    }
}
