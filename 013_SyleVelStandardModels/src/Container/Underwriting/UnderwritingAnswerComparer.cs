using SyleVel.Standard.Models.Underwriting;

namespace SyleVel.Standard.Models.Container.Underwriting;

/// <summary>
/// Two answers are equal when they answer the same question the same way; Id is left out, so a
/// renumbered answer still matches.
/// </summary>
public class UnderwritingAnswerComparer : IEqualityComparer<UnderwritingAnswer>
{
    public bool Equals(UnderwritingAnswer x, UnderwritingAnswer y)
    {
        if (ReferenceEquals(x, y))
            return true;
        if (x is null || y is null)
            return false;
        return x.QuestionId == y.QuestionId
            && x.AnswerBoolean == y.AnswerBoolean
            && x.AnswerRadio == y.AnswerRadio
            && x.AnswerText == y.AnswerText;
    }

    public int GetHashCode(UnderwritingAnswer obj) => obj.QuestionId;
}
