/*
 * Declares three flat data classes whose public fields MemoryPack serializes; they are partial so
 * its source generator can add the serialization code, and they share no state or calls.
 */
using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
public partial class lkpElement
{
    /// <summary>
    /// MemoryPack writes fields in declaration order, so reordering or inserting them breaks
    /// reading earlier serialized data.
    /// </summary>
    public int nTableId;
    public int wElementId;
    public string? sElementName;
    public string? sDisplayName;
    public int? wLocalizedNameId;
    public int? nLocalizedConfigKey;
    public bool bCustSearch;
    public string? sDataType;
    public int? nLength;
    public bool bExposeQry;
    public string? sListWithProc;
    public bool bEligForSum;
    public string? sHelpFile;
    public int? wHelpContext;
}

[MemoryPackable]
public partial class lkpPmtTransType
{
    public int nTransType;
    public string? sTransType;
}

[MemoryPackable]
public partial class lkpTable
{
    public int? nTableId;
    public string? sTableName;
    public string? sDisplayName;
    public int? wLocalizedNameId;
    public char? sAlias;
    public bool bExposeQry;
    public string? sHelpFile;
    public int? wHelpContext;
}
