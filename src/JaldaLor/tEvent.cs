using System;
using MemoryPack;

namespace JaldaLor;

[MemoryPackable]
public partial class tEvent
{
    public int wEventId; // VALLAREN field: wEventID int (4) NOT NULL
    public int nSchedId; // VALLAREN field: nSchedID int (4) NOT NULL
    /// <summary>
    /// DateTimeOffset keeps the offset with the instant, so packed values carry both.
    /// </summary>
    public DateTimeOffset dtStart; // VALLAREN field: dtStart datetime (8) NOT NULL
    public int nMaxPeople; // VALLAREN field: nMaxPeople int (4) NOT NULL
}
