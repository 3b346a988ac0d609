using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
public partial class tEventParticipant
{
    /// <summary>
    /// Matches tEvent.wEventId. Field order defines the packed layout, so keep it unchanged.
    /// </summary>
    public int wEventId; // VALLAREN field: wEventID int (4) NOT NULL
    public int wCustId; // VALLAREN field: wCustID int (4) NOT NULL
    public int nSlots; // VALLAREN field: nSlots int (4) NOT NULL
    public bool bInstructor; // VALLAREN field: bInstructor bit (1) NOT NULL
    public string sNotes; // VALLAREN field: sNotes varchar (100) NOT NULL
    public int nTeamId; // VALLAREN field: nTeamID int (4) NOT NULL
}
