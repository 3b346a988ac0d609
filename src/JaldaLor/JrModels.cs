/*
 * Defines three MemoryPack-serializable classes; the partial keyword lets MemoryPack's source
 * generator add the serialization code, and their public fields are the serialized members.
 * tPmtAll has the same fields as tPmt plus a leading dtProcess.
 */
using MemoryPack;

namespace JaldaLor
{
    /// <summary>
    /// tPmt 資料模型
    /// </summary>
    [MemoryPackable]
    public partial class tPmt
    {
        /// <summary>
        /// MemoryPack's default layout follows declaration order, so reordering or inserting fields
        /// here changes the binary format of stored or sent data.
        /// </summary>
        public int wId;
        public int? wCustId;
        public int? wBillToId;
        public int? nTransType;
        public int? nMethodId;
        /// <summary>
        /// Starts as null despite its non-nullable type; null! only silences the compiler warning.
        /// </summary>
        public string sComment = null!;
        public decimal? cAmount;
        public int? wReemItemId;
        public string? sSerialNo;
        public DateTimeOffset? dtInsert;
        public string? sOperInsert;
        public DateTimeOffset? dtUpdate;
        public string? sOperUpdate;
        public int? wRelatedTo;
        public string? sMachine;
    }

    [MemoryPackable]
    public partial class tPmtAll
    {
        public DateTimeOffset dtProcess;
        public int wId;
        public int? wCustId;
        public int? wBillToId;
        public int? nTransType;
        public int? nMethodId;
        public string? sComment;
        public decimal? cAmount;
        public int? wReemItemId;
        public string? sSerialNo;
        public DateTimeOffset? dtInsert;
        public string? sOperInsert;
        public DateTimeOffset? dtUpdate;
        public string? sOperUpdate;
        public int? wRelatedTo;
        public string? sMachine;
    }

    [MemoryPackable]
    public partial class tPmtMethod
    {
        public int nTypeId;
        public string sDescr = null!;
        public int? nSeq;
        public bool bIsCrCard;
        public bool bActive;
        public int? nLocalizedDescrId;
        public string? sDescrDefault;
    }
}
