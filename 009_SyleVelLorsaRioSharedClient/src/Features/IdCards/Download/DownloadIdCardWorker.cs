/*
 * Generates ID cards and polls for them per unit number, and reports progress through four static
 * events that all worker instances share. RequestIdCardAsync does one of three things: it serves a
 * finished card, starts a generation job, or resumes a stored one. It then hands off to
 * DownloadIdCardAsync, which polls until the document bytes arrive, the attempt limit is hit or
 * cancellation is requested. RequestedIdCards holds each unit's job id and state and is written to
 * session storage after every change, so InitializeAsync can reload it and resume unfinished jobs.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.IDCards;
using SyleVel.LorsaRio.Shared.Client.Core;
using SyleVel.LorsaRio.Shared.Client.Features.Household;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.IdCards.Download
{

    public class IdCardDownloadEventArgs
    {
        public int UnitNumber { get; set; }
        public string? Data { get; set; }
        public List<string>? Messages { get; set; }
    }

    public class IdCardDownloadStatus
    {
        public Guid JobId { get; set; }
        public BackgroundServiceState State { get; set; }
    }

    public class DownloadIdCardWorker
    {
        protected readonly IDownloadIdCardService _downloadIdCardService;
        protected readonly IHouseholdService _householdService;
        protected readonly StateManagerContainer _state;

        /// <summary>
        /// Static, so a handler attached once receives events raised by any worker.
        /// </summary>
        public static event Func<IdCardDownloadEventArgs, Task>? IdCardRequested;
        public static event Func<IdCardDownloadEventArgs, Task>? IdCardSlow;
        public static event Func<IdCardDownloadEventArgs, Task>? IdCardReady;
        public static event Func<IdCardDownloadEventArgs, Task>? IdCardFailed;

        /// <summary>
        /// Keyed by unit number, so each unit has at most one job. A Complete entry's job id is
        /// reused to download again without regenerating.
        /// </summary>
        public Dictionary<int, IdCardDownloadStatus> RequestedIdCards = new();

        public DownloadIdCardWorker                 // Constructor Injection sets our IoC services to our local copies of the services.
        (
            IDownloadIdCardService downloadIdCardService,
            IHouseholdService householdService,
            StateManagerContainer state
        )
        {
            _downloadIdCardService = downloadIdCardService;
            _householdService = householdService;
            _state = state;
        }

        public async Task InitializeAsync()
        {
            // Restores saved jobs and starts a poll for each Requested one without awaiting it,
            // using the default interval and limits. This includes jobs that were Running when
            // saved, since SaveStateAsync stores those as Requested.
            if (await _state.Session.HasKeyAsync("IdCardDownloadStatus"))
            {
                RequestedIdCards = await _state.Session.GetAsync<Dictionary<int, IdCardDownloadStatus>>("IdCardDownloadStatus");


            foreach (var id in RequestedIdCards.Where(id => id.Value.State == BackgroundServiceState.Requested))
            {
                _ = DownloadIdCardAsync(id.Key);
            }
            }
                
        }

        /// <summary>
        /// Saves a copy in which Running becomes Requested, so a job that was mid-poll when saved
        /// is treated by a later InitializeAsync as one to resume. Complete entries are saved
        /// unchanged.
        /// </summary>
        protected async Task SaveStateAsync()
        {
            await _state.Session.SetAsync(
                "IdCardDownloadStatus",
                RequestedIdCards.ToDictionary(id => id.Key, id => new IdCardDownloadStatus
                {
                    JobId = id.Value.JobId,
                    State = id.Value.State == BackgroundServiceState.Running ? BackgroundServiceState.Requested : id.Value.State
                }));
        }

        public async Task RequestIdCardAsync(IPolicy policy, int employeeNumber, int unitNumber = 0, int interval = 5000, int slowWarningAttempts = 12, int maxAttempts = 0, CancellationToken cancellationToken = default)
        {
            // A Complete entry is served by downloading its stored job again and raising
            // IdCardReady, with no new generation and no polling.
            if (RequestedIdCards.ContainsKey(unitNumber) && RequestedIdCards[unitNumber].State == BackgroundServiceState.Complete)
            {

                var downloadResult = await _downloadIdCardService.DownloadGeneratedIdCardAsync(RequestedIdCards[unitNumber].JobId);

                if (IdCardReady != null)
                {
                    await IdCardReady.Invoke(new IdCardDownloadEventArgs()
                    {
                        UnitNumber = unitNumber,
                        Data = "data:application/pdf;base64," + Convert.ToBase64String(downloadResult.Value.DocumentByteStream),
                        Messages = new List<string>() { SharedStrings.Get("DownloadIdCard:Complete") }
                    });
                }
                return;
            }


            else if (!RequestedIdCards.ContainsKey(unitNumber) || RequestedIdCards[unitNumber].State == default || RequestedIdCards[unitNumber].State == BackgroundServiceState.Requested)
            {
                // If not then we need to request one.
                if (!RequestedIdCards.ContainsKey(unitNumber))
                {
                    // Only a unit with no entry starts a new job. An entry in the default,
                    // Requested or Running state skips generation and goes straight to polling its
                    // stored job id.
                    if (IdCardRequested != null)
                    {
                        await IdCardRequested.Invoke(new IdCardDownloadEventArgs()
                        {
                            UnitNumber = unitNumber,
                            Messages = new List<string>() { SharedStrings.Get("DownloadIdCard:Start") }

                        });
                    }

                    var response = await _downloadIdCardService.GenerateIdCardAsync(policy.PolicyId, employeeNumber, unitNumber, policy.EndorsementNumber.GetValueOrDefault());

                    // On failure, the localized error text is put before the API messages and
                    // nothing is stored, so a later call for the same unit tries generation again.
                    if (!response.Successful)
                    {
                        if (IdCardFailed != null)
                        {
                            await IdCardFailed.Invoke(new IdCardDownloadEventArgs()
                            {
                                UnitNumber = unitNumber,
                                Messages = response.Messages.Prepend(SharedStrings.Get("DownloadIdCard:Error")).ToList()
                            });
                        }
                        return;
                    }

                    // Stored and saved before polling starts, so the job id is already in session
                    // storage while the poll runs.
                    RequestedIdCards[unitNumber] = new()
                    {
                        JobId = response.Value.JobId,
                        State = BackgroundServiceState.Running
                    };
                    await SaveStateAsync();
                }

            }

            // Not reached after a Complete entry was served; that path returns above.
            await DownloadIdCardAsync(unitNumber, interval, slowWarningAttempts, maxAttempts, cancellationToken);
        }

        public async Task DownloadIdCardAsync(int unitNumber, int interval = 5000, int slowWarningAttempts = 12, int maxAttempts = 0, CancellationToken cancellationToken = default)
        {
            // With the defaults, a poll runs every 5000 ms and IdCardSlow fires after 12, 24,
            // 36... pending polls, about once a minute plus request time. With maxAttempts 0 the
            // pre-incremented count never equals it, so polling continues until the bytes arrive
            // or cancellation is requested.
            int attempts = 0;
            // Cancellation is checked only here, before each poll. A delay that has already begun
            // runs to its end.
            while (!cancellationToken.IsCancellationRequested)
            {
                // Needs an entry for unitNumber. RequestIdCardAsync and InitializeAsync only call
                // this once such an entry exists.
                var response = await _downloadIdCardService.DownloadGeneratedIdCardAsync(RequestedIdCards[unitNumber].JobId);
                // Non-null document bytes mean the job has finished. A null means it is still
                // pending, and that poll counts as an attempt.
                if (response.Value.DocumentByteStream != null)
                {
                    RequestedIdCards[unitNumber] = new()
                    {
                        JobId = RequestedIdCards[unitNumber].JobId, // Keep the job ID, we use this as a caching mechanism to avoid regenerating id cards.
                        State = BackgroundServiceState.Complete 
                    };
                    await SaveStateAsync();

                    

                    if (IdCardReady != null)
                    {
                        await IdCardReady.Invoke(new IdCardDownloadEventArgs()
                        {
                            UnitNumber = unitNumber,
                            Data = "data:application/pdf;base64," + Convert.ToBase64String(response.Value.DocumentByteStream),
                            Messages = new List<string>() { SharedStrings.Get("DownloadIdCard:Complete") }
                        });

                    }

                    break;
                }

                // The limit check comes before the slow check, so when both match the same count
                // only IdCardFailed fires. For example, maxAttempts 24 with slowWarningAttempts 12
                // gives a slow warning at 12 and the timeout at 24.
                if (++attempts == maxAttempts)
                {
                    if (IdCardFailed != null)
                    {
                        await IdCardFailed.Invoke(new IdCardDownloadEventArgs()
                        {
                            UnitNumber = unitNumber,
                            Messages = new List<string>() { SharedStrings.Get("DownloadIdCard:Timeout") }
                        });
                    }

                    break;
                }
                else if (attempts % slowWarningAttempts == 0)
                {
                    if (IdCardSlow != null)
                    {
                        await IdCardSlow.Invoke(new IdCardDownloadEventArgs()
                        {
                            UnitNumber = unitNumber,
                            Messages = new List<string>() { SharedStrings.Get("DownloadIdCard:Slow") }
                        });
                    }
                }

                await Task.Delay(interval);
            }
        }

        /// <summary>
        /// Downloads a known job once, with no polling, state change or events, and returns the
        /// card as a PDF data URL.
        /// </summary>
        public async Task<string> DownloadCompletedIdCardAsync(Guid jobId)
        {
            var bytes = await _downloadIdCardService.DownloadGeneratedIdCardAsync(jobId);   
            return "data:application/pdf;base64," + Convert.ToBase64String(bytes.Value.DocumentByteStream);
        }
    }
}
