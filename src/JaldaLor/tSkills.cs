/*
 * Holds one skill-level row that MemoryPack can write to and read from bytes.
 */
using MemoryPack;

namespace JaldaLor;

[MemoryPackable()]
public partial class tSkills
{
    /// <summary>
    /// Fields are serialized in declaration order, so reordering them changes the binary layout.
    /// </summary>
    public int nId;
    public string sSkillLevel;
    public int? nSeq;
    public int? nDaysTilNotCurrent;
    public bool bDefault;
    public bool bActive;
}
