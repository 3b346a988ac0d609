using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
public partial class tCurrency
{
    /// <summary>
    /// MemoryPack packs these public fields in declaration order. Reordering, inserting or removing
    /// one changes the binary layout, so data packed earlier would no longer read back correctly.
    /// </summary>
    public int nId; // VALLAREN field: nID int (4) NOT NULL
    public string sName; // VALLAREN field: sName varchar (30) NOT NULL
    public string nSeq; // VALLAREN field: nSeq int (4) NOT NULL
    /// <summary>
    /// Nullable because the source column allows no value. Null stays distinct from a zero rate.
    /// </summary>
    public decimal? fsConversionRate; // VALLAREN field: fsConversionRate float (8)
    public bool bUseLocalFormat; // VALLAREN field: bUseLocalFormat bit (1) NOT NULL
    public string sSymbol; // VALLAREN field: sSymbol varchar (5) NOT NULL
    public int? nPositionOfSymbol; // VALLAREN field: nPositionOfSymbol int (4)
    public string sDecimal; // VALLAREN field: sDecimal varchar (5) NOT NULL
    public int? nDigitsAfterDec; // VALLAREN field: nDigitsAfterDec int (4)
    public string sDigitGroupSymbol; // VALLAREN field: sDigitGroupSymbol varchar (5) NOT NULL
    public int? nDigitsInGroup; // VALLAREN field: nDigitsInGroup int (4)
    public string sFormatForPrint; // VALLAREN field: sFormatForPrint varchar (20) NOT NULL
    public bool bDefault; // VALLAREN field: bDefault bit (1) NOT NULL
    public bool bActive; // VALLAREN field: bActive bit (1) NOT NULL
}
