/*
 * Declares a flat record of public fields that the MemoryPack source generator turns into a
 * binary-serializable type. The class carries no logic of its own, so callers fill and read every
 * value. Nullable members let a missing value round-trip as null instead of zero.
 */
using MemoryPack;

namespace JaldaLor;

#region NetMemoryPack
[MemoryPackable]
public partial class tInvAll
{
    /// <summary>
    /// MemoryPack lays out members in declaration order, so inserting or reordering fields changes
    /// the binary format. This field is non-nullable and holds the default DateTimeOffset when
    /// unset.
    /// </summary>
    public System.DateTimeOffset      dtProcess;
    public int                        wId;
    public int                        nMani;
    public int?                       wCustId;
    public int?                       wBillToId;
    public int?                       wItemId;
    public string                     sSerialNo;
    public decimal?                   hQty;
    public int?                       nBodyCnt;
    public decimal?                   cTax1;
    public decimal?                   cTax2;
    public decimal?                   cTax3;
    public decimal?                   cPrice;
    public bool                       bManualPrice;
    public decimal?                   cTimeAdj;
    public decimal?                   cWeekdayAdj;
    public decimal?                   cGroupAdj;
    public decimal?                   cDZAdj;
    public decimal?                   cCashAdj;
    public decimal?                   cTeamAdj;
    public decimal?                   cCategAdj;
    public decimal?                   cPersAdj;
    public decimal?                   hWeight;
    public int?                       nSeat;
    public string                     sComment;
    public int?                       nTeamNo;
    public System.DateTimeOffset?     dtInsert;
    public string                     sOperInsert;
    public System.DateTimeOffset?     dtUpdate;
    public string                     sOperUpdate;
    public int?                       wRelatedTo;
    public string                     sMachine;
}

#endregion
