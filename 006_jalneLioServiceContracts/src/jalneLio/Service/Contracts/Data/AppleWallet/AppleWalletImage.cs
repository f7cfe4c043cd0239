/*
 * Image attached to a wallet program: an optional id, the image data as a string, a file name and
 * the image type, all set by the constructor.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AppleWallet
{
	[DataContract]
	public class AppleWalletImage
	{
		public AppleWalletImage(Guid? id, string imageData, string fileName, AppleWalletImageType imageType)
		{
			Id = id;
			ImageData = imageData;
			FileName = fileName;
			ImageType = imageType;
		}

		/// <summary>
		/// Id is nullable yet required, so the member must be present in a payload even when it
		/// carries null.
		/// </summary>
		[DataMember(Name = "id", IsRequired = true)]
		public Guid? Id { get; protected set; }
		[DataMember(Name = "imageData", IsRequired = true)]
		public string ImageData { get; protected set; }
		[DataMember(Name = "fileName", IsRequired = true)]
		public string FileName { get; protected set; }
		[DataMember(Name = "imageType", IsRequired = true)]
		public AppleWalletImageType ImageType { get; protected set; }
	}
}
