/*
 * Carries one record's fields as plain public data for MemoryPack: the attribute and the partial
 * keyword let its source generator add serialization, which writes members in declaration order,
 * so reordering or inserting fields breaks bytes stored earlier.
 */
using System;
using MemoryPack;

namespace JaldaLor
{
    [MemoryPackable]
    public partial class tPlane
    {
        public int nId;
        public string sName;
        public int? nCapacity;
        public int? wDefItemId;
        public decimal? hReserved;
        public int? nCycletime;
        public int? nWarnMins1;
        public int? nWarnMins2;
        public int? nWarnMins3;
        public int? nWarnMins4;
        public int? nWarnMins5;
        public decimal? hMaxWt;
        public bool bActive;
        public decimal? hEmptyWt;
        public decimal? hEmptyArm;
        public decimal? hFuelCapacity1;
        public decimal? hFuelArm1;
        public decimal? hFuelCapacity2;
        public decimal? hFuelArm2;
        public decimal? hReserved2;
        public decimal? hFuelPerLoad;
        public decimal? hFwdCGLim;
        public decimal? hAftCGLim;
        /// <summary>
        /// DateTimeOffset keeps each time's offset with it, and null leaves that stamp unset.
        /// </summary>
        public DateTimeOffset? dtInsert;
        public string sOperInsert;
        public DateTimeOffset? dtUpdate;
        public string sOperUpdate;
    }
}
