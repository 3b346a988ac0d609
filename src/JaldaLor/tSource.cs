/*
 * Holds one source row with a name, sequence and nullable default and active flags.
 */
using MemoryPack;

namespace JaldaLor;

[MemoryPackable()]
public partial class tSource
{
    public int nId;
    public string? sName;
    public int nSeq;
    public bool? bDefault;
    public bool? bActive;
}
