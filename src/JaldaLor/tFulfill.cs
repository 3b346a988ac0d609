using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
/// <summary>
/// Table for fulfillment of customer orders
/// </summary>
public partial class tFulfill
{
    /// <summary>
    /// Primary key
    /// </summary>
    public int wFulfillId;
    /// <summary>
    /// ID of tPublicationItem.
    /// </summary>
    public int wItemId;
    /// <summary>
    /// ID of tCust table.
    /// </summary>
    public int wCustId;
    /// <summary>
    /// Date of order
    /// </summary>
    public DateTimeOffset dtOrdered;
    /// <summary>
    /// Number of copies
    /// </summary>
    public int nQty;
    /// <summary>
    /// Have labels been printed for this order
    /// </summary>
    public bool bLabelPrinted;
    /// <summary>
    /// Set with dtShipped; the shown code does not tie the two, so a shipped row may still have no
    /// date.
    /// </summary>
    public bool bShipped;
    public DateTimeOffset? dtShipped;
    /// <summary>
    /// Audit stamps are nullable, so rows written without them still pack and unpack under
    /// MemoryPack.
    /// </summary>
    public DateTimeOffset? dtInsert;
    public string? sOperInsert;
    public DateTimeOffset? dtUpdate;
    public string? sOperUpdate;
}
