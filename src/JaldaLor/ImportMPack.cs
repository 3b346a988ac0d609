/*
 * Declares plain data classes with public fields and no logic, marked for MemoryPack's source
 * generator so that its serializer handles all reading and writing of them in binary form.
 */
namespace JaldaLor;

using System;
using MemoryPack;

[MemoryPackable] public partial class tQSource
{
    /// <summary>
    /// By default MemoryPack writes these fields in declaration order, so reordering, inserting or
    /// removing fields changes the binary layout and breaks reading of previously serialized data.
    /// </summary>
    public int nId;
    /// <summary>
    /// default! only silences the nullable warning; a new instance still holds null here until
    /// assigned or deserialized.
    /// </summary>
    public string strNameDisplay = default!;
    public string strDBSource = default!;
}

[MemoryPackable] public partial class tPriceTypes
{
    public int nId;
    public string sName = default!;
    public bool bActive;
    /// <summary>
    /// A nullable field keeps null distinct from zero through serialization.
    /// </summary>
    public int? nLocalizedId;
}

[MemoryPackable] public partial class tQueryLocal
{
    public int lQryId;
    public string sQryName = default!;
    public string sQryDescr = default!;
}

[MemoryPackable] public partial class tQueryLocalLine
{
    public int lQryId;
    public int nLineNo;
    public string sLineContents = default!;
}

[MemoryPackable] public partial class tRedeem
{
    public string sSerialNo = default!;
    public int wItemId;
    public int? wSoldTo;
    public DateTimeOffset? dtSold;
    public decimal? cSalePrice;
    public int? wRedeemedBy;
    public DateTimeOffset? dtRedeemed;
    public DateTimeOffset? dtInsert;
    public string? sOperInsert;
    public DateTimeOffset? dtUpdate;
    public string? sOperUpdate;
}

[MemoryPackable] public partial class tRental
{
    public DateTimeOffset dtSold = default!;
    public int wId = default!;
    public int wItemId = default!;
    public int wCustId = default!;
    public DateTimeOffset dtExpire = default!;
}
