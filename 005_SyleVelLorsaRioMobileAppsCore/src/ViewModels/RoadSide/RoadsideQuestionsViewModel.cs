/*
 * Runs a roadside-assistance question page. Init takes a RoadSideQuestionsService passed in
 * navigation data, and LoadQuestions copies its questions into the bound QuestionItems while
 * keeping a snapshot and the starting service name. As answers change, the view calls
 * ValidateChildQuestions or VaidateTowQuestion; these insert or remove follow-up questions next to
 * their parent and then recompute IsValid through ValidateQuestions. The continue command routes
 * on the answers: to a free-text page, to a non-happy-path page (after queuing an analytics
 * event), to a final-questions page, or to the map page with ServiceQAndA keys built from the
 * answers. The shared service object is changed in place (Service.Name, Questions, ServiceQAndA)
 * before it is passed on, and ViewIsAppearing restores the snapshot and the original name when the
 * page shows again.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using CommunityToolkit.Maui.Converters;
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using SyleVel.LorsaRio.Models.API.Rest.Events;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Model.RoadSide.RoadSideQuestion;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Events;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide
{
    public class RoadsideQuestionsViewModel : PolicyBaseViewModel
    {        
        /// <summary>
        /// Backing field for OnContinueCommand, filled the first time that property is read.
        /// </summary>
        public ICommand _continueCommand;
        private readonly IEventsService _eventsService;
        /// <summary>
        /// Created once and then cached. Command wraps an async void method, so the command returns
        /// before any navigation finishes.
        /// </summary>
        public ICommand OnContinueCommand =>
            _continueCommand ?? (_continueCommand = new Command(ExecuteContinueCommandAsync));

        /// <summary>
        /// The constructor gives this an empty instance, and Init replaces it with the passed one.
        /// Later code reads CustomerServiceRequest.Service.Name without null checks, so the passed
        /// service must carry a request with a service.
        /// </summary>
        public RoadSideQuestionsService QuestionsService;
        
        #region Properties

        private string question;
        private bool useRadioButtons;
        private bool useEditor;
        private bool questionNo;
        private bool questionYes;
        private string questionText;
        private bool isValid;
        private bool isBusy;
        private bool isQuestionsVisible;

        /// <summary>
        /// Every property in this region has the same setter pattern: return early on an equal
        /// value, store and notify through RaiseAndSetIfChanged, then raise PropertyChanged again
        /// for the same name, so bindings get a second notification per change.
        /// </summary>
        [Reactive] public string Question
        {
            get => question;
            set
            {
                // Ordinal comparison, and two nulls count as equal, so setting null over null
                // raises nothing.
                if (string.Equals(question, value, StringComparison.Ordinal))
                    return;

                this.RaiseAndSetIfChanged(ref question, value);
                ((IReactiveObject)this).RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Question)));
            }
        }

        [Reactive] public bool UseRadioButtons
        {
            get => useRadioButtons;
            set
            {
                if (useRadioButtons == value)
                    return;

                this.RaiseAndSetIfChanged(ref useRadioButtons, value);
                ((IReactiveObject)this).RaisePropertyChanged(new PropertyChangedEventArgs(nameof(UseRadioButtons)));
            }
        }

        [Reactive] public bool UseEditor
        {
            get => useEditor;
            set
            {
                if (useEditor == value)
                    return;

                this.RaiseAndSetIfChanged(ref useEditor, value);
                ((IReactiveObject)this).RaisePropertyChanged(new PropertyChangedEventArgs(nameof(UseEditor)));
            }
        }

        [Reactive] public bool QuestionNo
        {
            get => questionNo;
            set
            {
                if (questionNo == value)
                    return;

                this.RaiseAndSetIfChanged(ref questionNo, value);
                ((IReactiveObject)this).RaisePropertyChanged(new PropertyChangedEventArgs(nameof(QuestionNo)));
            }
        }

        [Reactive] public bool QuestionYes
        {
            get => questionYes;
            set
            {
                if (questionYes == value)
                    return;

                this.RaiseAndSetIfChanged(ref questionYes, value);
                ((IReactiveObject)this).RaisePropertyChanged(new PropertyChangedEventArgs(nameof(QuestionYes)));
            }
        }

        [Reactive] public string QuestionText
        {
            get => questionText;
            set
            {
                if (string.Equals(questionText, value, StringComparison.Ordinal))
                    return;

                this.RaiseAndSetIfChanged(ref questionText, value);
                ((IReactiveObject)this).RaisePropertyChanged(new PropertyChangedEventArgs(nameof(QuestionText)));
            }
        }

        [Reactive] public bool IsValid
        {
            get => isValid;
            set
            {
                if (isValid == value)
                    return;

                this.RaiseAndSetIfChanged(ref isValid, value);
                ((IReactiveObject)this).RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IsValid)));
            }
        }

        /// <summary>
        /// Within this class it is only cleared, at the end of processQuestionsTwo.
        /// </summary>
        [Reactive] public bool IsBusy
        {
            get => isBusy;
            set
            {
                if (isBusy == value)
                    return;

                this.RaiseAndSetIfChanged(ref isBusy, value);
                ((IReactiveObject)this).RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IsBusy)));
            }
        }

        [Reactive] public bool IsQuestionsVisible
        {
            get => isQuestionsVisible;
            set
            {
                if (isQuestionsVisible == value)
                    return;

                this.RaiseAndSetIfChanged(ref isQuestionsVisible, value);
                ((IReactiveObject)this).RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IsQuestionsVisible)));
            }
        }

        private ObservableCollection<RoadSideQuestion> questionItems;

        /// <summary>
        /// Replaced wholesale in LoadQuestions and ViewIsAppearing. ObservableCollection does not
        /// override Equals, so any new instance raises the notification.
        /// </summary>
        public ObservableCollection<RoadSideQuestion> QuestionItems
        {
            get => questionItems;
            set
            {
                if (Equals(questionItems, value))
                    return;

                questionItems = value;
                ((IReactiveObject)this).RaisePropertyChanged(new PropertyChangedEventArgs(nameof(QuestionItems)));
            }
        }

        /// <summary>
        /// Holds the elements of QuestionsService.Questions as they were at load, without the
        /// follow-up questions added later.
        /// </summary>
        private List<RoadSideQuestion> _originalQuestionItems;
        private List<RoadSideQuestion> originalQuestionItems
        {
            get => _originalQuestionItems;
            set
            {
                if (Equals(_originalQuestionItems, value))
                    return;

                _originalQuestionItems = value;
                ((IReactiveObject)this).RaisePropertyChanged(new PropertyChangedEventArgs(nameof(originalQuestionItems)));
            }
        }

        #endregion

        /// <summary>
        /// Makes ViewIsAppearing skip the restore on the first appearance, which comes right after
        /// loading.
        /// </summary>
        private bool isFirstTimeLoading = true;
        /// <summary>
        /// Service name seen at load, written back by ViewIsAppearing after the continue logic has
        /// renamed the service.
        /// </summary>
        private string originalServiceName;

        /// <summary>
        /// The page starts in the Loading state, and Init moves it out of that state.
        /// </summary>
        public RoadsideQuestionsViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p,
            INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc, IEventsService ev)
            : base(l, essentials, p, n, m, c, idc)
        {
            PageState = LayoutState.Loading;
            Title = AppResources.RoadSideAssistanceTitle;
            QuestionsService = new RoadSideQuestionsService();
            _eventsService = ev;
        }

        public override async Task Init(NavModel initData)
        {
            try
            {
                await base.Init(initData);

                // A null Data or one of another type skips loading, so QuestionItems stays null
                // and the page still leaves the Loading state.
                if (initData.Data is RoadSideQuestionsService data)
                {
                    QuestionsService = data;
                    LoadQuestions();
                }
            }
            catch (Exception ex)
            {
                PageState = LayoutState.Error;
            }
            finally
            {
                // The page leaves the loading state here; an Error state set above is kept.
                if (PageState != LayoutState.Error)
                    PageState = LayoutState.None;
            }
        }

        /// <summary>
        /// Runs on every appearance, including returns from pages pushed by the continue command.
        /// </summary>
        public override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            
            // On later appearances the list is rebuilt from the snapshot, which drops the
            // follow-up questions inserted since loading.
            if (!isFirstTimeLoading && originalQuestionItems != null)
            {
                QuestionItems = new ObservableCollection<RoadSideQuestion>(originalQuestionItems);
                
                // Any null link in the chain gives a null name, and then nothing is restored.
                var currentServiceName = QuestionsService?.CustomerServiceRequest?.Service?.Name;
                
                // These are the names the continue paths can write: LDT, FB and TOW, or empty from
                // processQuestionsTwo. For example, a TOW request renamed to LDT before the
                // final-questions page gets TOW back here on return.
                if (currentServiceName != null && (currentServiceName.Length == 0 || currentServiceName.Equals("LDT") || currentServiceName.Equals("FB") || currentServiceName.Equals("TOW")))
                {
                    QuestionsService.CustomerServiceRequest.Service.Name = originalServiceName;
                    
                    // Continue does nothing until the next answer change calls a validation method
                    // again.
                    IsValid = false;
                }
            }
            
            isFirstTimeLoading = false;
        }

        /// <summary>
        /// For services other than LDT, a Yes on the parent adds its follow-ups and a No removes
        /// them. LDT goes to the towing variant, where Yes and No swap roles.
        /// </summary>
        public void ValidateChildQuestions(RoadSideQuestion parentQuestion)
        {
            if (QuestionsService.CustomerServiceRequest.Service.Name.Equals("LDT"))
            {
                ValidateChildQuestionsTowing(parentQuestion);
                return;
            }

            // Where never returns null and is deferred, so each Count() and ToList below sees the
            // collection as it is at that moment.
            var idQuestions = QuestionItems.Where(c => c.Parent == parentQuestion);

            // Adding only when the parent has no children yet keeps repeated Yes answers from
            // duplicating follow-ups.
            if (parentQuestion.IsYes && idQuestions != null && idQuestions.Count() == 0)
            {
                // Entries from a Childs list are appended at the end. Otherwise the single Child,
                // which must then be set, goes directly after its parent.
                if (parentQuestion.Childs != null)
                {
                    foreach (var item in parentQuestion.Childs)
                    {
                        QuestionItems.Add(new RoadSideQuestion { Title = item.Title, Parent = parentQuestion, ValidateUnHappyPath = parentQuestion.ValidateUnHappyPath });
                    }
                }
                else
                {
                    // DisplayChild is false only for the service named "TC".
                    RoadSideQuestion child = new RoadSideQuestion { Title = parentQuestion.Child.Title, Parent = parentQuestion, DisplayChild = !QuestionsService.CustomerServiceRequest.Service.Name.Equals("TC"), ValidateUnHappyPath = true };
                    // When the parent is found, the child goes right after it: a parent at index 2
                    // puts the child at index 3. If the parent is missing, a copy with
                    // DisplayChild true is appended instead.
                    var index = QuestionItems.IndexOf(parentQuestion);
                    if (index != -1 && (this.QuestionItems.Count + 1) > index)
                    {
                        this.QuestionItems.Insert(index + 1, child);
                    }
                    else
                    {
                        this.QuestionItems.Add(new RoadSideQuestion
                        {
                            Title = parentQuestion.Child.Title,
                            Parent = parentQuestion,
                            DisplayChild = true,
                            ValidateUnHappyPath = true
                        });
                    }
                }
            }
            else if (parentQuestion.IsNo && idQuestions != null)
            {
                // Copying to a list first means the removals below do not change the sequence
                // being read.
                List<RoadSideQuestion> listQuestions = idQuestions.ToList();
                // At most two children are removed, the first here and the second below; any third
                // child stays. Exceptions from the second removal are discarded.
                this.QuestionItems.Remove(listQuestions.FirstOrDefault());
                try
                {
                    if (listQuestions.Count > 1)
                    {
                        this.QuestionItems.Remove(listQuestions[1]);
                    }
                }
                catch
                { }
            }

            // IsValid is recomputed after every add or remove.
            ValidateQuestions();
        }

        /// <summary>
        /// Towing rules: a No on the parent adds follow-ups and a Yes removes them. Each added
        /// child copies the parent's ServiceType and PrimaryServiceType, and its Id comes from
        /// parentQuestion.Child.
        /// </summary>
        private void ValidateChildQuestionsTowing(RoadSideQuestion parentQuestion)
        {
            var idQuestions = QuestionItems.Where(c => c.Parent == parentQuestion);

            if (parentQuestion.IsNo && idQuestions != null && idQuestions.Count() == 0)
            {
                if (parentQuestion.Childs != null)
                {
                    foreach (var item in parentQuestion.Childs)
                    {
                        // Id is read from parentQuestion.Child even in this Childs loop, so Child
                        // must be set here too, and every appended child gets the same Id.
                        QuestionItems.Add(new RoadSideQuestion
                        {
                            Title = item.Title,
                            Parent = parentQuestion,
                            ServiceType = parentQuestion.ServiceType,
                            PrimaryServiceType = parentQuestion.PrimaryServiceType,
                            Id = parentQuestion.Child.Id,
                            ValidateUnHappyPath = parentQuestion.ValidateUnHappyPath
                        });
                    }
                }
                else
                {
                    // The inserted child is hidden (DisplayChild false), while the fallback append
                    // below shows it.
                    RoadSideQuestion child = new RoadSideQuestion { Title = parentQuestion.Child.Title, Parent = parentQuestion, 
                        DisplayChild = false, ServiceType = parentQuestion.ServiceType, PrimaryServiceType = parentQuestion.PrimaryServiceType, 
                        Id = parentQuestion.Child.Id, ValidateUnHappyPath = true};
                    var index = QuestionItems.IndexOf(parentQuestion);
                    if (index != -1 && (this.QuestionItems.Count + 1) > index)
                    {
                        this.QuestionItems.Insert(index + 1, child);
                    }
                    else
                    {
                        this.QuestionItems.Add(new RoadSideQuestion
                        {
                            Title = parentQuestion.Child.Title,
                            Parent = parentQuestion,
                            DisplayChild = true,
                            ServiceType = parentQuestion.ServiceType,
                            PrimaryServiceType = parentQuestion.PrimaryServiceType,
                            Id = parentQuestion.Child.Id,
                            ValidateUnHappyPath = true
                        });
                    }
                }
            }
            else if (parentQuestion.IsYes && idQuestions != null)
            {
                // Removes at most the first two children, as in ValidateChildQuestions.
                List<RoadSideQuestion> listQuestions = idQuestions.ToList();
                this.QuestionItems.Remove(listQuestions.FirstOrDefault());
                try
                {
                    if (listQuestions.Count > 1)
                    {
                        this.QuestionItems.Remove(listQuestions[1]);
                    }
                }
                catch
                { }
            }

            ValidateQuestions();
        }

        /// <summary>
        /// Follow-ups come from the static RoadSideQuestionsData.Questions: entries with the
        /// parent's ServiceType whose QuestionIdDependency equals the parent's Id. A No appends
        /// them and a Yes removes one.
        /// </summary>
        public void VaidateTowQuestion(RoadSideQuestion parentQuestion)
        {
            var childQuestions = RoadSideQuestionsData.Questions.Where(c => c.ServiceType.Equals(parentQuestion.ServiceType) && c.QuestionIdDependency == parentQuestion.Id);

            if (parentQuestion.IsNo && childQuestions?.Count() > 0)
            {
                foreach (var child in childQuestions)
                {
                    // The duplicate check matches by title across the whole list, not only among
                    // this parent's children, and a match is skipped.
                    if (QuestionItems.Count(c => c.Title.Equals(child.Title)) <= 0)
                    {
                        QuestionItems.Add(new RoadSideQuestion
                        {
                            Title = child.Title,
                            Parent = parentQuestion,
                            ValidateUnHappyPath = child.ValidateUnHappyPath,
                            ServiceType = child.ServiceType,
                            PrimaryServiceType = child.PrimaryServiceType,
                            Id = child.Id
                        });
                    }
                }
            }
            else if (parentQuestion.IsYes && childQuestions?.Count() > 0)
            {
                // Only the item whose title matches the first dependent question is removed; other
                // dependents added on a No stay.
                var remove = QuestionItems?.Where(c => c.Title.Equals(childQuestions.FirstOrDefault().Title))?.FirstOrDefault();
                if (remove != null)
                {
                    QuestionItems.Remove(remove);
                }
            }

            ValidateQuestions();
        }

        /// <summary>
        /// With one item, a radio-button question must be answered Yes or No, and any other
        /// question needs non-empty QuestionText. With several items, every item needs a Yes or No,
        /// including text items. An empty collection goes to the second branch and ends up valid.
        /// </summary>
        public void ValidateQuestions()
        {
            if (QuestionItems.Count == 1)
            {
                // Count is 1 here, so this always returns that item.
                var child = QuestionItems.FirstOrDefault();
                if (child.UseRadioButtons)
                {
                    if (!child.IsYes && !child.IsNo)
                    {
                        IsValid = false;
                    }
                    else
                    {
                        IsValid = true;
                    }
                }
                else
                {
                    IsValid = !string.IsNullOrEmpty(child.QuestionText);
                }
            }
            else
            {
                IsValid = true;
                foreach (var question in QuestionItems)
                {
                    if (!question.IsYes && !question.IsNo)
                    {
                        IsValid = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The questions are hidden while the collection and snapshot are replaced, then shown
        /// again.
        /// </summary>
        private void LoadQuestions()
        {
            this.IsQuestionsVisible = false;
            QuestionItems = new ObservableCollection<RoadSideQuestion>(QuestionsService.Questions);
            
            // A separate list from QuestionItems, so inserts and removals there do not reach the
            // snapshot.
            originalQuestionItems = new List<RoadSideQuestion>();
            originalQuestionItems.AddRange(QuestionsService.Questions);
            // An empty or missing name leaves originalServiceName as it was.
            if (!string.IsNullOrEmpty(QuestionsService.CustomerServiceRequest?.Service?.Name))
            {
                originalServiceName = QuestionsService.CustomerServiceRequest.Service.Name;
            }
            this.IsQuestionsVisible = true;
        }

        /// <summary>
        /// Runs as async void through the command, so exceptions thrown after an await are not
        /// returned to any caller.
        /// </summary>
        private async void ExecuteContinueCommandAsync()
        {
            if (!IsValid)
                return;

            // A single text question goes straight to RoadSideViewModel with the typed text.
            // IsValid already required that text to be non-empty.
            if (QuestionItems.Count == 1 && QuestionItems.FirstOrDefault().UseEditor)
            {
                var child = QuestionItems.FirstOrDefault();
                if (!string.IsNullOrEmpty(child.QuestionText))
                {
                    await _navigationService.PushViewModel<RoadSideViewModel>(child.QuestionText);
                }
            }
            else
            {                
                // processQuestionsTwo is async void and not awaited, so this method returns before
                // its navigation does.
                if (QuestionsService.CustomerServiceRequest.Service.Name.Equals("LDT"))
                {
                    processQuestionsTwo();
                }
                else
                {
                    
                    // Only questions with ValidateUnHappyPath are checked, and the first match
                    // wins. Value above 0 answered No, or Value -1 or 0 answered Yes, means the
                    // non-happy path. For example, Value 14 answered No matches, and Value 0
                    // answered No does not.
                    bool unhappyPath = false;

                    foreach (var question in QuestionItems)
                    {
                        if (question.ValidateUnHappyPath)
                        {
                            if (question.Value > 0 && question.IsNo)
                            {
                                unhappyPath = true;
                                break;
                            }
                            else if (question.Value == -1 && question.IsYes)
                            {
                                unhappyPath = true;
                                break;
                            }
                            else if (question.Value == 0 && question.IsYes)
                            {
                                unhappyPath = true;
                                break;
                            }
                        }
                    }
                    
                    if (unhappyPath)
                    {
                        TrackQuestions();
                        await _navigationService.PushViewModel<RoadSideNonHappyPathViewModel>();
                        return;
                    }

                    // Keeps distinct positive Values in first-seen order: values 14, 0, 14, 36
                    // give keys [14, 36].
                    var listKey = new List<int>();
                    foreach (var question in QuestionItems)
                    {
                        if (question.Value > 0 && !listKey.Contains(question.Value))
                        {
                            listKey.Add(question.Value);
                        }
                    }                   

                    // Replaces any earlier ServiceQAndA rather than merging into it.
                    QuestionsService.CustomerServiceRequest.Service.ServiceQAndA =
                        new()
                        {
                            Key = listKey
                        };

                    // For these names, when any question has HasChild, the request is turned into
                    // an LDT request and the final-questions page is shown instead of the map.
                    if (QuestionsService.CustomerServiceRequest.Service.Name.Equals("FB")
                        || QuestionsService.CustomerServiceRequest.Service.Name.Equals("LDT")
                        || QuestionsService.CustomerServiceRequest.Service.Name.Equals("TOW"))
                    {
                        if (QuestionItems.Count(c => c.HasChild) > 0)
                        {
                            // RideAlong follows the first item's Yes. NumberOfRiders is set to 2
                            // only on Yes and left unchanged otherwise.
                            QuestionsService.CustomerServiceRequest.Service.RideAlong = QuestionItems.FirstOrDefault().IsYes;
                            if (QuestionItems.FirstOrDefault().IsYes)
                            {
                                QuestionsService.CustomerServiceRequest.Service.NumberOfRiders = 2;
                            }
                            // Keeps the first entry per title, then only top-level questions
                            // (QuestionIdDependency 0), then drops the last one. For example,
                            // top-level titles A, B, A, C give A, B.
                            var filteredQuestions = RoadSideQuestionsData.Questions.GroupBy(q => q.Title).Select(g => g.First()).ToList().Where(c => c.QuestionIdDependency == 0).ToList();
                            filteredQuestions.Remove(filteredQuestions.LastOrDefault());
                            QuestionsService.Questions = filteredQuestions;
                            // The renamed service sends the next page's continue through
                            // processQuestionsTwo, and ViewIsAppearing here restores the old name
                            // on return.
                            QuestionsService.CustomerServiceRequest.Service.Name = "LDT";

                            await _navigationService.PushViewModel<RoadsideFinalQuestionsViewModel>(QuestionsService);
                            return;
                        }
                    }
                   
                   await _navigationService.PushViewModel<RoadSideMapViewModel>(QuestionsService.CustomerServiceRequest);
                }
            }
        }

        /// <summary>
        /// Works by position, so the LDT question list must have at least two items. Items 0 and 1
        /// are read without count checks, and the later checks depend on there being more than 2, 3
        /// or 4 items.
        /// </summary>
        private async void processQuestionsTwo()
        {
            bool unhappyPath = false;

            // The unhappy result is decided here, but the Value and service steps below still run
            // before it is acted on.
            if (QuestionItems[0].IsNo
                    || QuestionItems[1].IsYes)
            {
                unhappyPath = true;
            }

            // Stays empty when no branch below applies, for example with three items and item 2
            // not Yes. That empty name is then written to the request, and ViewIsAppearing
            // restores it on return.
            var service = string.Empty;
            // Reset first so a Value from an earlier run does not carry over.
            QuestionItems[0].Value = 0;
            if (QuestionItems.Count > 3 && QuestionItems[0].IsYes)
            {
                QuestionItems[0].Value = 48;
                service = "LDT";
            }

            if (QuestionItems.Count > 3 && QuestionItems[3].IsYes && QuestionItems[2].IsNo)
            {
                service = "FB";
            }

            // Runs after the LDT check above and overrides it whenever item 3 or item 4 is Yes.
            if (QuestionItems.Count > 3 && QuestionItems[3].IsYes)
            {
                QuestionItems[0].Value = 14;
                service = "FB";
            }
            else if (QuestionItems.Count > 4 && QuestionItems[4].IsYes)            
            {
                QuestionItems[0].Value = 14;
                service = "FB";
            }

            // A Yes on item 2 forces FB and also gives that item Value 36.
            if (QuestionItems.Count > 2 && QuestionItems[2].IsYes)
            {
                QuestionItems[2].Value = 36;
                QuestionItems[0].Value = 14;
                service = "FB";
            }

            // Checked last, so a No on item 4 always ends as LDT with 48. Example with five items
            // answered Yes, No, No, No, Yes: item 0 sets 48/LDT, item 4 Yes changes it to 14/FB,
            // and nothing later applies, so the result is FB.
            if (QuestionItems.Count > 4 && QuestionItems[4].IsNo)
            {
                QuestionItems[0].Value = 48;
                service = "LDT";
            }

            if (unhappyPath)
            {
                TrackQuestions();
                await _navigationService.PushViewModel<RoadSideNonHappyPathViewModel>();
                return;
            }

            // Builds the keys the same way as ExecuteContinueCommandAsync, using the Values just
            // set.
            var listKey = new List<int>();
            foreach (var question in QuestionItems)
            {
                if (question.Value > 0 && !listKey.Contains(question.Value))
                {
                    listKey.Add(question.Value);
                }
            }

            QuestionsService.CustomerServiceRequest.Service.ServiceQAndA =
                new()
                {
                    Key = listKey
                };


            // Overwrites the request's name with the choice above, which may be empty.
            QuestionsService.CustomerServiceRequest.Service.Name = service;

            await _navigationService.PushViewModel<RoadSideMapViewModel>(QuestionsService.CustomerServiceRequest);
            // Runs only after the map page push completes.
            IsBusy = false;
        }

        /// <summary>
        /// Fire-and-forget: the event is built and sent on a thread-pool task that the caller does
        /// not wait for, and any exception inside is discarded. QuestionItems and Service.Name are
        /// read when the task runs, not when this method is called.
        /// </summary>
        private void TrackQuestions()
        {
            Task.Run(async () =>
            {
                try
                {
                    EventServiceRequest eventServiceRequest = new EventServiceRequest();

                    eventServiceRequest.ClientTypeId = 1;
                    eventServiceRequest.EventTypeId = 1;
                    eventServiceRequest.EventCategoryTypeId = 1;
                    // Policy comes from the base view model; if reading it throws, the event is
                    // silently not sent.
                    eventServiceRequest.PolicyNumber = Policy.PolicyNumber;
                    eventServiceRequest.EventDetails = new List<EventDetail>();

                    foreach (var item in QuestionItems)
                    {
                        EventDetail eventDetail = new EventDetail();
                        // This first value is always replaced by the service-based id further
                        // down.
                        eventDetail.EventAttributeId = 1;
                        eventDetail.EventKey = item.Title;

                        int eventAttributeId;
                        // Maps the service name to an attribute id. Names not listed, including
                        // TOW and an empty name, get 3.
                        switch (QuestionsService.CustomerServiceRequest.Service.Name)
                        {
                            case "FB":
                                eventAttributeId = 1;
                                break;
                            case "JS":
                                eventAttributeId = 2;
                                break;
                            case "LDT":
                                eventAttributeId = 4;
                                break;
                            case "LO":
                                eventAttributeId = 5;
                                break;
                            case "LUF":
                                eventAttributeId = 6;
                                break;
                            case "TC":
                                eventAttributeId = 7;
                                break;
                            case "MSR":
                                eventAttributeId = 8;
                                break;
                            default:
                                eventAttributeId = 3;
                                break;
                        }

                        eventDetail.EventAttributeId = eventAttributeId;
                        // Questions whose title contains "How many people" are recorded as "1To2"
                        // for No and ">2" for Yes. Other questions record Yes or No, and an
                        // unanswered question records "-".
                        if (item.Title.Contains("How many people"))
                        {
                            eventDetail.EventValue = item.IsNo ? "1To2" : (item.IsYes ? ">2" : "-");
                        }
                        else
                        {
                            eventDetail.EventValue = item.IsNo ? "No" : (item.IsYes ? "Yes" : "-");
                        }

                        eventServiceRequest.EventDetails.Add(eventDetail);
                    }

                    // Awaited only inside the background task, so navigation in the caller does
                    // not wait for it.
                    await _eventsService.SubmitEventRequestAsync(eventServiceRequest);
                }
                catch
                {
                }
            });
        }
    }
}
