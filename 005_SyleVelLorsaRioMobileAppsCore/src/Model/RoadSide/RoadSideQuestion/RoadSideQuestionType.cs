/*
 * Answer kinds for roadside questions, positional from Text at 0 to TextNumber at 4.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Model.RoadSide.RoadSideQuestion;

public enum RoadSideQuestionType
{
    Text, YesNo, Dropdown, Numeric, TextNumber
}
