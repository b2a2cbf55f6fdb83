/*
 * Builds the roadside-assistance question list and steps through it. RoadSideQuestionsData keeps
 * one static list: FillAsync fetches questions from the roadside service, keeps those matching the
 * service code, sorts them, turns them into RoadSideQuestion objects and links dependent questions
 * to their parents. If that yields nothing or throws, it falls back to a fixed set of
 * resource-text questions for the code. RoadSideQuestionsService holds its own list and current
 * question, and FillAnswer validates the current answer before moving on to the next question.
 */
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using SyleVel.LorsaRio.MobileApps.Core.Model.RoadSide.RoadSideQuestion;
using SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.MobileApps.Core.Services;

public class RoadSideQuestionsData
{
    /// <summary>
    /// Static, so all callers share one list, and every Fill call replaces it with a new instance.
    /// </summary>
    public static List<RoadSideQuestion> Questions { get; set; }

    /// <summary>
    /// Mobile -  RSA
    /// </summary>
    /// <returns></returns>
    public static async Task FillKestionKeyAsync()
    {
        // Replaces the shared list with a single text question; nothing is awaited, so the task
        // completes synchronously.
        Questions = new List<RoadSideQuestion>();
        Questions.Add(new RoadSideQuestion()
        {
            Title = Resources.AppResources.RoadSideQuestionsVehicleLocated,
            QuestionType = RoadSideQuestionType.Text
        });
    }

    /// <summary>
    /// Mobile -  RSA
    /// </summary>
    /// <param name="assistanceModelCode"></param>
    /// <param name="_roadSideService"></param>
    /// <param name="LoggingService"></param>
    /// <returns></returns>
    public static async Task FillAsync(string assistanceModelCode, IRoadSideService _roadSideService, Interfaces.ILoggingService LoggingService)
    {
        // A fresh list on each call keeps questions from an earlier service code from carrying
        // over.
        Questions = new List<RoadSideQuestion>();

        try
        {
            var _Questions = await _roadSideService.GetRoadsideQuestions();

            IEnumerable<RoadsideQuestionModel> query = null;
            // "TOW" is matched case-sensitively here, so "tow" filters on ServiceType instead;
            // both filters compare the upper-cased values.
            if (assistanceModelCode.Equals("TOW"))
            {
                query = _Questions.Items.Where(c => c.PrimaryServiceType.ToUpper().Equals(assistanceModelCode.ToUpper()));
            }
            else
            {
                query = _Questions.Items.Where(c => c.ServiceType.ToUpper().Equals(assistanceModelCode.ToUpper()));
            }

            var jsonmodel = JsonConvert.SerializeObject(query);

            // Index is the 1-based position in SortOrder order, so the third sorted question gets
            // index 3 and matches a "3:No" or "3:Yes" clause in SubmitRequest.
            var index = 1;
            foreach (var question in query.OrderBy(c => c.SortOrder))
            {
                var ques = new RoadSideQuestion();
                ques.Title = question.Question;
                ques.Id = question.QuestionId;
                ques.PrimaryServiceType = question.PrimaryServiceType;
                ques.ServiceType = question.ServiceType;

                // When the position appears in HappyPathAnswers, the question is marked for
                // unhappy-path checking and an empty Key gives Value -1; a non-numeric Key leaves
                // Value unset.
                if (SubmitRequest(question, index))
                {
                    ques.ValidateUnHappyPath = true;

                    if (string.IsNullOrEmpty(question.Key))
                    {
                        ques.Value = -1;
                    }
                    else
                    {
                        if (int.TryParse(question.Key, out int val))
                        {
                            ques.Value = val;
                        }
                    }
                }
                else
                {
                    // A non-numeric Key throws in int.Parse, which lands in the catch below and
                    // switches to the fallback list.
                    if (!string.IsNullOrEmpty(question.Key))
                    {
                        ques.Value = int.Parse(question.Key);
                    }
                }

                if (question.QuestionIdDependency > 0)
                {
                    // Only questions already added are searched, so a parent must sort before its
                    // child; otherwise the child is still flagged IsChild but linked to no parent.
                    var parent = Questions
                        .FirstOrDefault(c => c.Id == question.QuestionIdDependency);

                    if (parent != null)
                    {
                        parent.HasChild = true;
                        // The first child goes in Child; a second child creates Childs, seeded
                        // with the first one, so Childs holds every child once there are two or
                        // more.
                        if (parent.Child == null)
                        {
                            parent.Child = ques;
                        }
                        else
                        {
                            if (parent.Childs == null)
                            {
                                parent.Childs = new List<RoadSideQuestion>();
                                parent.Childs.Add(parent.Child);
                            }
                            parent.Childs.Add(ques);
                        }

                    }

                    ques.IsChild = true;
                }

                ques.QuestionIdDependency = question.QuestionIdDependency;

                Questions.Add(ques);

                index++;

            }
            // Returns only when at least one question was built; an empty match falls through to
            // the fixed questions.
            if (Questions.Count > 0)
            {
                return;
            }
        }
        catch (Exception LogException)
        {
            // The partly built list is cleared so the fallback questions are not mixed with API
            // questions.
            LoggingService.LogException(LogException, null, true);
            Questions.Clear();
        }

        // The code is upper-cased here, so any casing matches; codes not listed, TOW included,
        // leave Questions empty.
        switch (assistanceModelCode.ToUpper())
        {
            case "LDT":
            case "FB":
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsLDT01 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsLDT02 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsLDT03 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsLDT04, ValidateUnHappyPath = true, Value = 48 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsLDT05 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsLDT06 });
                break;
            case "LO":
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsLO01, ValidateUnHappyPath = true, Value = 44 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsLO02 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsLO03 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsLO04, ValidateUnHappyPath = true, Value = 50 });
                break;
            case "JS":
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsJS01 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsJS02, Value = 28 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsJS03, Value = 27 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsJS04, Value = 2 });
                break;
            case "TC":
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsTC01, ValidateUnHappyPath = true, Value = 29 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsTC02 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsTC03 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsTC04 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsTC05 });
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsTC06 });
                break;
            case "LUF":
                Questions.Add(new RoadSideQuestion() { Title = Resources.AppResources.RoadSideQuestionsLUF01 });
                break;
        }
    }
    
    /// <summary>
    /// Splits HappyPathAnswers on commas, removes spaces and looks for an exact "index:No" or
    /// "index:Yes". For "1:Yes, 3 : No" and index 3, the clause " 3 : No" becomes "3:No" and the
    /// method returns true. Matching is case-sensitive, and a null HappyPathAnswers throws, which
    /// FillAsync's catch turns into the fallback list.
    /// </summary>
    static bool SubmitRequest(RoadsideQuestionModel question, int index)
    {
        var happyClauses = question.HappyPathAnswers.Split(",");

        var query = happyClauses.Where(c => c.Trim().Replace(" ", string.Empty).Equals($"{index}:No"));
        var query2 = happyClauses.Where(c => c.Trim().Replace(" ", string.Empty).Equals($"{index}:Yes"));

        if ((query != null && query.Count() > 0) || (query2 != null && query2.Count() > 0))
        {
            return true;
        }

        return false;
    }
}

/// <summary>
/// Callers must set Questions and CurrentQuestion before FillAnswer; CurrentQuestion is expected to
/// be the list entry whose IsCurrent is true.
/// </summary>
public class RoadSideQuestionsService
{
    /// <summary>
    /// Mobile -  RSA
    /// </summary>
    public NsdCustomerServiceRequest CustomerServiceRequest { get; set; }

    /// <summary>
    /// Mobile -  RSA
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// Mobile -  RSA
    /// </summary>
    public List<RoadSideQuestion> Questions { get; set; }

    /// <summary>
    /// Mobile -  RSA
    /// </summary>
    public RoadSideQuestion CurrentQuestion { get; set; }

    /// <summary>
    /// Mobile -  RSA
    /// </summary>
    /// <returns></returns>
    public bool FillAnswer()
    {
        // An invalid answer returns false and leaves the current question in place; a valid answer
        // on the last question returns true without moving.
        if (IsValidAnswer())
        {
            if (!CurrentQuestion.IsLast)
            {
                // The current position is found through the IsCurrent flag, not by reference, so
                // exactly one question should carry it; the flag then moves to the following
                // question.
                var index = Questions.FindIndex(c => c.IsCurrent);
                if (index <= Questions.Count)
                {
                    CurrentQuestion.IsCurrent = false;
                    CurrentQuestion = Questions[index + 1];
                    CurrentQuestion.IsCurrent = true;
                }
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Mobile -  RSA
    /// </summary>
    public bool IsValidAnswer()
    {
        // TextNumber answers count as valid when Value's string form is non-empty, YesNo answers
        // always count as valid, and any other type is invalid. The result is stored in IsValid.
        // An exception, such as a null CurrentQuestion, returns false without setting IsValid.
        try
        {
            var valAnw = false;
            if (CurrentQuestion.QuestionType == RoadSideQuestionType.TextNumber)
            {
                if (!string.IsNullOrEmpty(CurrentQuestion.Value.ToString()))
                    valAnw = true;
            }
            else if (CurrentQuestion.QuestionType == RoadSideQuestionType.YesNo)
            {
                var val = CurrentQuestion.Value;
                valAnw = true;
            }

            CurrentQuestion.IsValid = valAnw;
            return valAnw;
        }
        catch
        {
            return false;
        }
    }

    internal void InitQuestions()
    {

    }
}
