/*
 * Groups one day's invoices and payments with a balance for that date.
 */
using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
public partial class DailySummary
{
    public DateOnly Date;
    public ITimestamped[]? Details;
    public decimal Balance;
}
