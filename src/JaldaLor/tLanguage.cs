/*
 * A MemoryPack-serializable record of a language entry. Its two non-nullable flags default to
 * false when unset.
 */
using MemoryPack;

namespace JaldaLor;

#region NetMemoryPack
[MemoryPackable]
public partial class tLanguage
{
    public int       nId;
    public int?      nSeq;
    public string    sName;
    public bool      bDefault;
    public bool      bActive;
}

#endregion
