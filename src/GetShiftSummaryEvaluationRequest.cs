using System.Text.Json.Serialization;

namespace Elladex.Messaging.GptProxy.Recs;

/// <summary>
/// A missing "tasks" key leaves Tasks null despite the null! initializer.
/// </summary>
[MessageType(6013)]
public class GetShiftSummaryEvaluationRequest
{
    [JsonPropertyName("shift_type")]
    public string ShiftType { get; set; } = null!;
    [JsonPropertyName("tasks")]
    public GroupingByTasksDto[] Tasks { get; set; } = null!;
}

/// <summary>
/// One task of the shift that the summary is grouped by.
/// </summary>
public class GroupingByTasksDto
{
    [JsonPropertyName("task_name")]
    public string TaskName { get; set; } = null!;
}
