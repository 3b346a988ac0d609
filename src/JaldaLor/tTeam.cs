/*
 * Holds one team row with notes and insert and update audit fields, serialized through MemoryPack.
 */
using MemoryPack;

namespace JaldaLor;

[MemoryPackable()]
public partial class tTeam
{
    public int nId;
    public string? sName;
    public bool bActive;
    public int? wBillToId;
    /// <summary>
    /// DateTimeOffset keeps the offset along with the time, unlike DateTime.
    /// </summary>
    public DateTimeOffset? dtInsert;
    public string? sOperInsert;
    public DateTimeOffset? dtUpdate;
    public string? sOperUpdate;
    public string? sNotes;
}
