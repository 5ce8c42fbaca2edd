using System;
using System.Threading;

namespace SolderaJudge.BuildIDS
{
    /// <summary>
    /// 雪花ID生成器: 41 bits of milliseconds since 2020-01-01 (UTC), 10 bits of worker id and
    /// 12 bits of sequence, so ids are unique and rising across threads of one process.
    /// </summary>
    public class Snowflake
    {
        private const int WorkerBits = 10;
        private const int SequenceBits = 12;
        private const long SequenceMask = (1L << SequenceBits) - 1;
        private static readonly DateTime Epoch = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private readonly long workerId;
        private readonly object gate = new object();
        private long lastTimestamp = -1;
        private long sequence;

        /// <summary>
        /// 共享实例
        /// </summary>
        public static Snowflake Instance { get; } = new Snowflake(1);

        private Snowflake(long workerId)
        {
            this.workerId = workerId;
        }

        /// <summary>
        /// 生成ID
        /// </summary>
        /// <returns>ID</returns>
        public long GetId()
        {
            lock (gate)
            {
                long timestamp = Math.Max(Now(), lastTimestamp);
                if (timestamp == lastTimestamp)
                {
                    sequence = (sequence + 1) & SequenceMask;
                    if (sequence == 0)
                    {
                        // The sequence ran out within this millisecond: wait for the next one.
                        while ((timestamp = Now()) <= lastTimestamp)
                        {
                            Thread.SpinWait(100);
                        }
                    }
                }
                else
                {
                    sequence = 0;
                }
                lastTimestamp = timestamp;
                return (timestamp << (WorkerBits + SequenceBits)) | (workerId << SequenceBits) | sequence;
            }
        }

        private static long Now()
        {
            return (long)(DateTime.UtcNow - Epoch).TotalMilliseconds;
        }
    }
}
