/*
 * Holds one status code with its text under a topic, serialized through MemoryPack.
 */
using MemoryPack;

namespace JaldaLor;

[MemoryPackable()]
public partial class tStatus
{
    public string? sTopic;
    public int nStatus;
    public string? sStatus;
    public int? nLocalizedId;
    public string? sDescrDefault;
}
