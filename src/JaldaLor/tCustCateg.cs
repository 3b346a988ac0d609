using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
public partial class tCustCateg
{
    /// <summary>
    /// Field order defines the packed layout, so keep it unchanged when editing.
    /// </summary>
    public int nId; // VALLAREN field: nID int (4) NOT NULL
    public string sCateg; // VALLAREN field: sCateg varchar (20) NOT NULL
    public string nSeq; // VALLAREN field: nSeq int (4) NOT NULL
    public bool bDefault; // VALLAREN field: bDefault bit (1) NOT NULL
    public bool bActive; // VALLAREN field: bActive bit (1) NOT NULL
}
