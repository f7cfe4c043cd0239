/*
 * Adds a nullable UocId to the inherited request validation result.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Data.RequestsValidation;

namespace jalneLio.Service.Contracts.Data.AdminActions
{
	[DataContract]
	public class UpdateUocIdResult : RequestValidationResult
	{
		[DataMember]
		public Guid? UocId { get; set; }
	}
}
