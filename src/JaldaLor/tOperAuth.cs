/*
 * A MemoryPack-serializable record linking two integer ids to one bool, with nullable insert and
 * update stamps.
 */
using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
public partial class tOperAuth
{
    public int nOperId;
    public int nFunctionId;
    public bool bAuth;
    public DateTimeOffset? dtInsert;
    public string? sOperInsert;
    public DateTimeOffset? dtUpdate;
    public string? sOperUpdate;
}
