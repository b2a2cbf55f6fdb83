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
        // Every registered recipient receives every string. There is no per-topic filtering.
        WeakReferenceMessenger.Default.Send(new GenericStringMessage(message));
    }

    public void SubscribeString<TSender>(TSender sender, Action<string> callback) where TSender : class
    {
        // Registering the same recipient a second time is ignored, so the first callback stays in
        // effect.
        if (!WeakReferenceMessenger.Default.IsRegistered<GenericStringMessage>(sender))
        {
            WeakReferenceMessenger.Default.Register<GenericStringMessage>(sender, (r, m) =>
            {
                // Callbacks are queued to the main thread, so they run after Send returns, not
                // during it.
                MainThread.BeginInvokeOnMainThread(() => callback.Invoke(m.Value));
            });
        }
    }



    [Obsolete("Use SendString() instead.")]
    public void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
    {
        MessagingCenter.Send<TSender, TArgs>(sender, message, args);
    }

    [Obsolete("Use SendString() instead.")]
    public void Send<TSender>(TSender sender, string message) where TSender : class
    {
        MessagingCenter.Send<TSender>(sender, message);
    }

    [Obsolete("Use SubscribeString() instead.")]
    public void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> Callback, TSender? source = null) where TSender : class
    {
        MessagingCenter.Subscribe<TSender, TArgs>(subscriber, message, Callback, source);
    }

    [Obsolete("Use SubscribeString() instead.")]
    public void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback) where TSender : class
    {
        MessagingCenter.Subscribe<TSender>(subscriber, message, callback);
    }

    /// <summary>
    /// The TArgs overload drops source and unsubscribes for any sender of that type.
    /// </summary>
    [Obsolete("Weak references used by the newer methods will not need to UnSubscribe")]
    public void UnSubscribe<TSender, TArgs>(object subscriber, string message, TSender? source = null) where TSender : class
    {
        MessagingCenter.Unsubscribe<TSender, TArgs>(subscriber, message);
    }
}

public class GenericStringMessage : CommunityToolkit.Mvvm.Messaging.Messages.ValueChangedMessage<string>
{
    public GenericStringMessage(string value) : base(value)
    {
    }
}
