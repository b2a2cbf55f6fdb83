/*
 * Defines Objective-C bindings for preference center types: each interface uses BaseType and
 * Export attributes to map a native class or protocol selector onto a C# member, and the .NET iOS
 * binding generator turns these into managed wrappers. Interfaces marked Protocol and Model can be
 * implemented from C#. Those with DisableDefaultCtor get no parameterless constructor, so the
 * options type is created through its designated initializer, which takes an NSObject. Every
 * property shown is a getter bound to a native selector.
 */
using System;
using Foundation;
using ObjCRuntime;
using UIKit;
using ElnoNix;

namespace ElnoNix {
    /// <summary>
    /// Protocol plus Model lets managed code implement this native protocol, and the NSObject base
    /// makes implementations conform to NSObject.
    /// </summary>
    [Protocol]
    [BaseType (typeof(NSObject))]
    [Model]
    interface UAPreferenceCenterConfigItem {
        /// <summary>
        /// Bound read-only to the native identifier selector; no nullability is declared here, so
        /// the getter's result is not marked non-null.
        /// </summary>
        [Export ("identifier")]
        string Identifier { get; }

        /// <summary>
        /// Bound to the native type selector and returned as the UAPreferenceCenterConfigItemType
        /// enum.
        /// </summary>
        [Export ("type")]
        UAPreferenceCenterConfigItemType Type { get; }
    }

    // @protocol UAPreferenceCenterConfigSection <NSObject>
    [Protocol]
    [BaseType (typeof(NSObject))]
    [Model]
    interface UAPreferenceCenterConfigSection {
        /// <summary>
        /// Uses the same identifier and type selector names as the item protocol, so one native
        /// object could answer both.
        /// </summary>
        [Export ("identifier")]
        string Identifier { get; }

        [Export ("type")]
        UAPreferenceCenterConfigSectionType Type { get; }
    }

    // @interface UAPreferenceCenterConfigNotificationOptInCondition : NSObject
    [BaseType (typeof(NSObject), Name = "UAPreferenceCenterConfigNotificationOptInCondition")]
    [DisableDefaultCtor]
    interface UAPreferenceCenterConfigNotificationOptInCondition
    {
        // @property (readonly, assign, nonatomic) UANotificationOptInConditionStatus optInStatus;
        [Export ("optInStatus")]
        UANotificationOptInConditionStatus OptInStatus { get; }

        // @property (readonly, assign, nonatomic) UAPreferenceCenterConfigConditionType type;
        [Export ("type")]
        UAPreferenceCenterConfigConditionType Type { get; }
    }

    // @interface UAPreferenceCenterConfigOptions : NSObject
    [BaseType (typeof(NSObject), Name = "UAPreferenceCenterConfigOptions")]
    [DisableDefaultCtor]
    interface UAPreferenceCenterConfigOptions {

        // @property (readonly, assign, nonatomic) BOOL mergeChannelDataToContact;
        [Export ("mergeChannelDataToContact")]
        bool MergeChannelDataToContact { get; }

        // -(instancetype _Nonnull)initWithMergeChannelDataToContact:(NSNumber * _Nonnull)mergeChannelDataToContact __attribute__((objc_designated_initializer));
        [Export ("initWithMergeChannelDataToContact:")]
        [DesignatedInitializer]
        NativeHandle Constructor (NSObject mergeChannelDataToContact);
    }

    // @interface UAPreferenceCenterSDKModule : NSObject
    [BaseType(typeof(NSObject), Name = "UAPreferenceCenterSDKModule")]
    [DisableDefaultCtor]
    interface UAPreferenceCenterSDKModule
    {
    }

    // @protocol UAPreferenceCenterOpenDelegate <NSObject>
    [Protocol]
    [BaseType (typeof(NSObject))]
    [Model]
    interface UAPreferenceCenterOpenDelegate
    {
        // -(BOOL)openPreferenceCenter:(NSString * _Nonnull)preferenceCenterID;
        [Export ("openPreferenceCenter:")]
        bool OpenPreferenceCenter (string preferenceCenterID);
    }

    // @interface UAPreferenceConfigAlertDisplay : NSObject
    [BaseType (typeof (NSObject), Name = "UAPreferenceConfigAlertDisplay")]
    [DisableDefaultCtor]
    interface UAPreferenceConfigAlertDisplay
    {
        /// <summary>
        /// Exposed as a plain string rather than a URL type.
        /// </summary>
        [Export("iconURL")]
        string IconURL { get; }

        // @property (readonly, copy, nonatomic) NSString * _Nonnull subtitle;
        [Export ("subtitle")]
        string Subtitle { get; }

        // @property (readonly, copy, nonatomic) NSString * _Nullable title;
        [Export ("title")]
        string Title { get; }
    }


}
