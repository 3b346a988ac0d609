/*
 * Invoice line mapped from a tInvAll row; the item name and load number are looked up in Workspace
 * tables, and Price serves as the ITimestamped amount.
 */
using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
public partial class Invoice: ITimestamped
{
    public decimal MoneyValue => Price;
    public string? ItemName;
    public decimal Price;
    public DateTimeOffset TimeStamp { get; set; }
    public string? Comment;
    public string? Load;

    [MemoryPackConstructor]
    public Invoice() { }

    public Invoice(tInvAll inv)
    {
        TimeStamp = inv.dtProcess;
        // A missing price becomes 0.
        Price = inv.cPrice ?? 0;
        Comment = inv.sComment;
        ItemName = inv.wItemId is int itemId ? Workspace.tPriceByItemId[itemId].sItem : null;
        // Null when no manifest list is keyed by this exact process time or none matches nMani.
        Load = Workspace.tManiByDay.TryGetValue(inv.dtProcess, out var manis)
            ? manis.FirstOrDefault(m => m.nMani == inv.nMani)?.nLoad?.ToString()
            : null;
    }

    public override string ToString() => $"{TimeStamp:d} {Price:N2} {ItemName} {Comment} {Load}";
}
