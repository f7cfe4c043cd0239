/*
 * Cash register task carrying four strings, one for each corner of the customer display, plus a
 * maximum show time in milliseconds. The public constructor passes success, id and deviceId to the
 * base and stores the other five values. The protected constructor leaves the strings null and the
 * time at 0.
 */
using System;
using Brarovo.Framework.Data;
// ReSharper disable ConvertToAutoProperty

namespace Brarovo.Data
{
	[DataClass("CustomerDisplayTextTask")]
	public class CustomerDisplayTextTask : CashRegisterTask
	{
		private	int	maxShowTimeMillis;
		
		private	string	topLeft;
		
		private	string	topRight;
		
		private	string	bottomLeft;
		
		private	string	bottomRight;

		protected CustomerDisplayTextTask()
		{
		}

		public CustomerDisplayTextTask(bool success, Guid? id, Guid? deviceId, int maxShowTimeMillis, string topLeft, string topRight, string bottomLeft, string bottomRight) : base(success, id, deviceId)
		{
			this.maxShowTimeMillis = maxShowTimeMillis;
			this.topLeft = topLeft;
			this.topRight = topRight;
			this.bottomLeft = bottomLeft;
			this.bottomRight = bottomRight;
		}

		public int MaxShowTimeMillis
		{
			get { return maxShowTimeMillis; }
			set { maxShowTimeMillis = value; }
		}

		public string TopLeft
		{
			get { return topLeft; }
			set { topLeft = value; }
		}

		public string TopRight
		{
			get { return topRight; }
			set { topRight = value; }
		}

		public string BottomLeft
		{
			get { return bottomLeft; }
			set { bottomLeft = value; }
		}

		public string BottomRight
		{
			get { return bottomRight; }
			set { bottomRight = value; }
		}
	}
}
