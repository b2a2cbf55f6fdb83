/*
 * Wraps one string as a CommunityToolkit value-changed message for messengers.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace SyleVel.LorsaRio.MobileApps.Core;

public class GoPaperlessMessage(string value) : ValueChangedMessage<string>(value)
{
}
