/*
 * Holds an organization's Google Pay pass settings: an enable flag, a push-instead-of-SMS flag, a
 * push endpoint, and the branding texts, images, colour, phone and links shown on the pass. Three
 * constructors build an empty object, one bound only to an organization id, or a fully populated
 * one. Every member uses a bare DataMember, so all are optional on the wire and none is validated.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Settings
{
    [DataContract]
    public class GooglePaySettings
    {
        public GooglePaySettings()
        {
        }

        public GooglePaySettings(Guid organizationId)
        {
            OrganizationId = organizationId;
        }

        /// <summary>
        /// Chains to the id-only constructor first, then assigns every property from its arguments,
        /// so no member keeps its default.
        /// </summary>
        public GooglePaySettings(Guid organizationId, Guid? corporateNutritionId, bool isEnabled, bool usePushInsteadSms,
            Guid? pushEndpointId, string programLogo, string organizationName, string programName, string heroImage,
            string hexBackgroundColor, string description, string phone, string link1, string link2)
            : this(organizationId)
        {
            OrganizationId = organizationId;
            CorporateNutritionId = corporateNutritionId;
            IsEnabled = isEnabled;
            UsePushInsteadSms = usePushInsteadSms;
            PushEndpointId = pushEndpointId;
            ProgramLogo = programLogo;
            OrganizationName = organizationName;
            ProgramName = programName;
            HeroImage = heroImage;
            HexBackgroundColor = hexBackgroundColor;
            Description = description;
            Phone = phone;
            Link1 = link1;
            Link2 = link2;
        }

        [DataMember]
        public Guid OrganizationId { get; set; }

        [DataMember]
        public Guid? CorporateNutritionId { get; set; }

        [DataMember]
        public bool IsEnabled { get; set; }

        [DataMember]
        public bool UsePushInsteadSms { get; set; }

        [DataMember]
        public Guid? PushEndpointId { get; set; }

        [DataMember]
        public string ProgramLogo { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string ProgramName { get; set; }

        [DataMember]
        public string HeroImage { get; set; }

        /// <summary>
        /// Stored as plain text with no format check, so whatever string the caller passes is sent
        /// unchanged.
        /// </summary>
        [DataMember]
        public string HexBackgroundColor { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Phone { get; set; }

        [DataMember]
        public string Link1 { get; set; }

        [DataMember]
        public string Link2 { get; set; }
    }
}
