using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.Versioning;

using CoreFoundation;
using Foundation;
using ObjCRuntime;
using ElnoNix;

namespace ElnoNix {
	// @interface UAAttributes : NSObject
	[BaseType (typeof(NSObject), Name = "UAAttributes")]
	interface UAAttributes
	{
		// +(NSString * _Nonnull)accountCreation;
		[Static]
		[Export ("accountCreation")]
		unsafe string AccountCreation { get; }

		// +(NSString * _Nonnull)advertisingId;
		[Static]
		[Export ("advertisingId")]
		unsafe string AdvertisingId { get; }

		// +(NSString * _Nonnull)age;
		[Static]
		[Export ("age")]
		unsafe string Age { get; }

		// +(NSString * _Nonnull)birthdate;
		[Static]
		[Export ("birthdate")]
		unsafe string Birthdate { get; }

		// +(NSString * _Nonnull)city;
		[Static]
		[Export ("city")]
		unsafe string City { get; }

		// +(NSString * _Nonnull)company;
		[Static]
		[Export ("company")]
		unsafe string Company { get; }

		// +(NSString * _Nonnull)country;
		[Static]
		[Export ("country")]
		unsafe string Country { get; }

		// +(NSString * _Nonnull)email;
		[Static]
		[Export ("email")]
		unsafe string Email { get; }

		// +(NSString * _Nonnull)firstName;
		[Static]
		[Export ("firstName")]
		unsafe string FirstName { get; }

		// +(NSString * _Nonnull)fullName;
		[Static]
		[Export ("fullName")]
		unsafe string FullName { get; }

		// +(NSString * _Nonnull)gender;
		[Static]
		[Export ("gender")]
		unsafe string Gender { get; }

		// +(NSString * _Nonnull)homePhone;
		[Static]
		[Export ("homePhone")]
		unsafe string HomePhone { get; }

		// +(NSString * _Nonnull)lastName;
		[Static]
		[Export ("lastName")]
		unsafe string LastName { get; }

		// +(NSString * _Nonnull)loyaltyTier;
		[Static]
		[Export ("loyaltyTier")]
		unsafe string LoyaltyTier { get; }

		// +(NSString * _Nonnull)mobilePhone;
		[Static]
		[Export ("mobilePhone")]
		unsafe string MobilePhone { get; }

		// +(NSString * _Nonnull)region;
		[Static]
		[Export ("region")]
		unsafe string Region { get; }

		// +(NSString * _Nonnull)title;
		[Static]
		[Export ("title")]
		unsafe string Title { get; }

		// +(NSString * _Nonnull)username;
		[Static]
		[Export ("username")]
		unsafe string Username { get; }

		// +(NSString * _Nonnull)workPhone;
		[Static]
		[Export ("workPhone")]
		unsafe string WorkPhone { get; }

		// +(NSString * _Nonnull)zipCode;
		[Static]
		[Export ("zipCode")]
		unsafe string ZipCode { get; }

	}

	// @interface UAAttributesEditor : NSObject
	[BaseType (typeof(NSObject), Name = "UAAttributesEditor")]
	[DisableDefaultCtor]
	interface UAAttributesEditor
	{
		// -(void)apply;
		[Export ("apply")]
		void Apply ();

		// -(void)removeAttribute:(NSString * _Nonnull)attribute;
		[Export ("removeAttribute:")]
		unsafe void RemoveAttribute (string attribute);

		// -(void)setDate:(NSDate * _Nonnull)date attribute:(NSString * _Nonnull)attribute;
		[Export ("setDate:attribute:")]
		unsafe void SetDate (NSDate date, string attribute);

		// -(void)setNumber:(NSNumber * _Nonnull)number attribute:(NSString * _Nonnull)attribute;
		[Export ("setNumber:attribute:")]
		unsafe void SetNumber (NSNumber number, string attribute);

		// -(void)setString:(NSString * _Nonnull)string attribute:(NSString * _Nonnull)attribute;
		[Export ("setString:attribute:")]
		unsafe void SetString (string @string, string attribute);

	}
}
