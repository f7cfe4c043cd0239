/*
 * Base data contract for one entry of a threshold setting. It holds a required id, a decimal
 * threshold, an optional comment and name, and an SMS template with a flag saying whether to send
 * it.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public abstract class AbstractThresholdSettingsItem
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = false)]
        public string CommentText
        {
            get;
            set;
        }

        [DataMember(IsRequired = false)]
        public string SmsTemplateText
        {
            get;
            set;
        }

        [DataMember(IsRequired = false)]
        public bool SendSms
        {
            get;
            set;
        }

        /// <summary>
        /// Optional decimal, so an absent value reads as 0.
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal Threshold
        {
            get;
            set;
        }

        [DataMember(IsRequired = false)]
        public string Name
        {
            get;
            set;
        }
    }
}
