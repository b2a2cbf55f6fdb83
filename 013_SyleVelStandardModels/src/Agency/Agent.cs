using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Agency;

using System;
using Common;

/// <summary>
/// Class representing an agent.
/// </summary>
[Serializable]
public class Agent : Person
{
    /// <summary>
    /// Every property writes through Set on the Person base, so change tracking and notifications
    /// run for each assignment.
    /// </summary>
    private int _agentId;
    private string _agentGrade;
    private int _agentGroup;
    private CommissionLevelEnum _commissionLevel;
    private int _producerId;

    /// <summary>
    /// The parameterless constructor exists for serializers; it leaves the base's tracking options
    /// at their defaults.
    /// </summary>
    public Agent()
    {
    }

    /// <summary>
    /// The flags are passed unchanged to Person, which decides whether changes are recorded and
    /// whether property-changed events are suppressed.
    /// </summary>
    public Agent(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
    {
    }

    /// <summary>
    /// Gets or sets the ID of the agent.
    /// </summary>
    public int AgentId
    {
        get => _agentId;
        // Assigning through Set instead of writing the field directly keeps the change tracked.
        set => Set(ref _agentId, value);
    }

    /// <summary>
    /// Gets or sets the agentGrade property.
    /// </summary>
    public string AgentGrade
    {
        get => _agentGrade;
        set => Set(ref _agentGrade, value);
    }

    /// <summary>
    /// Gets or sets the agent group.
    /// </summary>
    public int AgentGroup
    {
        get => _agentGroup;
        set => Set(ref _agentGroup, value);
    }

    /// <summary>
    /// Gets or sets the commission level of the agent.
    /// </summary>
    public CommissionLevelEnum CommissionLevel
    {
        get => _commissionLevel;
        // An enum value not defined in CommissionLevelEnum is still stored without checking.
        set => Set(ref _commissionLevel, value);
    }

    /// <summary>
    /// Gets or sets the Producer ID for an agent.
    /// </summary>
    public int ProducerId
    {
        get => _producerId;
        set => Set(ref _producerId, value);
    }
}
