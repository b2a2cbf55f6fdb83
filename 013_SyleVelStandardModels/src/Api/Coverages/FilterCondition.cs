/*
 * Describes one filter rule that OptionGroups can list. Every property is marked Required.Always,
 * so Json.NET throws when input omits any of them or gives null. The JSON names match the property
 * names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using SyleVel.Standard.Models.Container.Enums;

namespace SyleVel.Standard.Models.Api.Coverages;

public class FilterCondition
{
    [JsonProperty(PropertyName = "Action",            Required = Required.Always)]
    public FilterAction Action { get; set; }

    [JsonProperty(PropertyName = "FilteredValue",     Required = Required.Always)]
    public IDictionary<string, string> FilteredValue { get; set; }

    [JsonProperty(PropertyName = "RuleName",          Required = Required.Always)]
    public string RuleName { get; set; }

    [JsonProperty(PropertyName = "RuleValue",         Required = Required.Always)]
    public string RuleValue { get; set; }

    [JsonProperty(PropertyName = "Priority",          Required = Required.Always)]
    public int Priority { get; set; }
}
