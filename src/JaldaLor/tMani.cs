/*
 * Holds one tMani record as public fields for MemoryPack serialization, with no logic of its own;
 * most values are nullable, so an unset value stays distinct from zero.
 */
using System;
using MemoryPack;

namespace JaldaLor
{
    [MemoryPackable]
    public partial class tMani
    {
        /// <summary>
        /// The only non-nullable integer, so a new instance holds 0 here until it is set.
        /// </summary>
        public int nMani;
        public int? nManiNo;
        public int? nPlaneId;
        public int? nLoad;
        public int? nRiders;
        public int? nCapacity;
        public int? wDefAlt;
        public string sReserved;
        public DateTimeOffset? dtDepart;
        public int? nCycleTime;
        public int? nStatus;
        /// <summary>
        /// Decimal keeps base-10 values exact, unlike double.
        /// </summary>
        public decimal? hGrossWt;
        public decimal? hMaxWt;
        public decimal? hFwdCGLim;
        public decimal? hAftCGLim;
        public decimal? hCG;
        public decimal? hEmptyWt;
        public decimal? hEmptyArm;
        public decimal? hFuelArm1;
        public decimal? hFuel1;
        public decimal? hFuelArm2;
        public decimal? hFuel2;
        public decimal? hFuelWtPerUnit;
        public int? nTeamCount;
        public DateTimeOffset? dtInsert;
        public string sOperInsert;
        public DateTimeOffset? dtUpdate;
        public string sOperUpdate;
        /// <summary>
        /// Defaults to false, and nothing here keeps it consistent with sInUseBy.
        /// </summary>
        public bool bInUse;
        public string sInUseBy;
    }
}
