/*
 * Shared timestamp and amount of payments and invoices, serialized as a tagged union.
 */
using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
[MemoryPackUnion(0, typeof(Payment))]
[MemoryPackUnion(1, typeof(Invoice))]
public partial interface ITimestamped
{
    DateTimeOffset TimeStamp { get; }
    decimal MoneyValue { get; }
}
