using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using ElnoNix.Actions;
using UserNotifications;

namespace ElnoNix
{
    // @interface UARuntimeConfig : NSObject
    [BaseType(typeof(NSObject))]
    interface UARuntimeConfig
    {
        // +(NSString * _Nonnull const)configUpdatedEvent;
        [Static]
        [Export("configUpdatedEvent")]
        string ConfigUpdatedEvent { get; }

        // @property(nonatomic, assign) BOOL inProduction;
        [Export("inProduction")]
        bool InProduction { get; }

        // @property(nonatomic, copy) NSString * _Nullable appKey;
        [NullAllowed]
        [Export("appKey")]
        string AppKey { get; }

        // @property(nonatomic, copy) NSString * _Nullable appSecret;
        [NullAllowed]
        [Export("appSecret")]
        string AppSecret { get; }

        // @property(nonatomic, copy) NSArray * _Nonnull URLAllowList;
        [Export("URLAllowList", ArgumentSemantic.Copy)]
        string[] URLAllowList { get; }

        // @property(nonatomic, copy) NSArray * _Nonnull URLAllowListScopeOpenURL;
        [Export("URLAllowListScopeOpenURL", ArgumentSemantic.Copy)]
        string[] URLAllowListScopeOpenURL { get; }

        // @property(nonatomic, copy) NSArray * _Nonnull URLAllowListScopeJavaScriptInterface;
        [Export("URLAllowListScopeJavaScriptInterface", ArgumentSemantic.Copy)]
        string[] URLAllowListScopeJavaScriptInterface { get; }

        // @property(nonatomic, assign) BOOL suppressAllowListError;
        [Export("suppressAllowListError")]
        bool SuppressAllowListError { get; }

        // @property(nonatomic, copy) NSString * _Nullable deviceAPIURL __attribute__((deprecated("Value deprecated.")));
        [NullAllowed]
        [Export("deviceAPIURL")]
        string DeviceAPIURL { get; }

        // @property(nonatomic, copy) NSString * _Nullable analyticsURL;
        [NullAllowed]
        [Export("analyticsURL")]
        string AnalyticsURL { get; }

        // @property(nonatomic, copy) NSString * _Nonnull remoteDataAPIURL;
        [Export("remoteDataAPIURL")]
        string RemoteDataAPIURL { get; }

        // @property(nonatomic, copy) NSString * _Nullable itunesID;
        [NullAllowed]
        [Export("itunesID")]
        string ItunesID { get; }

        // @property(assign, nonatomic) UAFeatures enabledFeatures;
        [Export("enabledFeatures", ArgumentSemantic.Assign)]
        UAFeatures EnabledFeatures { get; }

        // @property(assign) UALogLevel logLevel;
        [Export("logLevel", ArgumentSemantic.Assign)]
        UALogLevel LogLevel { get; }

        // @property(assign, nonatomic) BOOL requestAuthorizationToUseNotifications;
        [Export("requestAuthorizationToUseNotifications", ArgumentSemantic.Assign)]
        bool RequestAuthorizationToUseNotifications { get; }

        // @property(assign, nonatomic) BOOL isAutomaticSetupEnabled;
        [Export("isAutomaticSetupEnabled", ArgumentSemantic.Assign)]
        bool IsAutomaticSetupEnabled { get; }

        // @property(assign, nonatomic) BOOL isExtendedBroadcastsEnabled;
        [Export("isExtendedBroadcastsEnabled", ArgumentSemantic.Assign)]
        bool IsExtendedBroadcastsEnabled { get; }

        // @property(assign, nonatomic) BOOL clearNamedUserOnAppRestore __attribute__((deprecated("Value deprecated.")));
        [Export("clearNamedUserOnAppRestore", ArgumentSemantic.Assign)]
        bool ClearNamedUserOnAppRestore { get; }

        // @property(assign, nonatomic) BOOL clearUserOnAppRestore;
        [Export("clearUserOnAppRestore", ArgumentSemantic.Assign)]
        bool ClearUserOnAppRestore { get; }

        // @property(assign, nonatomic) BOOL requireInitialRemoteConfigEnabled;
        [Export("requireInitialRemoteConfigEnabled", ArgumentSemantic.Assign)]
        bool RequireInitialRemoteConfigEnabled { get; }

        // @property(assign, nonatomic) BOOL autoPauseInAppAutomationOnLaunch;
        [Export("autoPauseInAppAutomationOnLaunch", ArgumentSemantic.Assign)]
        bool AutoPauseInAppAutomationOnLaunch { get; }

        // @property(assign, nonatomic) BOOL isChannelCreationDelayEnabled;
        [Export("isChannelCreationDelayEnabled", ArgumentSemantic.Assign)]
        bool IsChannelCreationDelayEnabled { get; }

        // @property(assign, nonatomic) BOOL isAnalyticsEnabled;
        [Export("isAnalyticsEnabled", ArgumentSemantic.Assign)]
        bool IsAnalyticsEnabled { get; }

        // @property(assign, nonatomic) BOOL isChannelCaptureEnabled;
        [Export("isChannelCaptureEnabled", ArgumentSemantic.Assign)]
        bool IsChannelCaptureEnabled { get; }

        // @property(nonatomic, copy) NSString * _Nullable messageCenterStyleConfig;
        [NullAllowed]
        [Export("messageCenterStyleConfig")]
        string MessageCenterStyleConfig { get; }

        // @property (nonatomic, copy) NSString * _Nullable chatURL;
        [NullAllowed]
        [Export("chatURL")]
        string ChatURL { get; }

        // @property (nonatomic, copy) NSString * _Nullable chatWebSocketURL;
        [NullAllowed]
        [Export("chatWebSocketURL")]
        string ChatWebSocketURL { get; }
    }

    // @interface UAScopedSubscriptionListEditor : NSObject
    [BaseType(typeof(NSObject))]
    interface UAScopedSubscriptionListEditor
    {
        // -(void)subscribe:(NSString * _Nonnull)subscriptionListID scope:(UAChannelScope)scope;
        [Export("subscribe:scope:")]
        void Subscribe(string subscriptionListID, UAChannelScope scope);

        // -(void)unsubscribe:(NSString * _Nonnull)subscriptionListID scope:(UAChannelScope)scope;
        [Export("unsubscribe:scope:")]
        void Unsubscribe(string subscriptionListID, UAChannelScope scope);

        // -(void)apply;
        [Export("apply")]
        void Apply();
    }

    // @interface UASMSRegistrationOptions : NSObject
    [BaseType(typeof(NSObject))]
    interface UASMSRegistrationOptions
    {
        // +(UASMSRegistrationOptions * _Nonnull)optInSenderID:(NSString * _Nonnull)senderID;
        [Static]
        [Export("optInSenderID:")]
        UASMSRegistrationOptions OptInSenderID(string senderID);
    }
}
