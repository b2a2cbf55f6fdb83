/*
 * A bindable notification item holding a type, text fields (message, title, right-hand title,
 * summary, sentence), a link, a call-to-action delegate with its title, and a GoToDetail flag.
 * Each setter compares the new value with the stored one and raises PropertyChanged only on a real
 * change. Nothing checks that the fields are consistent with each other or with the type. For
 * example, a CTA can be set without a CTATitle.
 */
using System;
using System.ComponentModel;
using SyleVel.LorsaRio.Models.Enums;

namespace Services.Models
{
    public class NotificationModel : INotifyPropertyChanged
    {
        private NotificationTypeEnum type;
        private string message;
        private string url;
        private string title;
        private string rightTitle;
        private string summary;
        private string sentence;
        /// <summary>
        /// Backing field for the CTA property; the delegate is stored and handed out but never
        /// invoked by this class.
        /// </summary>
        private Action ICTA;
        private string iCTATitle;

        public NotificationTypeEnum Type
        {
            get { return type; }
            set
            {
                // Enum values compare by their underlying number, so only a different member
                // raises the event.
                if (type == value)
                {
                    return;
                }

                type = value;
                OnPropertyChanged(typeArgs);
            }
        }

        public string Message
        {
            get { return message; }
            set
            {
                // Ordinal, case-sensitive comparison; null and empty differ, so replacing null
                // with "" raises an event.
                if (String.Equals(message, value, StringComparison.Ordinal))
                {
                    return;
                }

                message = value;
                OnPropertyChanged(messageArgs);
            }
        }

        public string Url
        {
            get { return url; }
            set
            {
                if (String.Equals(url, value, StringComparison.Ordinal))
                {
                    return;
                }

                url = value;
                OnPropertyChanged(urlArgs);
            }
        }

        public string Title
        {
            get { return title; }
            set
            {
                if (String.Equals(title, value, StringComparison.Ordinal))
                {
                    return;
                }

                title = value;
                OnPropertyChanged(titleArgs);
            }
        }

        public string RightTitle
        {
            get { return rightTitle; }
            set
            {
                if (String.Equals(rightTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                rightTitle = value;
                OnPropertyChanged(rightTitleArgs);
            }
        }

        public string Summary
        {
            get { return summary; }
            set
            {
                if (String.Equals(summary, value, StringComparison.Ordinal))
                {
                    return;
                }

                summary = value;
                OnPropertyChanged(summaryArgs);
            }
        }

        public string Sentence
        {
            get { return sentence; }
            set
            {
                if (String.Equals(sentence, value, StringComparison.Ordinal))
                {
                    return;
                }

                sentence = value;
                OnPropertyChanged(sentenceArgs);
            }
        }

        public Action CTA
        {
            get { return ICTA; }
            set
            {
                // Delegate equality compares the target and the method. Assigning another delegate
                // for the same method on the same object therefore raises nothing, and neither
                // does replacing null with null.
                if (Object.Equals(ICTA, value))
                {
                    return;
                }

                ICTA = value;
                OnPropertyChanged(ICTAArgs);
            }
        }

        public string CTATitle
        {
            get { return iCTATitle; }
            set
            {
                if (String.Equals(iCTATitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                iCTATitle = value;
                OnPropertyChanged(iCTATitleArgs);
            }
        }

        /// <summary>
        /// Unlike the other members, this flag has a non-default starting value.
        /// </summary>
        public bool GoToDetail
        {
            get { return goToDetail; }
            set
            {
                if (goToDetail == value)
                {
                    return;
                }

                goToDetail = value;
                OnPropertyChanged(goToDetailArgs);
            }
        }

        /// <summary>
        /// Defaults to true, so a new notification has GoToDetail on unless it is cleared;
        /// assigning true to a fresh instance raises nothing.
        /// </summary>
        private bool goToDetail = true;

        /// <summary>
        /// Shared, pre-built args, one per property, reused for every notification from every
        /// instance.
        /// </summary>
        private static readonly PropertyChangedEventArgs typeArgs = new PropertyChangedEventArgs(nameof(Type));
        private static readonly PropertyChangedEventArgs messageArgs = new PropertyChangedEventArgs(nameof(Message));
        private static readonly PropertyChangedEventArgs urlArgs = new PropertyChangedEventArgs(nameof(Url));
        private static readonly PropertyChangedEventArgs titleArgs = new PropertyChangedEventArgs(nameof(Title));
        private static readonly PropertyChangedEventArgs rightTitleArgs = new PropertyChangedEventArgs(nameof(RightTitle));
        private static readonly PropertyChangedEventArgs summaryArgs = new PropertyChangedEventArgs(nameof(Summary));
        private static readonly PropertyChangedEventArgs sentenceArgs = new PropertyChangedEventArgs(nameof(Sentence));
        /// <summary>
        /// Carries the public name "CTA" rather than the field name, which is what bindings listen
        /// for.
        /// </summary>
        private static readonly PropertyChangedEventArgs ICTAArgs = new PropertyChangedEventArgs(nameof(CTA));
        private static readonly PropertyChangedEventArgs iCTATitleArgs = new PropertyChangedEventArgs(nameof(CTATitle));
        private static readonly PropertyChangedEventArgs goToDetailArgs = new PropertyChangedEventArgs(nameof(GoToDetail));

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies nothing and raises on the calling thread; with no subscribers the
        /// null-conditional call does nothing.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
