/*
 * Declares a MemoryPack-serializable invoice record holding optional customer, bill-to and item
 * references, a quantity with price, tax and adjustment amounts, and insert and update audit
 * stamps.
 */
using System;
using MemoryPack;

namespace JaldaLor;

// Summary:
//     Free-form Invoice
[MemoryPackable]
public partial class tInv
{
	public int wId; // PK
    public int nMani;

    /// <summary>
    /// These references are nullable, so an invoice may lack a customer, a bill-to party or an
    /// item.
    /// </summary>
    public int? wCustId;
    public int? wBillToId;
    public int? wItemId;
    public string? sSerialNo;

    public decimal? hQty;
    public int? nBodyCnt;
    public decimal? cTax1;
    public decimal? cTax2;
    public decimal? cTax3;
    public decimal? cPrice;
    public bool bManualPrice;
    public decimal? cTimeAdj;
    public decimal? cWeekdayAdj;
    public decimal? cGroupAdj;
    public decimal? cDZAdj;
    public decimal? cCashAdj;
    public decimal? cTeamAdj;
    public decimal? cCategAdj;
    public decimal? cPersAdj;

    public decimal? hWeight;
    public int? nSeat;

    public string? sComment;

    public int? nTeamNo;
    public DateTimeOffset? dtInsert;
    public string? sOperInsert;
    public DateTimeOffset? dtUpdate;
    public string? sOperUpdate;
    public int? wRelatedTo;
    public string? sMachine;
}
