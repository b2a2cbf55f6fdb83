using System.Collections.Generic;

namespace SyleVel.Standard.Models.Auxiliary;

/// <summary>
/// Represents an auxiliary data model.
/// </summary>
public class AuxDataModel
{
    public string Id { get; set; }
    public IDictionary<string, string> Attributes { get; set; }

    /// <summary>
    /// Represents a dictionary with grouped attributes.
    /// The key of the outer dictionary represents the group name.
    /// The key of the inner dictionary represents the category name.
    /// The value of the inner dictionary represents a dictionary with attribute key-value pairs.
    /// </summary>
    public Dictionary<string, Dictionary<string, Dictionary<string, string>>> GroupedAttributes { get; set; }
    /// <summary>
    /// Both dictionaries start empty, never null, so callers can add entries without checking.
    /// </summary>
    public AuxDataModel()
    {
        Attributes = new Dictionary<string, string>();
        // The inner dictionaries are not created here; callers must create each group and category
        // before adding attributes.
        GroupedAttributes = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
    }

    /// <summary>
    /// The id is stored as given, including null; the collections are initialised the same way as
    /// in the parameterless constructor.
    /// </summary>
    public AuxDataModel(string id)
    {
        Id = id;
        Attributes = new Dictionary<string, string>();
        GroupedAttributes = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
    }
}
