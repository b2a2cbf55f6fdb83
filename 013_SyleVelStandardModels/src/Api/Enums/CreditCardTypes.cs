using System;

namespace SyleVel.Standard.Models.Api.Enums
{
	/// <summary>
	/// List of credit card types.
	/// </summary>
	public static class CreditCardTypes
	{
		/// <summary>
		/// Gets the credit card type.
		/// </summary>
		/// <param name="type">credit card type.</param>
		/// <returns>an integer credit card code</returns>
		/// <exception cref="ArgumentException"></exception>
		public static int GetCreditCardType(this string type)
		{
			int cardCode;
			// Matching ignores case, so "visa" and "VISA" both give 0. A null type throws
			// NullReferenceException here, because Equals is called on it.
			if (type.Equals(CreditCardType.Visa.ToString(), StringComparison.OrdinalIgnoreCase))
				{ cardCode = 0; }
			else if (type.Equals(CreditCardType.MasterCard.ToString(), StringComparison.OrdinalIgnoreCase))
				{ cardCode = 1; }
			else if (type.Equals(CreditCardType.Discover.ToString(), StringComparison.OrdinalIgnoreCase))
				{ cardCode = 2; }
			else if (type.Equals(CreditCardType.Amex.ToString(), StringComparison.OrdinalIgnoreCase))
				{ cardCode = 3; }
			else
				{ throw new ArgumentException(type + " is not a valid credit card type."); }

			// Codes run 0 to 3 in the order Visa, MasterCard, Discover, Amex. Any other name
			// throws ArgumentException before this line is reached.
			return cardCode;
		}
	}
}
