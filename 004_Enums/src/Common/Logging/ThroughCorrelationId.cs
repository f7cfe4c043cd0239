/*
 * Per-async-flow correlation id that can be read and set directly, or generated once when it is
 * empty.
 */
using System;
using System.Threading;

namespace jalneLio.Common.Logging;

/// <summary>
/// Идентификатор корреляции текущего вызова, переносится через асинхронные потоки.
/// </summary>
public static class ThroughCorrelationId
{
    private static readonly AsyncLocal<Guid> Current = new AsyncLocal<Guid>();

    public static Guid CorrelationId
    {
        get => Current.Value;
        set => Current.Value = value;
    }

    public static void GenerateCorrelationIdIfEmpty()
    {
        // An id already flowing in from the caller is kept; only Guid.Empty is replaced.
        if (Current.Value == Guid.Empty)
            Current.Value = Guid.NewGuid();
    }
}
