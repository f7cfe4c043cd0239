using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using ProtoBuf;


namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    [ProtoContract]
    public sealed class BulkGuestOperationRequest
    {
        private BulkGuestOperationRequest()
        {
        }

        public BulkGuestOperationRequest(Guid organizationOrNetworkId, Guid[] loginEntryIds, string userName)
        {
            OrganizationOrNetworkId = organizationOrNetworkId;
            LoginEntryIds = loginEntryIds;
            UserName = userName;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public Guid OrganizationOrNetworkId { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public Guid[] LoginEntryIds { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(99, IsRequired = true)]
        public string UserName { get; private set;}
    }

    [DataContract]
    [ProtoContract]
    public class BulkOperationResult
    {
        [DataMember(IsRequired = true, Name = "total")]
        [ProtoMember(1, IsRequired = true)]
        public int Total { get; set; }

        [DataMember(IsRequired = true, Name = "succeeded")]
        [ProtoMember(2, IsRequired = true)]
        public int Succeeded { get; set; }

        [DataMember(IsRequired = true, Name = "failed")]
        [ProtoMember(3, IsRequired = true)]
        public int Failed { get; set; }

        public static BulkOperationResult Fail(int count)
        {
            return new BulkOperationResult { Total = count, Failed = count };
        }

        public static BulkOperationResult Success(int count)
        {
            return new BulkOperationResult { Total = count, Succeeded = count };
        }
    }

    [DataContract]
    public sealed class ChangeBalanceRequest
    {
        [DataMember(IsRequired = true)]
        public Guid LoginEntryId { get; set; }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; set; }

        [DataMember(IsRequired = true)]
        public decimal Sum { get; set; }

        [DataMember(IsRequired = false)]
        public Guid? SpecificLoginInfoId { get; set; }

        [DataMember(IsRequired = false)]
        public string Comment { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public sealed class ChangeGuestsBalancesRequest
    {
        private ChangeGuestsBalancesRequest()
        {
        }

        public ChangeGuestsBalancesRequest(Guid corporateNutritionOrganizationId, Guid[] loginEntryIds, string comment, bool notifyGuestsSms, bool notifyGuestsPush, string smsTemplate, string pushTemplate, string userName)
        {
            CorporateNutritionOrganizationId = corporateNutritionOrganizationId;
            LoginEntryIds = loginEntryIds;
            Sum = decimal.Zero;
            Comment = comment;
            NotifyGuestsSms = notifyGuestsSms;
            NotifyGuestsPush = notifyGuestsPush;
            SmsTemplate = smsTemplate;
            PushTemplate = pushTemplate;
            UserName = userName;
        }

        public ChangeGuestsBalancesRequest(Guid corporateNutritionOrganizationId, Guid[] loginEntryIds, decimal sum, string comment, bool notifyGuestsSms, bool notifyGuestsPush, string smsTemplate, string pushTemplate, string userName)
        {
            CorporateNutritionOrganizationId = corporateNutritionOrganizationId;
            LoginEntryIds = loginEntryIds;
            Sum = sum;
            Comment = comment;
            NotifyGuestsSms = notifyGuestsSms;
            NotifyGuestsPush = notifyGuestsPush;
            SmsTemplate = smsTemplate;
            PushTemplate = pushTemplate;
            UserName = userName;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public Guid CorporateNutritionOrganizationId { get; private set;}

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public Guid[] LoginEntryIds { get; private set; }

        [DataMember]
        [ProtoMember(3)]
        public decimal Sum { get; private set; }

        [DataMember]
        [ProtoMember(4)]
        public string Comment { get; private set; }

        [DataMember]
        [ProtoMember(5)]
        public bool NotifyGuestsSms { get; private set; }

        [DataMember]
        [ProtoMember(6)]
        public bool NotifyGuestsPush { get; private set; }

        [DataMember]
        [ProtoMember(7)]
        public string SmsTemplate { get; private set; }

        [DataMember]
        [ProtoMember(8)]
        public string PushTemplate { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(99, IsRequired = true)]
        public string UserName { get; private set;}
    }

    [DataContract]
    [ProtoContract]
    public class ConfirmVirtualCardRequest
    {
        public ConfirmVirtualCardRequest()
        {
        }

        public ConfirmVirtualCardRequest(Guid id, string confirmationCode)
        {
            Id = id;
            ConfirmationCode = confirmationCode;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public Guid Id { get; private set; }

        [DataMember(IsRequired = true)]
        [ProtoMember(2, IsRequired = true)]
        public string ConfirmationCode { get; private set; }
    }

    [DataContract]
    public class CorporateNutritionGuestsOperationResult
    {
        [Obsolete("For serialization only")]
        protected CorporateNutritionGuestsOperationResult()
        {
        }

        public CorporateNutritionGuestsOperationResult(int requestedGuestsCount, int affectedGuestsCount, string corporateNutritionProgramName)
        {
            RequestedGuestsCount = requestedGuestsCount;
            AffectedGuestsCount = affectedGuestsCount;
            CorporateNutritionProgramName = corporateNutritionProgramName;
        }

        [DataMember]
        public int RequestedGuestsCount { get; protected set; }

        [DataMember]
        public int AffectedGuestsCount { get; protected set; }

        [DataMember]
        public string CorporateNutritionProgramName { get; protected set; }
    }

    [DataContract]
    [ProtoContract]
    public class CreateGoogleCardResult
    {
        public CreateGoogleCardResult()
        {
        }

        public CreateGoogleCardResult(string javaScriptWebToken)
        {
            JavaScriptWebToken = javaScriptWebToken;
        }

        [DataMember(IsRequired = true)]
        [ProtoMember(1, IsRequired = true)]
        public string JavaScriptWebToken { get; private set; }
    }
}
