/*
 * Carries messages between parts of the app in two ways. String messages go through the toolkit's
 * weak-reference messenger, and each callback is queued onto the main thread. The obsolete typed
 * methods share one static list of weakly held subscribers, matched by a text key. Sends on that
 * list run matching callbacks at once on the sender's thread. Neither path replays messages sent
 * before a subscription.
 */
using System;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

public class MessagingCenterWrapper : IMessagingCenterWrapper
{
    public void SendString(string message)
    {
        WeakReferenceMessenger.Default.Send(new GenericStringMessage(message));
    }

    public void SubscribeString<TSender>(TSender sender, Action<string> callback) where TSender : class
    {
        // A recipient registers only once, so a second call for the same sender keeps the first
        // callback.
        if (!WeakReferenceMessenger.Default.IsRegistered<GenericStringMessage>(sender))
        {
            WeakReferenceMessenger.Default.Register<GenericStringMessage>(sender, (r, m) =>
            {
                // The callback is queued, so SendString returns before it runs.
                MainThread.BeginInvokeOnMainThread(() => callback.Invoke(m.Value));
            });
        }
    }



    [Obsolete("Use SendString() instead.")]
    public void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
    {
        SendCore(sender, Key<TSender>(message, typeof(TArgs)), args);
    }

    [Obsolete("Use SendString() instead.")]
    public void Send<TSender>(TSender sender, string message) where TSender : class
    {
        SendCore(sender, Key<TSender>(message, null), null);
    }

    [Obsolete("Use SubscribeString() instead.")]
    public void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> Callback, TSender? source = null) where TSender : class
    {
        // A null source accepts every sender; otherwise only that exact instance, compared by
        // reference, triggers the callback.
        Add(subscriber, Key<TSender>(message, typeof(TArgs)), (s, a) => { if (source == null || s == source) Callback((TSender)s, (TArgs)a); });
    }

    [Obsolete("Use SubscribeString() instead.")]
    public void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback) where TSender : class
    {
        Add(subscriber, Key<TSender>(message, null), (s, a) => callback((TSender)s));
    }

    [Obsolete("Weak references used by the newer methods will not need to UnSubscribe")]
    public void UnSubscribe<TSender, TArgs>(object subscriber, string message, TSender? source = null) where TSender : class
    {
        var key = Key<TSender>(message, typeof(TArgs));
        // Removes every entry for this subscriber and key, whatever source it was given.
        lock (Subscriptions)
            Subscriptions.RemoveAll(x => x.Key == key && x.Subscriber.Target == subscriber);
    }

    // MAUI 10 made MessagingCenter internal; this table does its job: a callback runs for a message
    // sent under the same name, sender type and argument type while its subscriber is alive.
    private static readonly List<(WeakReference Subscriber, string Key, Action<object, object> Callback)> Subscriptions = new();

    /// <summary>
    /// The key uses the declared generic sender type, so a send and a subscribe match only if both
    /// name the same type. For example, Key&lt;string&gt;("Saved", typeof(int)) gives
    /// "Saved|System.String|System.Int32", and a null argument type gives "Saved|System.String|".
    /// </summary>
    private static string Key<TSender>(string message, Type argsType) => $"{message}|{typeof(TSender).FullName}|{argsType?.FullName}";

    private static void Add(object subscriber, string key, Action<object, object> callback)
    {
        lock (Subscriptions)
            Subscriptions.Add((new WeakReference(subscriber), key, callback));
    }

    private static void SendCore(object sender, string key, object args)
    {
        List<(WeakReference Subscriber, string Key, Action<object, object> Callback)> targets;
        lock (Subscriptions)
        {
            // Dead subscribers are pruned only here, during a send.
            Subscriptions.RemoveAll(x => !x.Subscriber.IsAlive);
            // The snapshot lets callbacks run outside the lock, so they can subscribe or
            // unsubscribe without changing the list being walked.
            targets = Subscriptions.Where(x => x.Key == key).ToList();
        }
        // Callbacks run in order of registration. An exception stops the remaining ones and
        // reaches the sender.
        foreach (var target in targets)
            target.Callback(sender, args);
    }
}

/// <summary>
/// All string subscribers get every string sent, because recipients register by this message type
/// alone.
/// </summary>
public class GenericStringMessage : CommunityToolkit.Mvvm.Messaging.Messages.ValueChangedMessage<string>
{
    public GenericStringMessage(string value) : base(value)
    {
    }
}
