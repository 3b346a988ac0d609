using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
public partial class Payment: ITimestamped
{
    /// <summary>
    /// A payment lowers the balance that invoices raise, so its value counts negative.
    /// </summary>
    public decimal MoneyValue => -Amount;
    /// <summary>
    /// The description of the payment method; empty where the method is unknown.
    /// </summary>
    public string Type = "";
    public decimal Amount;
    public DateTimeOffset TimeStamp { get; set; }
    public string? Comment;

    [MemoryPackConstructor]
    public Payment() { }

    public Payment(tPmtAll pmt)
    {
        TimeStamp = pmt.dtProcess;
        Comment = pmt.sComment;
        Amount = pmt.cAmount ?? 0;
        Type = Workspace.tPmtMethod.FirstOrDefault(m => m.nTypeId == pmt.nMethodId)?.sDescr ?? "";
    }

    public override string ToString() => $"{TimeStamp:d} {Amount:N2} {Type} {Comment}";
}
