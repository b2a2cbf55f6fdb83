/*
 * Hooks a JALTARIX_CustomEntry's TextChanged event and, on each change, filters or reformats the
 * text according to the mode properties, writing the result back and moving the cursor to the end.
 * The modes are tried in a fixed order: phone number, letters only, numeric, numeric with space,
 * then mask. Phone and letters-only always end the handler. Numeric and numeric-with-space end it
 * only when they changed the text, so a mask can still apply after them. Writing Text back raises
 * TextChanged again, so each rule also runs on its own output; results equal to the current text
 * are not written again.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.MobileApps.Core.Behaviors;

public class EntryBehaviour : Behavior<JALTARIX_CustomEntry>
{
    /// <summary>
    /// Any one of these characters, digits included, makes the letters-only mode reject a change;
    /// each typed character is looked up with Contains.
    /// </summary>
    private string SpecialCharacters = "():_.,!{}[]0123456789'/\\%*‘;$£&#^@|?+=<>\\\"";

    /// <summary>
    /// The nullable mode flags count as off when null, since the handler tests each one for null
    /// before casting it.
    /// </summary>
    private int? _maxLength;
    private string _mask;
    private bool? _isLettersOnly;
    private bool? _isNumeric;
    private bool? _isAmount;
    private bool? _isNumericWithSpace;
    private bool _isPhoneNumber;

    /// <summary>
    /// Each property here is a plain property on the behavior, not a bindable one; the setter
    /// returns early on an equal value (null equals null), so PropertyChanged fires only on a real
    /// change.
    /// </summary>
    public int? MaxLength
    {
        get => _maxLength;
        set
        {
            if (int.Equals(_maxLength, value))
            {
                return;
            }

            _maxLength = value;
            OnPropertyChanged();
        }
    }

    public string Mask
    {
        get => _mask;
        set
        {
            if (string.Equals(_mask, value, StringComparison.Ordinal))
            {
                return;
            }

            _mask = value;
            OnPropertyChanged();
        }
    }

    public bool? IsLettersOnly
    {
        get => _isLettersOnly;
        set
        {
            if (bool.Equals(_isLettersOnly, value))
            {
                return;
            }

            _isLettersOnly = value;
            OnPropertyChanged();
        }
    }

    public bool? IsNumeric
    {
        get => _isNumeric;
        set
        {
            if (bool.Equals(_isNumeric, value))
            {
                return;
            }

            _isNumeric = value;
            OnPropertyChanged();
        }
    }

    public bool? IsAmount
    {
        get => _isAmount;
        set
        {
            if (bool.Equals(_isAmount, value))
            {
                return;
            }

            _isAmount = value;
            OnPropertyChanged();
        }
    }

    public bool? IsNumericWithSpace
    {
        get => _isNumericWithSpace;
        set
        {
            if (bool.Equals(_isNumericWithSpace, value))
            {
                return;
            }

            _isNumericWithSpace = value;
            OnPropertyChanged();
        }
    }

    public bool IsPhoneNumber
    {
        get => _isPhoneNumber;
        set
        {
            if (_isPhoneNumber == value)
            {
                return;
            }

            _isPhoneNumber = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Subscribe and unsubscribe must stay paired so that the handler is removed when the behavior
    /// is detached from the entry.
    /// </summary>
    protected override void OnAttachedTo(JALTARIX_CustomEntry bindable)
    {
        bindable.TextChanged += OnEntryTextChanged;
        base.OnAttachedTo(bindable);
    }

    protected override void OnDetachingFrom(JALTARIX_CustomEntry bindable)
    {
        bindable.TextChanged -= OnEntryTextChanged;
        base.OnDetachingFrom(bindable);
    }

    /// <summary>
    /// Reads the current Text for the checks but passes the event's old and new values to the
    /// helpers, which use them to tell whether characters were added or removed.
    /// </summary>
    void OnEntryTextChanged(object sender, TextChangedEventArgs args)
    {
        JALTARIX_CustomEntry entryBox = (JALTARIX_CustomEntry)sender;
        string oldString = args.OldTextValue;
        string newString = args.NewTextValue;
        var entryText = entryBox.Text;

        //This is important otherwise it will be in a loop where text is empty and will keep calling
        if (string.IsNullOrEmpty(entryText))
        {
            return;
        }

        // Phone mode always writes back and returns, so when it is set no other mode runs.
        if (IsPhoneNumber)
        {
            var phoneNumberResult = ProcessPhoneNumber(entryText, oldString, newString);
            ApplyTextToEntryButKeepCursorPosition(entryBox, phoneNumberResult);
            return;
        }

        // On a rejected change the whole previous text is restored, not the trimmed text the
        // helper returns.
        if (IsLettersOnly != null && (bool)IsLettersOnly && entryText.Length > 0)
        {
            var charactersResult = ProcessCharactersOnly(entryText, oldString, newString);
            if (charactersResult.Success)
                ApplyTextToEntryButKeepCursorPosition(entryBox, charactersResult.Text);
            else
                ApplyTextToEntryButKeepCursorPosition(entryBox, oldString);
            return;
        }

        if (IsNumeric != null && (bool)IsNumeric && entryText.Length > 0)
        {
            // The length limit passed in is the entry's own MaxLength, not this behavior's
            // MaxLength property.
            var numeircResult = ProcessIsNumeric(entryText, oldString, newString, entryBox.MaxLength);
            if (numeircResult != entryText)
            {
                ApplyTextToEntryButKeepCursorPosition(entryBox, numeircResult);
                return;
            }
        }

        if (IsNumericWithSpace != null && (bool)IsNumericWithSpace && entryText.Length > 0)
        {
            var numericWithSpaceResult = ProcessIsNumericWithSpace(entryText, oldString, newString);
            if (numericWithSpaceResult != entryText)
            {
                ApplyTextToEntryButKeepCursorPosition(entryBox, numericWithSpaceResult);
                return;
            }
        }

        if (Mask != null && Mask.Length > 0 && entryText.Length > 0)
        {
            var maskResult = ProcessMask(entryText, oldString, newString, Mask);
            if (maskResult != entryText)
                ApplyTextToEntryButKeepCursorPosition(entryBox, maskResult);
        }
    }

    /// <summary>
    /// Sets the text at once but moves the cursor to its end only after a short delay, and on the
    /// main thread, because the cursor move is queued from a background task.
    /// </summary>
    private void ApplyTextToEntryButKeepCursorPosition(JALTARIX_CustomEntry entryBox, string entryText)
    {
        entryBox.Text = entryText;
        // A null text puts the cursor at position 0.
        var newPos = entryText?.Length ?? 0;
        //Setting the cursor immediately after the change won't work. It needs to wait a bit for the change to apply
        Task.Run(async () =>
        {
            await Task.Delay(10);
            MainThread.BeginInvokeOnMainThread(() => { entryBox.CursorPosition = newPos; });
        });
    }

    /// <summary>
    /// Succeeds only if no character of the new text is in SpecialCharacters; otherwise it drops
    /// the last character and reports failure. Example: old Ann, new Ann3 fails, and the caller
    /// restores Ann.
    /// </summary>
    private (string Text, bool Success) ProcessCharactersOnly(string entryText, string oldString, string newString)
    {
        bool valid = newString.ToCharArray().All(x => !SpecialCharacters.Contains(x));
        if (valid)
        {
            return (newString, true);
        }
        else
        {
            return (newString.Remove(newString.Length - 1), false);
        }
    }

    /// <summary>
    /// Returns the text to keep; a result equal to the input means the change was accepted. The
    /// first else below belongs to the length check, and the else-if chain after it belongs to the
    /// null check on oldString.
    /// </summary>
    private string ProcessIsNumeric(string entryText, string oldString, string newString, int maxLength)
    {
        var result = entryText;
        // When characters were added, only the inserted characters are checked as a number;
        // deletions re-check the whole text without spaces.
        if (oldString != null)
            if (newString.Length > oldString.Length)
            {
                var lastCharacter = "";
                if (oldString.Length > 0)
                {
                    var start = 0;
                    // Finds the first position where old and new differ; the inserted run is the
                    // extra length starting there. Example: old 12, new 1a2 gives start 1 and
                    // inserted text a, which fails double.TryParse, so the result is 12.
                    while (start < oldString.Length && oldString[start] == newString[start])
                        start++;
                    lastCharacter = newString.Substring(start, newString.Length - oldString.Length);
                }
                else
                {
                    lastCharacter = newString;
                }

                if ((!double.TryParse(lastCharacter, out var results)))
                {
                    // With no previous text, the new text loses its last character instead.
                    entryText = oldString.Length > 0 ? oldString : entryText.Remove(entryText.Length - 1);
                    result = entryText;
                }
            }
            else
            {
                // On deletion or same-length replacement, the whole text with spaces removed must
                // still parse. Otherwise its last character is dropped.
                if ((!double.TryParse(entryText.Replace(" ", ""), out var results)))
                {
                    entryText = entryText.Remove(entryText.Length - 1);
                    result = entryText;
                }
            }
        else if (newString.Length == maxLength && double.TryParse(newString.ToString()
                                                                           .Replace(" ", string.Empty), out var result2))
        {
            // Reached only when no old value is reported: a text as long as maxLength that parses
            // once spaces are removed is kept as it is.
            result = newString;
        }
        else if ((!double.TryParse(entryText, out var results)))
        {
            // In every other case the whole text must parse, or its last character is dropped.
            entryText = entryText.Remove(entryText.Length - 1);
            result = entryText;
        }

        return result;
    }

    /// <summary>
    /// Acts only when the old text still fits the mask and characters were added; deletions leave
    /// the text untouched. The typed character is taken as the last character of the new text.
    /// </summary>
    private string ProcessMask(string entryText, string oldString, string newString, string mask)
    {
        var result = entryText;
        if (oldString != null && returnCheck(oldString, mask))
        {
            if (newString.Length > oldString.Length)
            {
                if (mask.Length >= newString.Length)
                {
                    // The mask position of the newly typed character is the last index of the
                    // current text.
                    var oldStringLog = entryText.Length - 1;
                    var oldMaskItem = mask.Substring(oldStringLog, 1);
                    var item = "";
                    if (oldString.Length > 0)
                    {
                        item = newString.Substring(newString.Length - 1);
                    }
                    else
                    {
                        item = newString;
                    }
                    if (result.Length > 1)
                    {
                        result = result.Remove(result.Length - 1, 1);
                    }
                    else
                    {
                        result = "";
                    }

                    if (oldMaskItem == "#")
                    {
                        result += item;
                    }
                    else
                    {
                        // Copies literal mask characters up to the next # and then adds the typed
                        // character. Example: mask ##-##, old 12, typed 3: mask[2] is '-', so 123
                        // becomes 12-3.
                        var nextMaskItems = mask.Substring(oldStringLog);
                        for (var i = 0; i < nextMaskItems.Length; i++)
                        {
                            var nextItem = nextMaskItems[i];
                            if (nextItem == '#')
                            {
                                result += item;
                                break;
                            }
                            else
                            {
                                result += nextItem;
                            }
                        }
                    }
                }
                else
                {
                    // Input longer than the mask is refused by going back to the old text.
                    result = oldString;
                }
            }
        }
        return result;
    }
    /// <summary>
    /// True when every non-# mask character within the old value's length matches the old value at
    /// that position; # accepts anything. An old value longer than the mask fails, and an empty one
    /// passes.
    /// </summary>
    private bool returnCheck(string oldValue, string mask)
    {
        var count = 0;
        if (mask.Length < oldValue.Length)
        {
            return false;
        }

        var maskCropped = mask.Substring(0, oldValue.Length);

        for (var i = 0; i < maskCropped.Length; i++)
        {
            var m = maskCropped[i];
            if (m.ToString() != "#")
            {
                if (m.ToString() != oldValue.Substring(count, 1))
                {
                    return false;
                }
            }
            count++;
        }

        return true;
    }

    /// <summary>
    /// Works like the numeric check but also accepts an inserted space, only while the old text has
    /// no space yet. With no old value the text is returned unchanged.
    /// </summary>
    private string ProcessIsNumericWithSpace(string entryText, string oldString, string newString)
    {
        var result = entryText;
        if (oldString != null)
        {
            if (newString.Length > oldString.Length)
            {
                var lastCharacter = "";
                if (oldString.Length > 0)
                {
                    var start = 0;
                    while (start < oldString.Length && oldString[start] == newString[start])
                        start++;
                    lastCharacter = newString.Substring(start, newString.Length - oldString.Length);
                }
                else
                {
                    lastCharacter = newString;
                }

                // Example: old 123, typed x, reverts to 123; typed space gives 123 followed by a
                // space, which is kept.
                if ((!double.TryParse(lastCharacter, out var results)) && lastCharacter != " ")
                {
                    entryText = oldString.Length > 0 ? oldString : entryText.Remove(entryText.Length - 1);
                    result = entryText;
                }
                else if (lastCharacter == " " && oldString.Contains(" "))
                {
                    // A second space is refused: old 12 34 plus a space reverts to 12 34.
                    entryText = oldString;
                    result = entryText;
                }
            }
            else
            {
                // On deletion only the last remaining character is checked, and it is dropped if
                // it is neither a number nor a space.
                var lastCharacter = entryText.Substring(entryText.Length - 1, 1);
                if ((!double.TryParse(lastCharacter, out var results)) && lastCharacter != " ")
                {
                    entryText = entryText.Remove(entryText.Length - 1);
                    result = entryText;
                }
            }
        }
        return result;
    }

    private string ProcessPhoneNumber(string entryText, string oldString, string newString)
    {
        string formattedPhoneNumber = string.Empty;

        if (!string.IsNullOrWhiteSpace(entryText))
        {
            // Each run of ten digits in a row becomes (123) 456-7890 style, and other text is
            // kept. Formatted text has no ten digits in a row, so a second pass leaves it
            // unchanged. Whitespace-only text comes back empty.
            formattedPhoneNumber = Regex.Replace(entryText, @"(\d{3})(\d{3})(\d{4})", "($1) $2-$3");
        }

        return formattedPhoneNumber;
    }
}
