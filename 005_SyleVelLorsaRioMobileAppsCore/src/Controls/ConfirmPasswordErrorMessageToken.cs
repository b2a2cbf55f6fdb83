/*
 * Holds two error-message strings and reports whether both contain the same non-blank text.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

public class ConfirmPasswordErrorMessageToken
{
	public string ErrorMessage1 {get; set;}
	public string ErrorMessage2 {get; set;}

	public ConfirmPasswordErrorMessageToken(string msg1, string? msg2 = null)
	{
		ErrorMessage1 = msg1;
		ErrorMessage2 = msg2;
	}

	/// <summary>
	/// Returns false if either message is null, empty or whitespace; otherwise compares them
	/// ordinally and case-sensitively, so "Abc" and "abc" differ.
	/// </summary>
	internal bool AreEqual()
	{
		bool areEqual = (!string.IsNullOrWhiteSpace(ErrorMessage1)) &&
		(!string.IsNullOrWhiteSpace(ErrorMessage2)) &&
		ErrorMessage1.Equals(ErrorMessage2);

		return areEqual;
	}
}
