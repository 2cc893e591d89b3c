using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Elladex.Messaging.GptProxy.Recs;

/// <summary>
/// Asks for the current and next growth stage of one field's crop. The JSON names come from the
/// attributes, so a C# property can be renamed safely but a changed JSON name breaks the other
/// side. The stage list goes out under the singular key "grow_stage". A missing key leaves
/// GrowStages and Operations null, and PrevCrop and Region null too, since null! only quiets the
/// compiler. The autumn and spring sums are whole numbers, while the season sum is a decimal.
/// </summary>
[MessageType(6008)]
public class GetSeasonFieldGrowStageEvaluationRequest
{
    /// <summary>
    /// Crop Name
    /// </summary>
    [JsonPropertyName("crop_name")]
    public string? CropName { get; set; }
    /// <summary>
    /// Crop Variety Name
    /// </summary>
    [JsonPropertyName("crop_variety_name")]
    public string? CropVarietyName { get; set; }
    /// <summary>
    /// фазы развития культуры, актуальные для сорта на данном
    /// поле. 
    /// </summary>
    [JsonPropertyName("grow_stage")]
    public List<CropVarietyGrowStageDto> GrowStages { get; set; }
    /// <summary>
    /// Sowing date
    /// </summary>
    [JsonPropertyName("sowing_date")]
    public DateOnly SowingDate { get; set; }
    /// <summary>
    /// Current Date (server date)
    /// </summary>
    [JsonPropertyName("current_date")]
    public DateOnly CurrentDate { get; set; }
    /// <summary>
    /// Active Temperature Condition
    /// Сумма активных температур для текущей даты от даты посева
    /// </summary>
    [JsonPropertyName("active_temperature_condition")]
    public decimal ActiveTemperatureCondition { get; set; }
    /// <summary>
    /// Total Precipitation (сумма план осадков для текущей даты от даты посева)
    /// </summary>
    [JsonPropertyName("total_precipitation")]
    public decimal TotalPrecipitation { get; set; }
    /// <summary>
    /// Soil Temperature at sowing
    /// </summary>
    [JsonPropertyName("soil_temperature_at_sowing")]
    public decimal SoilTemperatureAtSowing { get; set; }
    /// <summary>
    /// Prev Crop
    /// </summary>
    [JsonPropertyName("prev_crop")]
    public string PrevCrop { get; set; } = null!;
    /// <summary>
    /// Region
    /// </summary>
    [JsonPropertyName("region")]
    public string Region { get; set; } = null!;
    /// <summary>
    /// Soil Type
    /// </summary>
    [JsonPropertyName("soil_type")]
    public string? SoilType { get; set; }
    /// <summary>
    /// Операции, ранее проведенные на поле в данном сезоне (до текущей даты)
    /// </summary>
    [JsonPropertyName("operations")]
    public List<SeasonFieldOperationDto> Operations { get; set; }
    /// <summary>
    /// Cultivation type
    /// </summary>
    [JsonPropertyName("cultivation_type")]
    public int CultivationType { get; set; }
    /// <summary>
    /// Сумма активных температур с 15 августа по 15 ноября
    /// </summary>
    [JsonPropertyName("active_autumn_temperature_condition")]
    public int ActiveAutumnTemperatureCondition { get; set; }
    /// <summary>
    /// Сумма активных температур с 1 марта по 1 мая
    /// </summary>
    [JsonPropertyName("active_spring_temperature_condition")]
    public int ActiveSpringTemperatureCondition { get; set; }
}
