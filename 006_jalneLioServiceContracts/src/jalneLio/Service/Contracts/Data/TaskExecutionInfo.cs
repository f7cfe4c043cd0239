/*
 * Progress report of a batch task. One constructor records the finish time, batch size, progress,
 * total and step name; the other records only an error message. Both set Success to false, and
 * neither sets Completed or PreviousExecutionFailed, so those stay false until assigned.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data {
	[DataContract]
	public class TaskExecutionInfo {
		protected TaskExecutionInfo() { }

		public TaskExecutionInfo(DateTimeOffset finishAt, int batchSize, int progress, int total, string stepName) {
			Success = false;
			FinishAt = finishAt;
			BatchSize = batchSize;
			Progress = progress;
			Total = total;
			StepName = stepName;
		}

		public TaskExecutionInfo(string errorMessage) {
			Success = false;
			ErrorMessage = errorMessage;
		}

		/// <summary>
		/// Wire names come from the Name values, so renaming a property keeps the payload
		/// unchanged, while changing a Name breaks existing readers.
		/// </summary>
		[DataMember(Name = "startedAt")]
		public DateTimeOffset FinishAt { get; set; }

		[DataMember(Name = "batchSize")]
		public int BatchSize { get; set; }

		[DataMember(Name = "success")]
		public bool Success { get; set; }

		[DataMember(Name = "completed")]
		public bool Completed { get; set; }

		[DataMember(Name = "previousExecutionFailed")]
		public bool PreviousExecutionFailed { get; set; }

		[DataMember(Name = "progress")]
		public int Progress { get; set; }

		[DataMember(Name = "total")]
		public int Total { get; set; }

		[DataMember(Name = "stepName")]
		public string StepName { get; set; }

		[DataMember(Name = "errorMessage")]
		public string ErrorMessage { get; set; }
	}
}
