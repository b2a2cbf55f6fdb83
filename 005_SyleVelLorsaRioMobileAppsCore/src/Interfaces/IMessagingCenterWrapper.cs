/*
 * Wraps a publish-subscribe hub. It carries plain string messages, and typed messages keyed by
 * sender type and message text, with or without an argument payload.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IMessagingCenterWrapper
	{
		void SendString(string message);
		void SubscribeString<TSender>(TSender sender, Action<string> callback) where TSender : class;
		void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class;
		void Send<TSender>(TSender sender, string message) where TSender : class;
		/// <summary>
		/// UnSubscribe exists only for this sender-and-argument form, taking the same type
		/// parameters, message text and optional source.
		/// </summary>
		void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> Callback, TSender source = null) where TSender : class;
		void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback) where TSender : class;
		void UnSubscribe<TSender, TArgs>(object subscriber, string message, TSender source = null) where TSender : class;
	}
}
