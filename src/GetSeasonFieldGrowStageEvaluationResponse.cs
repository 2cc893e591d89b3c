/*
 * Defines the reply to a grow-stage evaluation and the nested types that
 * GetSeasonFieldGrowStageEvaluationRequest sends: past operations with their per-hectare
 * materials, and the variety's list of stages. Every type is a plain property bag mapped to
 * snake_case JSON keys by System.Text.Json attributes, with no logic of its own. The reply names
 * the current stage and forecasts the next one, each with a justification text, and is tied back
 * to its exchange by answer and conversation ids.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Elladex.Messaging.GptProxy.Recs;

public class GetSeasonFieldGrowStageEvaluationResponse
{
    /// <summary>
    /// A Guid absent from the JSON deserializes to Guid.Empty rather than failing, so an unset id
    /// cannot be told apart from an all-zero one.
    /// </summary>
    [JsonPropertyName("answer_id")]
    public Guid AnswerId { get; set; }
    [JsonPropertyName("conversation_id")]
    public Guid ConversationId { get; set; }
    /// <summary>
    /// Both stage objects are nullable, and a reply without either key leaves that property null,
    /// so readers must check before use.
    /// </summary>
    [JsonPropertyName("next_stage")]
    public GetSeasonFieldGrowStageEvaluationNextStageResponse? NextStage { get; set; }
    [JsonPropertyName("current_stage")]
    public GetSeasonFieldGrowStageEvaluationCurrentStageResponse? CurrentStage { get; set; }
}

public class SeasonFieldOperationDto
{
    /// <summary>
    /// Операция проводилась: [Date]
    /// </summary>
    [JsonPropertyName("date")]
    public DateOnly Date { get; set; }
    /// <summary>
    /// Название операции - Выполнялось в соответствии с технологической картой: [OperationName]
    /// </summary>
    [JsonPropertyName("operation_name")]
    public string OperationName { get; set; } = null!;
    /// <summary>
    /// Norms consumption of material - Были использованы следующие материалы на 1 га: [Ingredients]
    /// </summary>
    [JsonPropertyName("materials")]
    public IReadOnlyCollection<OperationMaterial> Materials { get; set; } = null!;
}

public class OperationMaterial
{
    /// <summary>
    /// material name [Ingredient.Name]
    /// </summary>
    [JsonPropertyName("name")]
    public string Name { get; set; } = null!;
    /// <summary>
    /// norms consumption for 1 hectar [Ingredient.ConsumptionPerNa]
    /// </summary>
    [JsonPropertyName("consumption_per_ha")]
    public decimal ConsumptionPerNa { get; set; }
    /// <summary>
    /// measurement unit for ingredient [Ingredient.MeasurementUnit]
    /// </summary>
    [JsonPropertyName("unit")]
    public string Unit { get; set; } = null!;
}

public class CropVarietyGrowStageDto
{
    [JsonPropertyName("number")]
    public int Number { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; } = null!;
    [JsonPropertyName("min")]
    public int Min { get; set; }
    [JsonPropertyName("max")]
    public int Max { get; set; }
}

public class GetSeasonFieldGrowStageEvaluationNextStageResponse
{
    [JsonPropertyName("number")]
    public int Number { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; } = null!;
    /// <summary>
    /// The next stage arrives twice, as a range of day counts and as a date range, and the date
    /// range is kept as raw strings that callers must parse themselves.
    /// </summary>
    [JsonPropertyName("days_forecast_min")]
    public int DaysForecastMin { get; set; }
    [JsonPropertyName("days_forecast_max")]
    public int DaysForecastMax { get; set; }
    [JsonPropertyName("date_min")]
    public string DateMin { get; set; } = null!;
    [JsonPropertyName("date_max")]
    public string DateMax { get; set; } = null!;
    [JsonPropertyName("justification")]
    public string Justification { get; set; } = null!;
}

public class GetSeasonFieldGrowStageEvaluationCurrentStageResponse
{
    [JsonPropertyName("number")]
    public int Number { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; } = null!;
    [JsonPropertyName("justification")]
    public string Justification { get; set; } = null!;
}
