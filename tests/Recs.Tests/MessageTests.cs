/*
 * Checks that the recs message types serialize to snake_case JSON names and read back into the
 * same values, and that each request class carries its expected message type number. Requests are
 * built in code, serialized with default JsonSerializer options, inspected through JsonNode paths
 * and then deserialized again. Replies are deserialized from literal JSON instead. The tests share
 * no state and can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using Xunit;

namespace Elladex.Messaging.GptProxy.Recs.Tests;

public class MessageTests
{
    [Fact]
    public void GrowStageRequestWritesTheOtherSidesNamesAndReadsBack()
    {
        var request = new GetSeasonFieldGrowStageEvaluationRequest
        {
            CropName = "Wheat",
            GrowStages = new List<CropVarietyGrowStageDto> { new() { Number = 1, Name = "Tillering", Min = 10, Max = 20 } },
            SowingDate = new DateOnly(2026, 4, 20),
            PrevCrop = "Peas",
            Region = "South",
            Operations = new List<SeasonFieldOperationDto>
            {
                new()
                {
                    Date = new DateOnly(2026, 5, 2),
                    OperationName = "Fertilizing",
                    Materials = new[] { new OperationMaterial { Name = "Urea", ConsumptionPerNa = 1.5m, Unit = "kg" } },
                },
            },
            ActiveAutumnTemperatureCondition = 300,
        };

        // Default serializer options are used, so the snake_case names checked below must come
        // from the message types themselves.
        var json = JsonSerializer.Serialize(request);
        var node = JsonNode.Parse(json)!;

        // Property GrowStages lands under the singular key grow_stage, and dates serialize as
        // yyyy-MM-dd text, as 2026-04-20 shows.
        Assert.Equal("Tillering", (string)node["grow_stage"]![0]!["name"]!);
        Assert.Equal("2026-04-20", (string)node["sowing_date"]!);
        // The value set through ConsumptionPerNa must appear under consumption_per_ha, and the
        // decimal cast compares 1.5 exactly.
        Assert.Equal(1.5m, (decimal)node["operations"]![0]!["materials"]![0]!["consumption_per_ha"]!);
        Assert.Equal(300, (int)node["active_autumn_temperature_condition"]!);

        // Reading the same JSON back checks that each nested list and date survives the round
        // trip, not only that the names are right.
        var back = JsonSerializer.Deserialize<GetSeasonFieldGrowStageEvaluationRequest>(json)!;
        Assert.Equal(20, back.GrowStages.Single().Max);
        Assert.Equal(new DateOnly(2026, 5, 2), back.Operations.Single().Date);
        Assert.Equal("Urea", back.Operations.Single().Materials.Single().Name);
        Assert.Equal("Peas", back.PrevCrop);
    }

    [Fact]
    public void GrowStageReplyReadsEachStageItHolds()
    {
        // The reply is parsed from literal JSON that holds both stages, and the forecast dates
        // stay strings, so DateMax is compared as text.
        var both = JsonSerializer.Deserialize<GetSeasonFieldGrowStageEvaluationResponse>(
            """
            {"answer_id":"6f1c2a4e-0d1b-4a8e-9b35-2f0c6f9a1e77",
             "current_stage":{"number":2,"name":"Tillering","justification":"warm"},
             "next_stage":{"number":3,"name":"Heading","days_forecast_min":5,"days_forecast_max":9,
                           "date_min":"2026-06-01","date_max":"2026-06-05","justification":"sum"}}
            """)!;
        // AnswerId reads the answer_id string as a Guid, which is compared by value after
        // Guid.Parse.
        Assert.Equal(Guid.Parse("6f1c2a4e-0d1b-4a8e-9b35-2f0c6f9a1e77"), both.AnswerId);
        Assert.Equal("Tillering", both.CurrentStage!.Name);
        Assert.Equal(9, both.NextStage!.DaysForecastMax);
        Assert.Equal("2026-06-05", both.NextStage.DateMax);

        // A reply without next_stage must still parse and leave NextStage null, which is why the
        // sample program tests each stage before printing it.
        var currentOnly = JsonSerializer.Deserialize<GetSeasonFieldGrowStageEvaluationResponse>(
            """{"current_stage":{"number":2,"name":"Tillering","justification":"warm"}}""")!;
        Assert.Equal(2, currentOnly.CurrentStage!.Number);
        Assert.Null(currentOnly.NextStage);
    }

    [Fact]
    public void YieldForecastRequestWritesTheOtherSidesNamesAndReadsBack()
    {
        var work = new SeasonFieldDateWork
        {
            WorkName = "Sowing",
            Aggregate = new SeasonFieldDateWorkAggregate { TechniqueName = "Tractor" },
            Materials = new List<SeasonFieldDateWorkMaterial> { new() { MaterialName = "Seed", NormConsumption = 220m } },
        };
        var request = new GetSeasonFieldYieldForecastRequest
        {
            Crop = "Wheat",
            BeforeSowingData = new List<SeasonFieldDateInfoBeforeSowing>
            {
                new() { Date = new DateOnly(2026, 4, 1), MinTemperature = -2.5m, Works = new List<SeasonFieldDateWork> { work } },
            },
            AfterSowingData = new List<SeasonFieldDateInfoAfterSowing>
            {
                new() { Date = new DateOnly(2026, 5, 1), NDVI = 0.42m, StageName = "Tillering" },
            },
            PlanWorks = new List<SeasonFieldDateWork> { work },
            AdditionalInfo = new FieldAdditionalInfo { Humus = 4.1m },
            CurrentDate = new DateOnly(2026, 5, 10),
            HistoricalFields = new List<SeasonFieldYieldInfoDto>
            {
                new()
                {
                    // Season is a plain year number, 2025, while its NDVI readings carry full
                    // dates.
                    Season = 2025,
                    Yield = 5.2m,
                    FieldNdvi = new[] { new NdviDataDto { Date = new DateOnly(2025, 6, 1), Ndvi = 0.7m } },
                    FieldFertilizers = new List<FieldFertilizerInfoDto>
                    {
                        new()
                        {
                            Name = "NPK",
                            Dosage = 100m,
                            NutrientTypes = new List<FieldFertilizerIngredientInfoDto> { new() { Name = "N", Dosage = 16m } },
                        },
                    },
                },
            },
        };

        // One work object is shared by before_sowing_data and plan_works, so both lists serialize
        // the same content.
        var json = JsonSerializer.Serialize(request);
        var node = JsonNode.Parse(json)!;

        Assert.Equal("2026-04-01", (string)node["before_sowing_data"]![0]!["date"]!);
        Assert.Equal("Tractor", (string)node["before_sowing_data"]![0]!["works"]![0]!["aggregate"]!["technique_name"]!);
        // Property NDVI is written as lowercase ndvi, so the name mapping covers all-capital names
        // too.
        Assert.Equal(0.42m, (decimal)node["after_sowing_data"]![0]!["ndvi"]!);
        Assert.Equal("Tillering", (string)node["after_sowing_data"]![0]!["stage_name"]!);
        Assert.Equal(220m, (decimal)node["plan_works"]![0]!["materials"]![0]!["norm_consumption"]!);
        Assert.Equal(4.1m, (decimal)node["additional_info"]!["humus"]!);
        Assert.Equal("2025-06-01", (string)node["historical_fields"]![0]!["field_ndvi"]![0]!["date"]!);
        Assert.Equal(16m, (decimal)node["historical_fields"]![0]!["field_fertilizers"]![0]!["nutrient_types"]![0]!["dosage"]!);

        var back = JsonSerializer.Deserialize<GetSeasonFieldYieldForecastRequest>(json)!;
        Assert.Equal(-2.5m, back.BeforeSowingData.Single().MinTemperature);
        Assert.Equal("Seed", back.BeforeSowingData.Single().Works.Single().Materials.Single().MaterialName);
        Assert.Equal("Tillering", back.AfterSowingData.Single().StageName);
        Assert.Equal("Sowing", back.PlanWorks!.Single().WorkName);
        // Historical season data is checked down to fertilizer nutrients, three lists deep.
        var season = back.HistoricalFields.Single();
        Assert.Equal(5.2m, season.Yield);
        Assert.Equal(0.7m, season.FieldNdvi.Single().Ndvi);
        Assert.Equal("N", season.FieldFertilizers.Single().NutrientTypes.Single().Name);
    }

    [Fact]
    public void YieldForecastReplyReadsItsQualityParameters()
    {
        // The quality parameter's unit arrives under the PascalCase key UnitName while its sibling
        // keys are lowercase, and the test expects it to read into UnitName.
        var reply = JsonSerializer.Deserialize<GetSeasonFieldYieldForecastResponse>(
            """
            {"harvest":5.4,"harvest_date":"2026-08-15T00:00:00","description":"good",
             "quality_parameters":[{"name":"Protein","UnitName":"%","value":13.2}]}
            """)!;

        Assert.Equal(5.4m, reply.Harvest);
        // harvest_date carries a time part, so HarvestDate reads as a DateTime at midnight on
        // 2026-08-15.
        Assert.Equal(new DateTime(2026, 8, 15), reply.HarvestDate);
        var parameter = Assert.Single(reply.QualityParameters);
        Assert.Equal("Protein", parameter.Name);
        Assert.Equal("%", parameter.UnitName);
        Assert.Equal(13.2m, parameter.Value);
    }

    [Fact]
    public void ShiftSummaryRequestWritesItsTasksAndReadsBack()
    {
        var request = new GetShiftSummaryEvaluationRequest
        {
            ShiftType = "night",
            Tasks = new[] { new GroupingByTasksDto { TaskName = "Spraying" }, new GroupingByTasksDto { TaskName = "Harvesting" } },
        };

        var json = JsonSerializer.Serialize(request);
        // The whole JSON is compared as one string, so adding a property or changing property
        // order would fail this check.
        Assert.Equal("""{"shift_type":"night","tasks":[{"task_name":"Spraying"},{"task_name":"Harvesting"}]}""", json);

        var back = JsonSerializer.Deserialize<GetShiftSummaryEvaluationRequest>(json)!;
        Assert.Equal("night", back.ShiftType);
        // Task order is checked, with Spraying before Harvesting, since Assert.Equal compares the
        // sequences item by item.
        Assert.Equal(new[] { "Spraying", "Harvesting" }, back.Tasks.Select(t => t.TaskName));
    }

    [Fact]
    public void EachRequestCarriesItsMessageType()
    {
        // The numbers come from each class's MessageTypeAttribute. GetCustomAttribute returns null
        // when a class lacks it, and the null-forgiving operator then turns that into a
        // NullReferenceException rather than an assertion failure.
        Assert.Equal(6008, typeof(GetSeasonFieldGrowStageEvaluationRequest).GetCustomAttribute<MessageTypeAttribute>()!.Type);
        Assert.Equal(6010, typeof(GetSeasonFieldYieldForecastRequest).GetCustomAttribute<MessageTypeAttribute>()!.Type);
        Assert.Equal(6013, typeof(GetShiftSummaryEvaluationRequest).GetCustomAttribute<MessageTypeAttribute>()!.Type);
    }
}
