/*
 * Finds, numbers and reconciles underwriting answers held in a dictionary keyed by int id. Ids are
 * meant to run from 1 upward. MaxId gives 0 for an empty set, so NextId starts at 1.
 * RemoveAndRenumber deletes one answer and shifts the higher ids down. Reconcile uses it to drop
 * current answers missing from an update list, then appends the update answers that are new, using
 * NextId.
 */
using System.Collections.Generic;
using System.Linq;
using SyleVel.Extensions;
using SyleVel.Standard.Models.Container.Underwriting;

namespace SyleVel.Standard.Models.Underwriting.Extensions;

public static class UnderwritingAnswerExtensions
{
    public static UnderwritingAnswer Get(this IDictionary<int, UnderwritingAnswer> answers, int id)
    {
        // Matches on each answer's Id property, not the key. It returns null when none match, and
        // SingleOrDefault throws if two answers share the Id.
        return answers.Values.Where(x => x.Id == id).SingleOrDefault();
    }

    public static UnderwritingAnswer GetOrCreate(this IDictionary<int, UnderwritingAnswer> answers, int id)
    {
        var answer = answers.Get(id);

        if (answer == null)
        {
            // The new answer is returned without being added to the dictionary.
            answer = new UnderwritingAnswer();
            answer.Id = id;
        }

        return answer;
    }

    public static int MaxId(this IEnumerable<UnderwritingAnswer> answers)
    {
        // The guard is needed because Max on an empty int sequence throws.
        if (answers.Count() == 0)
        {
            return 0;
        }

        return answers.Max(x => x.Id);
    }

    public static int MaxId(this IDictionary<int, UnderwritingAnswer> answers)
    {
        return answers.Values.MaxId();
    }

    public static int NextId(this IEnumerable<UnderwritingAnswer> answers)
    {
        // For ids 1, 2 and 5, this returns 6. Gaps are not reused.
        return answers.MaxId() + 1;
    }

    public static int NextId(this IDictionary<int, UnderwritingAnswer> answers)
    {
        return answers.Values.NextId();
    }

    public static IDictionary<int, UnderwritingAnswer> RemoveAndRenumber(IDictionary<int, UnderwritingAnswer> answers, int id)
    {
        // An unknown id leaves the dictionary as passed, not a copy.
        if (!answers.ContainsKey(id))
        {
            return answers;
        }

        answers.Remove(id);

        var maxId = answers.MaxId();

        // Each value whose Id is one above i moves down to i. For example, with ids 1, 2, 3 and 4
        // and removing 2, the ids 3 and 4 become 2 and 3. With ids 1, 2 and 4 and removing 2, Id 3
        // is not found and skipped, and 4 becomes 3.
        for (var i = id; i < maxId; i++)
        {
            var pickUp = i + 1;

            var update = answers.Get(pickUp);

            if (update == null)
            {
                continue;
            }

            // The Id changes on the shared answer object, so the caller's dictionary sees it too.
            update.Id = i;

            // The entry stays under its old key. Keys are brought in line with the Ids only by the
            // rebuild below.
            answers.AddOrUpdate(pickUp, update);
        }

        // Builds a new dictionary keyed by each answer's current Id. The input dictionary still
        // holds the old keys.
        return answers.Select(x => new KeyValuePair<int, UnderwritingAnswer>(x.Value.Id, x.Value)).ToDictionary(x => x.Key, x => x.Value);
    }

    public static Dictionary<int, UnderwritingAnswer> Reconcile(IDictionary<int, UnderwritingAnswer> currentAnswers, IList<UnderwritingAnswer> updateAnswers)
    {
        // Ids are captured before any removal and removed highest first, so no removal renumbers
        // an Id still to be removed.
        var removeIds = currentAnswers.Values.Except(updateAnswers, new UnderwritingAnswerComparer()).Select(x => x.Id).OrderByDescending(x => x).ToList();
        // Except is deferred, so this runs in the loop below, after the removals. Its second
        // sequence is the value collection of the dictionary passed in, which by then has lost the
        // removed answers and has renumbered Ids.
        var appendAnswers = updateAnswers.Except(currentAnswers.Values, new UnderwritingAnswerComparer());

        foreach (var id in removeIds)
        {
            // After the first removal, currentAnswers refers to the new dictionary that
            // RemoveAndRenumber returned.
            currentAnswers = RemoveAndRenumber(currentAnswers, id);
        }

        foreach (var answer in appendAnswers)
        {
            // The next id is recomputed for each answer, so remaining ids 1 and 2 give two
            // appended answers 3 and 4. The update answer objects themselves get these Ids.
            answer.Id = currentAnswers.NextId();
            currentAnswers.Add(answer.Id, answer);
        }

        // If nothing was removed, this is the caller's own dictionary, and the cast succeeds only
        // if it is a Dictionary.
        return (Dictionary<int, UnderwritingAnswer>)currentAnswers;
    }
}
