/*
 * Display settings for one underwriting question, held in public fields.
 */
namespace SyleVel.Standard.Models.Api.Underwriting
{
    /// <summary>
    /// These members are fields, not properties, so reflection code that reads only properties will
    /// not see them.
    /// </summary>
    public class UWQuestionDisplayOption
    {
        public string UnderwritingName;
        public string UnderwritingGroup;
        public int DisplayOrder;
        public string ControlType;
        public string ToolTipHelpTxt;
        public string Page;
        public bool ReferEnabled;
        public string Trigger;
        public bool BackdatedEndmtEnable;
    }
}
