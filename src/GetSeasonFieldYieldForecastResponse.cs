/*
 * Holds the yield forecast reply and the helper types that GetSeasonFieldYieldForecastRequest
 * refers to: soil metrics, daily records before and after sowing, work entries with machinery and
 * materials, and quality parameters. The reply gives a harvest amount, a harvest date, a text
 * description and a list of named quality values with units.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Elladex.Messaging.GptProxy.Recs;

public class GetSeasonFieldYieldForecastResponse
{
    [JsonPropertyName("harvest")]
    public decimal Harvest { get; set; }
    /// <summary>
    /// Typed DateTime, unlike the DateOnly dates in the request, so code comparing it with those
    /// dates must convert between the two types.
    /// </summary>
    [JsonPropertyName("harvest_date")]
    public DateTime HarvestDate { get; set; }
    [JsonPropertyName("description")]
    public string Description { get; set; } = null!;

    [JsonPropertyName("quality_parameters")]
    public QualityParameterDto[] QualityParameters { get; set; } = null!;
}

/// <summary>
/// Every soil metric is a nullable decimal, so a measurement that is not known can be left null
/// instead of being sent as zero.
/// </summary>
public class FieldAdditionalInfo
{
    /// <summary>
    /// Балл бонитета
    /// </summary>
    [JsonPropertyName("beams")]
    public decimal? Beams { get; set; }
    /// <summary>
    /// Содержание солонцов
    /// </summary>
    [JsonPropertyName("solonets")]
    public decimal? Solonets { get; set; }
    /// <summary>
    /// Запас продуктивной влаги в метровом слое почвы
    /// </summary>
    [JsonPropertyName("productive_moisture_in_meter_soil_layer")]
    public decimal? ProductiveMoistureInMeterSoilLayer { get; set; }
    /// <summary>
    /// Гумус
    /// </summary>
    [JsonPropertyName("humus")]
    public decimal? Humus { get; set; }
    /// <summary>
    /// Азот
    /// </summary>
    [JsonPropertyName("nitrogen")]
    public decimal? Nitrogen { get; set; }
    /// <summary>
    /// Фосфор
    /// </summary>
    [JsonPropertyName("phosphorus")]
    public decimal? Phosphorus { get; set; }
    /// <summary>
    /// Калий
    /// </summary>
    [JsonPropertyName("potassium")]
    public decimal? Potassium { get; set; }
    /// <summary>
    /// Посевная годность
    /// </summary>
    [JsonPropertyName("seed_germination")]
    public decimal? SeedGermination { get; set; }
}

public class SeasonFieldDateInfoBeforeSowing
{
    [JsonPropertyName("date")]
    public DateOnly Date { get; set; }
    [JsonPropertyName("max_temperature")]
    public decimal? MaxTemperature { get; set; }
    [JsonPropertyName("min_temperature")]
    public decimal? MinTemperature { get; set; }
    [JsonPropertyName("avg_temperature")]
    public decimal? AvgTemperature { get; set; }

    [JsonPropertyName("precipitation_amount")]
    public decimal? PrecipitationAmount { get; set; }
    [JsonPropertyName("soil_temperature")]
    public decimal? SoilTemperature { get; set; }
    /// <summary>
    /// Has no initializer, so a record deserialized without a works key keeps it null; consumers
    /// should not assume an empty list.
    /// </summary>
    [JsonPropertyName("works")]
    public List<SeasonFieldDateWork> Works { get; set; }
}
/// <summary>
/// Inherits every before-sowing property, so its JSON holds the same date, weather and works keys,
/// with ndvi and stage_name added.
/// </summary>
public class SeasonFieldDateInfoAfterSowing : SeasonFieldDateInfoBeforeSowing
{
    [JsonPropertyName("ndvi")]
    public decimal? NDVI { get; set; }
    [JsonPropertyName("stage_name")]
    public string StageName { get; set; } = null!;
}

public class SeasonFieldDateWork
{
    [JsonPropertyName("work_name")]
    public string? WorkName { get; set; }
    [JsonPropertyName("aggregate")]
    public SeasonFieldDateWorkAggregate Aggregate { get; set; }
    [JsonPropertyName("materials")]
    public List<SeasonFieldDateWorkMaterial> Materials { get; set; }
}

public class SeasonFieldDateWorkAggregate
{
    [JsonPropertyName("technique_name")]
    public string? TechniqueName { get; set; }
    [JsonPropertyName("agricultural_machinery_name")]
    public string? AgriculturalMachineryName { get; set; }
}

public class SeasonFieldDateWorkMaterial
{
    [JsonPropertyName("material_name")]
    public string? MaterialName { get; set; }
    /// <summary>
    /// Non-nullable decimal, so a missing norm_consumption key yields 0, which cannot be told apart
    /// from a real zero rate.
    /// </summary>
    [JsonPropertyName("norm_consumption")]
    public decimal NormConsumption { get; set; }
    [JsonPropertyName("unit_type")]
    public string? UnitType { get; set; }
}
public class QualityParameterDto
{
    [JsonPropertyName("name")]
    public string Name { get; set; } = null!;
    /// <summary>
    /// The JSON key here is UnitName in Pascal case, unlike the snake_case keys elsewhere; with
    /// default case-sensitive matching, only that exact key fills the property.
    /// </summary>
    [JsonPropertyName("UnitName")]
    public string UnitName { get; set; } = null!;
    [JsonPropertyName("value")]
    public decimal Value { get; set; }
}
