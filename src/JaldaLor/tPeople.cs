/*
 * Holds one record of ids, flags, balances, dates and audit stamps as public fields, serialized by
 * code MemoryPack generates for this partial class.
 */
using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
public partial class tPeople
{
    /// <summary>
    /// MemoryPack writes fields in declaration order, so reordering or removing one breaks data
    /// already serialized.
    /// </summary>
    public string sCust;
    public int wCustId;
    public int? wBarCodeId;
    public int? wBillToId;
    public bool bShowForManifest;
    public DateTimeOffset? dtUSPAExpire;
    /// <summary>
    /// Non-nullable decimals default to zero, while nullable fields use null for no value.
    /// </summary>
    public decimal cTotBal;
    public decimal cTodayBal;
    public decimal cBalLimit;
    public int nContactStatus;
    public DateTimeOffset? dtReservePacked;
    public decimal? hPersonalAdj;
    public bool bAdjIsPercent;
    public bool bAdjJumpsOnly;
    public bool bSvcProvider;
    public bool bClearBlankCheck;
    public bool bStudent;
    public DateTimeOffset? dtWaiver;
    public string? sManifestFlag;
    public bool bFlagProhibit;
    public bool bInhibitWarnBal;
    public bool bInhibitAllWarns;
    public int? wNumberJumps;
    public decimal? hManifestWt;
    public DateTimeOffset? dtLastActive;
    public DateTimeOffset? dtFirstActive;
    public DateTimeOffset? dtLastJump;
    public DateTimeOffset? dtInsert;
    public string? sOperInsert;
    public DateTimeOffset? dtUpdate;
    public string? sOperUpdate;
    public int? nCategId;
    public int? nShowInLists;
    public int? nLangId;
    public bool bInUse;
    public bool bNeverBill;
}
