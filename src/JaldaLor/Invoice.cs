using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
public partial class Invoice: ITimestamped
{
    /// <summary>
    /// Lets summaries total invoices and payments through ITimestamped without knowing the concrete
    /// type.
    /// </summary>
    public decimal MoneyValue => Price;
    public string? ItemName;
    public decimal Price;
    public DateTimeOffset TimeStamp { get; set; }
    public string? Comment;
    public string? Load;

    public override string ToString() => $"{TimeStamp:d} {Price:N2} {ItemName} {Comment} {Load}";
}
