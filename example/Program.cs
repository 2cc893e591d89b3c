/*
 * Builds a grow-stage evaluation request, prints the message type number taken from its class
 * attribute and then the request as JSON, and finally reads one JSON reply from standard input and
 * prints whichever of the current and next stages it holds.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using Elladex.Messaging.GptProxy.Recs;

var request = new GetSeasonFieldGrowStageEvaluationRequest
{
    CropName = "Winter wheat",
    GrowStages = new List<CropVarietyGrowStageDto>
    {
        new() { Number = 1, Name = "Tillering", Min = 10, Max = 20 },
        new() { Number = 2, Name = "Heading", Min = 40, Max = 55 },
    },
    SowingDate = new DateOnly(2026, 9, 20),
    CurrentDate = new DateOnly(2026, 10, 15),
    ActiveTemperatureCondition = 420.5m,
    PrevCrop = "Peas",
    Region = "South",
    Operations = new List<SeasonFieldOperationDto>(),
};

Console.WriteLine(typeof(GetSeasonFieldGrowStageEvaluationRequest).GetCustomAttribute<MessageTypeAttribute>()!.Type);
Console.WriteLine(JsonSerializer.Serialize(request));

// Reads all of standard input as a single JSON reply, so the call returns only when the input
// ends.
var reply = JsonSerializer.Deserialize<GetSeasonFieldGrowStageEvaluationResponse>(Console.In.ReadToEnd())!;
if (reply.CurrentStage is { } current)
{
    Console.WriteLine($"current stage: {current.Number} {current.Name} ({current.Justification})");
}
if (reply.NextStage is { } next)
{
    Console.WriteLine($"next stage: {next.Number} {next.Name}, {next.DateMin} to {next.DateMax} ({next.Justification})");
}
