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
