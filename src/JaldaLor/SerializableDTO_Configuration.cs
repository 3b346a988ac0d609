/*
 * Declares three plain data classes, for configuration categories, configuration entries and
 * countries, each marked for MemoryPack so its source generator can emit a binary serializer. They
 * hold no logic and share no state.
 */
namespace JaldaLor;

using MemoryPack;

[MemoryPackable]
public partial class tConfigCateg
{
    /// <summary>
    /// MemoryPack writes members in declaration order by default, so reordering, inserting or
    /// removing fields changes the binary layout and breaks reading data written earlier.
    /// </summary>
    public int nCategId;
    public string? sCategDesc;
    public int? nLocalizedId;
    public int? nSeq;
    public bool bActive;
    public string? sDescr;
}

[MemoryPackable]
public partial class tConfig
{
    /// <summary>
    /// Nullable fields keep null distinct from zero, so an absent value survives a round trip.
    /// </summary>
    public int? nCateg;
    public bool bExposeBusDef;
    public bool bExposeBooking;
    public bool bExpostJrun;
    public int? nDisplaySeq;

    public string? sKey;
    public int nId;
    public string? sValue;
    public string? sDescr;
    public int? nLocalizedId;
    public string? sDataType;
    public int? wMinVal;
    public int? wMaxVal;
    public string? sMinVal;
    public string? sMaxVal;
    public int? nMaxLen;
    public string? sEnumQry;
    public string? sDisplayUsing;
    public string? sDocumentation;
    public string? sValuesList;
    public DateTimeOffset? dtInsert;
    public string? sInsertBy;
    public DateTimeOffset? dtUpdate;
    public string? sUpdateBy;
    public string? sHelpFile;
    public int? wHelpContextId;
    public bool bReserved;
    public int? nReserved;
    public int? wReserved;
    public double? dwReserved;
    public float?     snglReserved;
    public DateTimeOffset? dtReserved;
    public decimal? curReserved;
    public string? sReserved;
}

[MemoryPackable]
public partial class tCountry
{
    public int nId;
    public string? sName;
    public int? nSeq;
    public bool bDefault;
    public bool bActive;
}
