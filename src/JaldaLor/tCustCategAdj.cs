using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
public partial class tCustCategAdj
{
    /// <summary>
    /// Together with wItemId, this names the category and item that the adjustment applies to.
    /// </summary>
    public int nCustCategId; // VALLAREN field: nCustCategID int (4) NOT NULL
    public int wItemId; // VALLAREN field: wItemID int (4) NOT NULL
    /// <summary>
    /// Null means the source row has no adjustment, which is distinct from a zero adjustment.
    /// </summary>
    public decimal? hCustCategAdj; // VALLAREN field: hCustCategAdj float (8)
    public bool bAdjIsPercent; // VALLAREN field: bAdjIsPercent bit (1) NOT NULL

    public DateTimeOffset? dtInsert; // VALLAREN field: dtInsert datetime (8) NOT NULL
    public string? sOperInsert; // VALLAREN field: sOperInsert varchar (50) NOT NULL

    public DateTimeOffset? dtUpdate; // VALLAREN field: dtUpdate datetime (8)
    public string? sOperUpdate; // VALLAREN field: sOperUpdate
}
