/*
 * Checks behaviour built into contract classes: masked ToString on company export contracts,
 * copying and timing of lock info, round trips through DataContractSerializer, iteration counting
 * in scheduled task stages, nomenclature display names with stored modifiers, and the JSON
 * examples in setting descriptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using jalneLio.Service.Contracts.Api.Data.Nomenclature;
using jalneLio.Service.Contracts.Data;
using jalneLio.Service.Contracts.Data.Accounts;
using jalneLio.Service.Contracts.Data.AdminActions;
using jalneLio.Service.Contracts.Data.Locks;
using jalneLio.Service.Contracts.Data.Nomenclature;
using jalneLio.Service.Contracts.Data.ScheduledTask;
using Xunit;

namespace jalneLio.Service.Contracts.Tests;

public class ContractsBehaviourTests
{
    /// <summary>
    /// SecretContract lists ApiKey among its properties and returns its value, so the base ToString
    /// shows it and masks the value as '****'.
    /// </summary>
    private sealed class SecretContract : CompanyExportDataContract
    {
        public string ApiKey { get; set; }

        public override string[] GetPropertyNames() => new[] { nameof(Id), nameof(ApiKey), nameof(Revision) };

        public override object GetPropertyValue(string propName) =>
            propName == nameof(ApiKey) ? ApiKey : base.GetPropertyValue(propName);
    }

    [Fact]
    public void CompanyExportContractMasksSecrets()
    {
        var id = Guid.NewGuid();
        var contract = new SecretContract { Id = id, ApiKey = "secret", Revision = 7 };
        Assert.Equal($"SecretContract: Id: '{id}', ApiKey: '****', Revision: '7'.", contract.ToString());
        // A name outside GetPropertyNames falls through to the base class, which throws.
        Assert.Throws<ArgumentOutOfRangeException>(() => contract.GetPropertyValue("Name"));
        Assert.Equal("Revision", contract.GetPropertyDbColumnName("Revision"));
    }

    [Fact]
    public void LockInfoCopiesAndTimesItself()
    {
        var info = new LockInfo();
        var id = Guid.NewGuid();
        // The two-second timeout is expected back as TimeoutMs 2000 in the copy.
        info.Init(id, 5, "sync", true, false, TimeSpan.FromSeconds(2));
        // StartTime is moved 30 seconds back, and DurationMs is then expected to fall between 0
        // and 60000.
        info.StartTime = info.StartTime.AddSeconds(-30);
        info.CompanyName = "Cafe";
        info.WaitersCount = 3;
        // The copy is made on a thread-pool thread, yet ThreadId must match the original, so
        // CreateCopy copies the field instead of reading the current thread.
        var copy = Task.Run(info.CreateCopy).Result;
        Assert.Equal(2000, copy.TimeoutMs);
        Assert.Equal(id, copy.Id);
        Assert.Equal("sync", copy.Purpose);
        Assert.True(copy.IsWrite);
        Assert.InRange(info.DurationMs, 0, 60000);
        Assert.Equal(info.StartTime, copy.StartTime);
        Assert.Equal(info.ThreadId, copy.ThreadId);
        Assert.Equal("Cafe", copy.CompanyName);
        Assert.Equal(3, copy.WaitersCount);
    }

    [Fact]
    public void ContractsTravelThroughDataContractSerializer()
    {
        // The helper serializes to memory and rewinds the stream to position 0 so that ReadObject
        // reads from the start.
        T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using var stream = new MemoryStream();
            serializer.WriteObject(stream, value);
            stream.Position = 0;
            return (T)serializer.ReadObject(stream);
        }

        var command = RoundTrip(new AdminServiceCommand("reset", "Reset state", true));
        Assert.Equal("reset", command.Key);
        Assert.True(command.HasArgument);
        var request = RoundTrip(new UserBindingRequest { UserName = "user", CreateUserIfNotExist = true });
        Assert.True(request.CreateUserIfNotExist);
        // After the round trip, ToString still prints the flag as True and an empty bindings part.
        Assert.Equal("userName:user CreateUserIfNotExist:True bindings:", request.ToString());
    }

    [Fact]
    public void StageResultCountsIterationTime()
    {
        var stage = new ScheduledTaskStageResult("export");
        // There are two iterations: the first succeeds after about 50 ms, and the second reports
        // progress 3 and then fails with "boom". The lower bound of 40 ms leaves room for timer
        // slack.
        stage.StartIteration();
        Thread.Sleep(50);
        stage.SetSuccessfulIteration();
        stage.StartIteration();
        stage.ReportProgress(3);
        stage.SetFailedIteration("boom");
        var copy = stage.MakeCopy();
        Assert.Equal(2, copy.Iterations);
        Assert.Equal(1, copy.Fails);
        Assert.Equal(3, copy.Progress);
        Assert.Equal("boom", copy.LastErrorMessage);
        Assert.InRange(copy.ExecutionTime, 40, 10000);
    }

    [Fact]
    public void NomenclatureNamesAndStoredModifiers()
    {
        // A product shows as "Name (Code)", such as "Tea (T1)", while a category shows its name
        // only.
        var product = new NomenclatureInfo("Tea", "T1", NomenclatureInfoType.Product, NomenclatureWarningType.None, Guid.NewGuid(), null, null, false);
        var category = new NomenclatureInfo("Drinks", "D", NomenclatureInfoType.Category, NomenclatureWarningType.None, Guid.NewGuid(), null, null, false);
        Assert.Equal("Tea (T1)", product.DisplayName);
        Assert.Equal("Drinks", category.DisplayName);

        // An empty ChildModifiers list in the DTO is stored as null, while MaxAmount is copied.
        var stored = ProductWithModifiersPlain.GroupModifierInfoStored.FromDto(
            new GroupModifierInfoDto { ModifierId = Guid.NewGuid(), MaxAmount = 2, ChildModifiers = new List<ChildModifierInfoDto>() });
        Assert.Null(stored.ChildModifiers);
        Assert.Equal(2, stored.MaxAmount);
    }

    [Fact]
    public void BizSettingDescriptionsCarryJsonExamples()
    {
        // The description text carries a JSON example of per-company batch sizes.
        Assert.Contains("[{\"CompanyId\":123,\"BatchSize\":1000},", BizSettingDescriptions.CompanyExport.SpecificBatchSizes);
    }
}
