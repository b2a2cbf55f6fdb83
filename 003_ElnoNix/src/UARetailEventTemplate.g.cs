using System.Runtime.CompilerServices;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace ElnoNix {
	[BaseType (typeof (NSObject))]
	interface UARetailEventTemplate {

		[Export ("addedToCartTemplate")]
		[Static]
		UARetailEventTemplate AddedToCartTemplate();

		[Export ("addedToCartTemplateWithValueFromString:")]
		[Static]
		UARetailEventTemplate AddedToCartTemplate(string valueString);

		[Export ("addedToCartTemplateWithValue:")]
		[Static]
		UARetailEventTemplate AddedToCartTemplate(NSNumber value);

		[Export ("browsedTemplate")]
		[Static]
		UARetailEventTemplate BrowsedTemplate();

		[Export ("browsedTemplateWithValueFromString:")]
		[Static]
		UARetailEventTemplate BrowsedTemplate(string valueString);

		[Export ("browsedTemplateWithValue:")]
		[Static]
		UARetailEventTemplate BrowsedTemplate(NSNumber value);

		[Export ("createEvent")]
		UACustomEvent CreateEvent();

		[Export ("purchasedTemplate")]
		[Static]
		UARetailEventTemplate PurchasedTemplate();

		[Export ("purchasedTemplateWithValueFromString:")]
		[Static]
		UARetailEventTemplate PurchasedTemplate(string valueString);

		[Export ("purchasedTemplateWithValue:")]
		[Static]
		UARetailEventTemplate PurchasedTemplate(NSNumber value);

		[Export ("sharedProductTemplate")]
		[Static]
		UARetailEventTemplate SharedProductTemplate();

		[Export ("sharedProductTemplateWithValueFromString:")]
		[Static]
		UARetailEventTemplate SharedProductTemplate(string valueString);

		[Export ("sharedProductTemplateWithValue:")]
		[Static]
		UARetailEventTemplate SharedProductTemplate(NSNumber value);

		[Export ("sharedProductTemplateWithSource:withMedium:")]
		[Static]
		UARetailEventTemplate SharedProductTemplate(string source, string medium);

		[Export ("sharedProductTemplateWithValueFromString:withSource:withMedium:")]
		[Static]
		UARetailEventTemplate SharedProductTemplate(string valueString, string source, string medium);

		[Export ("sharedProductTemplateWithValue:withSource:withMedium:")]
		[Static]
		UARetailEventTemplate SharedProductTemplate(NSNumber value, string source, string medium);

		[Export ("starredProductTemplate")]
		[Static]
		UARetailEventTemplate StarredProductTemplate();

		[Export ("starredProductTemplateWithValueFromString:")]
		[Static]
		UARetailEventTemplate StarredProductTemplate(string valueString);

		[Export ("starredProductTemplateWithValue:")]
		[Static]
		UARetailEventTemplate StarredProductTemplate(NSNumber value);

		[Export ("wishlistTemplate")]
		[Static]
		UARetailEventTemplate WishlistTemplate();

		[Export ("wishlistTemplateWithName:wishlistID:")]
		[Static]
		UARetailEventTemplate WishlistTemplate(string name, string wishlistID);

		[NullAllowed, Export ("brand")]
		string Brand { get; set; }

		[NullAllowed, Export ("category")]
		string Category { get; set; }

		[NullAllowed, Export ("eventDescription")]
		string EventDescription { get; set; }

		[Export ("eventValue", ArgumentSemantic.Weak)]
		NSNumber EventValue { get; set; }

		[NullAllowed, Export ("identifier")]
		string Identifier { get; set; }

		[Export ("isNewItem")]
		bool IsNewItem { get; set; }

		[NullAllowed, Export ("transactionID")]
		string TransactionID { get; set; }
	}
}
