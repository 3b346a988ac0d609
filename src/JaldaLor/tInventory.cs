/*
 * A MemoryPack-serializable record of an item id, a nullable quantity and insert and update
 * stamps, with no logic of its own.
 */
using MemoryPack;

namespace JaldaLor;

#region NetMemoryPack
[MemoryPackable]
public partial class tInventory
{
    public int                      wItemId;
    public decimal?                 dblQty;
    public System.DateTimeOffset?   dtInsert;
    public string                   sOperInsert;
    public System.DateTimeOffset?   dtUpdate;
    public string                   sOperUpdate;
}

#endregion
