/*
 * Native enums for the preference-center values that the wrapper classes read from native code and
 * cast into these types; each is ulong-backed and numbered from zero in declaration order.
 */
using Foundation;
using ObjCRuntime;
using System.Diagnostics.CodeAnalysis;

#nullable enable

namespace ElnoNix {
	[Native]
	public enum UAPreferenceCenterConfigConditionType : ulong {
		UAPreferenceCenterConfigConditionTypeNotificationOptIn
	}

	[Native]
	public enum UANotificationOptInConditionStatus : ulong {
		In,
		Out
	}

	[Native]
	public enum UAPreferenceCenterConfigItemType : ulong {
		ChannelSubscription,
		ContactSubscription,
		ContactSubscriptionGroup,
		Alert
	}

	[Native]
	public enum UAPreferenceCenterConfigSectionType : ulong {
		Common,
		LabeledSectionBreak
	}
}
