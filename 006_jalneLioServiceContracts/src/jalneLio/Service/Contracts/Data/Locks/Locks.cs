/*
 * Describes lock state. LockFilter is a plain options class with no data contract attributes.
 * LockInfo records one held or requested lock. Init stamps it with the calling thread, the current
 * time from SystemTime and the correlation id from ThroughCorrelationId. CreateCopy builds a new
 * instance through Init and then restores the source's stamped values. DurationMs is computed on
 * each read and has no DataMember, so it is not serialized.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Common;
using jalneLio.Common.Logging;

namespace jalneLio.Service.Contracts.Data.Locks
{
    public class LockFilter
    {
        public Guid OrganizationOrNetworkId { get; set; } = Guid.Empty;

        public bool OnlyLong { get; set; }
        public int? MinDurationMs { get; set; }
        public bool Overdue { get; set; }
        public bool WithoutPos { get; set; }
    }

    [DataContract]
    public class LockInfo
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = false)]
        public string CompanyName { get; set; }

        [DataMember(IsRequired = false)]
        public bool IsNetwork { get; set; }

        [DataMember(IsRequired = false)]
        public string CrmId { get; set; }

        [DataMember(IsRequired = true)]
        public short CompanyId { get; set; }

        [DataMember(IsRequired = false)]
        public string Purpose { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime StartTime { get; set; }

        [DataMember(IsRequired = false)]
        public int TimeoutMs { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsWrite { get; set; }

        [DataMember(IsRequired = true)]
        public bool IsLongLock { get; set; }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; set; }

        [DataMember(IsRequired = true)]
        public int ThreadId { get; set; }

        [DataMember(IsRequired = true)]
        public int WaitersCount { get; set; }

        /// <summary>
        /// Recomputed from the current time on every read. For example, a lock started 1.5 s ago
        /// gives 1500, because the cast drops any fractional milliseconds.
        /// </summary>
        public int DurationMs => (int)(SystemTime.UtcNow - StartTime).TotalMilliseconds;

        /// <summary>
        /// An instance built this way keeps default values until Init is called or the properties
        /// are set.
        /// </summary>
        public LockInfo()
        {
        }

        private LockInfo(Guid id, short companyId, string purpose, bool isWrite, bool isLongLock, TimeSpan timeout)
        {
            Init(id, companyId, purpose, isWrite, isLongLock, timeout);
        }

        public void Init(Guid id, short companyId, string purpose, bool isWrite, bool isLongLock, TimeSpan timeout)
        {
            Id = id;
            CompanyId = companyId;
            Purpose = purpose;
            // Records the thread that calls Init, so the lock is tied to whichever thread creates
            // or reinitializes it.
            ThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            IsWrite = isWrite;
            IsLongLock = isLongLock;
            // Truncates to whole milliseconds, so a 2.7 ms timeout is stored as 2. CreateCopy
            // rebuilds the TimeSpan from this int, so the copy has the truncated value.
            TimeoutMs = (int) timeout.TotalMilliseconds;
            StartTime = SystemTime.UtcNow;
            CorrelationId = ThroughCorrelationId.CorrelationId;
        }

        /// <summary>
        /// The constructor runs Init, which overwrites ThreadId, StartTime and CorrelationId with
        /// current values. The object initializer runs afterwards and puts back the source's
        /// values. For example, take a lock started 500 ms ago on thread 7 and copy it on thread
        /// 12. Init first sets 12 and the present time, then the initializer restores 7 and the old
        /// start, so the copy's DurationMs is still about 500.
        /// </summary>
        public LockInfo CreateCopy()
        {
            return new LockInfo(Id, CompanyId, Purpose, IsWrite, IsLongLock, TimeSpan.FromMilliseconds(TimeoutMs))
            {
                CompanyName = CompanyName, IsNetwork = IsNetwork, CrmId = CrmId, StartTime = StartTime,
                CorrelationId = CorrelationId, ThreadId = ThreadId, WaitersCount = WaitersCount
            };
        }
    }
}
