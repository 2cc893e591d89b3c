/*
 * Describes the payload for a yield forecast request: the field's soil, region, crop and variety,
 * daily weather and work records split at sowing, planned works, soil metrics, and past seasons of
 * yield, rainfall, NDVI and fertilizer. Nested records carry that per-season history, with each
 * fertilizer broken into named nutrient doses. Only the shape and the JSON key names are defined
 * here; nothing computes or checks values.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Elladex.Messaging.GptProxy.Recs;

[MessageType(6010)]
public class GetSeasonFieldYieldForecastRequest
{
    [JsonPropertyName("soil_type")]
    public string SoilType { get; set; } = null!;
    [JsonPropertyName("region")]
    public string Region { get; set; } = null!;
    [JsonPropertyName("crop")]
    public string Crop { get; set; } = null!;
    [JsonPropertyName("crop_variety")]
    public string CropVariety { get; set; } = null!;
    [JsonPropertyName("prev_crop")]
    public string PrevCrop { get; set; } = null!;
    /// <summary>
    /// The before and after lists use distinct element types; the after-sowing type extends the
    /// before-sowing one, so each after entry carries all the same weather and work keys plus ndvi
    /// and stage_name.
    /// </summary>
    [JsonPropertyName("before_sowing_data")]
    public List<SeasonFieldDateInfoBeforeSowing> BeforeSowingData { get; set; } = null!;
    [JsonPropertyName("after_sowing_data")]
    public List<SeasonFieldDateInfoAfterSowing> AfterSowingData { get; set; } = null!;
    /// <summary>
    /// Declared nullable yet initialised with null!, so it starts null either way, and an omitted
    /// plan_works key keeps it null.
    /// </summary>
    [JsonPropertyName("plan_works")]
    public List<SeasonFieldDateWork>? PlanWorks { get; set; } = null!;
    [JsonPropertyName("additional_info")]
    public FieldAdditionalInfo? AdditionalInfo { get; set; } = null!;
    [JsonPropertyName("current_date")]
    public DateOnly CurrentDate { get; set; }
    [JsonPropertyName("historical_fields")]
    public List<SeasonFieldYieldInfoDto> HistoricalFields { get; set; } = null!;
}

public record SeasonFieldYieldInfoDto
{
    [JsonPropertyName("season")]
    public int Season { get; set; }
    [JsonPropertyName("field_name")]
    public string FieldName { get; set; } = null!;
    [JsonPropertyName("sowing_date")]
    public DateOnly SowingDate { get; set; }
    [JsonPropertyName("harvest_date")]
    public DateOnly HarvestDate { get; set; }
    [JsonPropertyName("crop_variety")]
    public string CropVariety { get; set; } = null!;
    /// <summary>
    /// Yield and rainfall are nullable, so a past season can be sent without them, and under
    /// default options they serialize as JSON null.
    /// </summary>
    [JsonPropertyName("yield")]
    public decimal? Yield { get; set; }
    [JsonPropertyName("total_precipitation")]
    public decimal? TotalPrecipitation { get; set; }
    [JsonPropertyName("field_ndvi")]
    public IReadOnlyCollection<NdviDataDto> FieldNdvi { get; set; } = null!;
    [JsonPropertyName("field_fertilizers")]
    public List<FieldFertilizerInfoDto> FieldFertilizers { get; set; } = null!;
}

public record FieldFertilizerInfoDto
{
    [JsonPropertyName("dosage")]
    public decimal Dosage { get; set; }

    [JsonPropertyName("name")]
    public string Name { get; set; } = null!;

    [JsonPropertyName("nutrient_types")]
    public List<FieldFertilizerIngredientInfoDto> NutrientTypes { get; set; } = null!;
}

/// <summary>
/// Dosage format N:P:K:Ca:Mg:Fe:S:Cu:Zn:Mn:Mb:Bo:Co
/// </summary>
public record FieldFertilizerIngredientInfoDto
{
    [JsonPropertyName("name")]
    public string Name { get; set; } = null!;
    [JsonPropertyName("dosage")]
    public decimal Dosage { get; set; }
}

public class NdviDataDto
{
    [JsonPropertyName("date")]
    public DateOnly Date { get; set; }
    [JsonPropertyName("ndvi")]
    public decimal Ndvi { get; set; }
}
