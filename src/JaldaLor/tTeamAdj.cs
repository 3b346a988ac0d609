/*
 * Holds one adjustment per team and item, with insert and update audit fields, serialized through
 * MemoryPack.
 */
using MemoryPack;

namespace JaldaLor;

[MemoryPackable()]
public partial class tTeamAdj
{
    public int nTeamId;
    public int wItemId;
    /// <summary>
    /// decimal keeps base-ten values exact.
    /// </summary>
    public decimal hTeamAdj;
    public bool bTeamAdjIsPercent;
    public DateTimeOffset? dtInsert;
    public string? sOperInsert;
    public DateTimeOffset? dtUpdate;
    public string? sOperUpdate;
}
