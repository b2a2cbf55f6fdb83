/*
 * Formats text typed into a custom entry against a mask string, where each 'X' is a free slot and
 * every other character is a literal to be inserted. The mask comes either from the Mask property
 * or from the entry's MaskString when its binding context changes. Both paths store the mask and
 * rebuild the literal-position map on the main thread. On each text change, input longer than the
 * mask is trimmed, missing literals are inserted at their indexes, and the cursor is then moved to
 * the end.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Controls;

namespace SyleVel.LorsaRio.MobileApps.Core.Behaviors
{
    public class MaskedBehavior : Behavior<JALTARIX_CustomEntry>
    {
        private string _maskString = "";
        /// <summary>
        /// Maps each mask index to its literal character; null when the mask is null or empty,
        /// which turns masking off.
        /// </summary>
        private IDictionary<int, char> _positions;

        public string Mask
        {
            get => _maskString;
            set
            {
                // An unchanged mask skips both the rebuild and the change notification.
                if (string.Equals(_maskString, value, StringComparison.Ordinal))
                    return;

                StartMasking(value);
                OnPropertyChanged("Mask");
            }
        }

        private void StartMasking(string value)
        {
            _maskString = value;

            // The map is rebuilt later on the main thread, so until then _positions still reflects
            // the previous mask.
            MainThread.BeginInvokeOnMainThread(
                () =>
                {
                    SetPositions();
                });
        }

        private void Entry_BindingContextChanged(object sender, EventArgs e)
        {
            if (sender is JALTARIX_CustomEntry entry)
            {
                // Mirrors the entry's binding context so bindings on this behavior resolve against
                // the same object.
                BindingContext = entry?.BindingContext;                
                StartMasking(entry.MaskString);
            }
        }

        protected override void OnAttachedTo(JALTARIX_CustomEntry entry)
        {
            entry.TextChanged += OnEntryTextChanged;
            entry.BindingContextChanged += Entry_BindingContextChanged;
            base.OnAttachedTo(entry);
        }

        protected override void OnDetachingFrom(JALTARIX_CustomEntry entry)
        {
            entry.TextChanged -= OnEntryTextChanged;
            entry.BindingContextChanged -= Entry_BindingContextChanged;
            base.OnDetachingFrom(entry);
        }

        private void SetPositions()
        {
            if (string.IsNullOrEmpty(_maskString))
            {
                _positions = null;
                return;
            }
            var dict = new Dictionary<int, char>();
            for (var i = 0; i < _maskString.Length; i++)
            {
                // Example: mask "XX-XX" yields {2: '-'}.
                if (_maskString[i] != 'X')
                {
                    dict.Add(key: i, value: _maskString[i]);                    
                }
            }

            _positions = dict;
        }

        private void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            var entry = sender as Entry;
            var text = entry.Text;

            if (string.IsNullOrWhiteSpace(text) || _positions == null)
                return;

            // Only the last character is dropped; assigning Text raises TextChanged again.
            if (text.Length > _maskString.Length)
            {
                entry.Text = text.Remove(text.Length - 1);
                return;
            }

            // Example: with mask "XX-XX", text "123" has '3' at index 2, so '-' is inserted there,
            // giving "12-3".
            foreach (var position in _positions)
            {
                if (text.Length >= position.Key + 1)
                {
                    var charAtPosition = position.Value.ToString();
                    if (text.Substring(position.Key, 1) != charAtPosition)
                    {
                        text = text.Insert(position.Key, charAtPosition);
                    }
                }
            }

            // Assigning Text re-enters this handler; that pass finds the literals already in place
            // and makes no change.
            if (entry.Text != text)
            {
                entry.Text = text;
                // After a 10 ms delay, the cursor is set on the main thread to the end of the
                // masked text.
                Task.Run(async () =>
                    {
                        await Task.Delay(10);
                        MainThread.BeginInvokeOnMainThread(
                            () =>
                            {
                                entry.CursorPosition = text?.Length ?? 0;
                            });
                    });
            }
        }
    }
}
