using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.Model.RoadSide.RoadSideQuestion;

/// <summary>
/// One roadside question as the question pages show it: a yes/no question, or, when its type is
/// Text, a free-text answer. Value is the service key that a happy-path answer selects.
/// </summary>
public class RoadSideQuestion : ReactiveObject
{
    [Reactive] public int Id { get; set; }
    [Reactive] public string Title { get; set; }
    [Reactive] public string PrimaryServiceType { get; set; }
    [Reactive] public string ServiceType { get; set; }
    [Reactive] public RoadSideQuestionType? QuestionType { get; set; }
    [Reactive] public int Value { get; set; }
    [Reactive] public int QuestionIdDependency { get; set; }
    [Reactive] public bool IsLast { get; set; }
    [Reactive] public bool IsValid { get; set; }
    [Reactive] public bool ValidateUnHappyPath { get; set; }
    [Reactive] public bool IsYes { get; set; }
    [Reactive] public bool IsNo { get; set; }
    [Reactive] public bool IsCurrent { get; set; }
    [Reactive] public bool IsChild { get; set; }
    [Reactive] public bool HasChild { get; set; }
    [Reactive] public bool DisplayChild { get; set; }
    [Reactive] public bool UseRadioButtons { get; set; }
    [Reactive] public string QuestionText { get; set; }
    [Reactive] public RoadSideQuestion Parent { get; set; }
    [Reactive] public RoadSideQuestion Child { get; set; }
    [Reactive] public List<RoadSideQuestion> Childs { get; set; }

    public bool UseEditor => QuestionType == RoadSideQuestionType.Text;
    public bool IsYesOrNo => !UseEditor;
}
