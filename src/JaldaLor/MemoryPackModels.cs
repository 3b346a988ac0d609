/*
 * Defines four MemoryPack-serializable classes that carry report metadata: report definitions,
 * report categories, per-report parameters and per-report schedule frequency flags. Records relate
 * through shared values: wReportId appears in every class except tReportCateg, and nRptCategId
 * appears in both tReport and tReportCateg. Each trailing comment names the SQL column type that a
 * field corresponds to.
 */
using MemoryPack;
using System;


namespace JaldaLor
{
    [MemoryPackable]
    public partial class tReport
    {
        /// <summary>
        /// MemoryPack's default sequential layout serializes these public fields in declaration
        /// order. Reordering fields, or inserting one before existing fields, in any of these
        /// classes changes the binary format of data that is already serialized.
        /// </summary>
        public Int32 wReportId = 0; // int
        public Int32? nLocalizedName = null; // int
        public string sNameDefault = null; // varchar
        /// <summary>
        /// Holds the same kind of value as tReportCateg.nRptCategId; null means no category is set.
        /// </summary>
        public Int32? nRptCategId = null; // int
        public Int32? nDisplaySeq = null; // int
        public string sProcPrepareName = null; // varchar
        public string sProcRetrieveName = null; // varchar
        public Int32? nReportEngine = null; // int
        public string sDescription = null; // varchar
        public Int32? nLocalizedDescr = null; // int
        public string sReportFile = null; // varchar
        public bool bSecured = false; // bit
        public bool bSchedEligible = false; // bit
        public bool bHasDateRange = false; // bit
    }

    [MemoryPackable]
    public partial class tReportCateg
    {
        public Int32 nRptCategId = 0; // int
        public string sReportCateg = null; // varchar
        public Int32? nCategLocalized = null; // int
        public string sDescription = null; // varchar
        public Int32? nDescrLocalized = null; // int
    }

    [MemoryPackable]
    public partial class tReportParam
    {
        public Int32 wReportId = 0; // int
        public Int32 nParmNo = 0; // int
        public Int32? nParmDisplayLocalized = null; // int
        public string sParmDisplay = null; // varchar
        public Int32? nParmDispSeq = null; // int
        /// <summary>
        /// Holds a smallint column in a nullable Int32, which can represent every smallint value.
        /// </summary>
        public Int32? wParmType = null; // smallint
        public Int32 nMaxLen = 0; // int
        public Int32? nCollectWith = null; // int
        public bool bParmOptional = false; // bit
        public string sNotes = null; // varchar
        public bool bPrepareParm = false; // bit
        public bool bRetrieveParm = false; // bit
        public Int32 nRetrieveParmNo = 0; // int
        public Int32 nPrepareParmNo = 0; // int
        public string sParmData = null; // varchar
        public string sSchedDayValue = null; // varchar
        public string sSchedWkValue = null; // varchar
        public string sSchedMoValue = null; // varchar
        public string sSchedQtrValue = null; // varchar
        public string sSchedYrValue = null; // varchar
    }

    [MemoryPackable]
    public partial class tReportSched
    {
        public Int32 wReportId = 0; // int
        /// <summary>
        /// Each flag is an independent bool, one per schedule frequency, so several can be true at
        /// once.
        /// </summary>
        public bool bDaily = false; // bit
        public bool bWeekly = false; // bit
        public bool bMonthly = false; // bit
        public bool bQuarterly = false; // bit
        public bool bYearly = false; // bit
    }

}
