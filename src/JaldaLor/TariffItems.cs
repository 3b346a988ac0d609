/*
 * Defines three MemoryPack-serializable data classes, a price category, a price item and a dated
 * special price, with no logic of their own.
 */
using System;
using MemoryPack;

namespace JaldaLor
{

    [MemoryPackable]
    public partial class tPriceCategory
    {
        /// <summary>
        /// MemoryPack writes these fields in declaration order, so reordering, inserting or
        /// removing one changes the binary layout and breaks reading data written before.
        /// </summary>
        public Int32 nId;

        public string PriceCateg;

        public Int32? nSeq;

        public bool bActive;
    }

    [MemoryPackable]
    public partial class tPrices
    {
        public string sItem;
        public Int32 wItemId;
        public Int32? nCategId;

        public Int32? nSeq;

        /// <summary>
        /// Being nullable, these can deserialize as null rather than zero, so readers must handle a
        /// missing price or tax rate.
        /// </summary>
        public Decimal? cPrice;
        public Decimal? hTaxRate1;
        public Decimal? hTaxRate2;
        public Decimal? hTaxRate3;

        public Boolean bPersonReq;

        public Int32? nPriceType;
        public Int32? nSkillForJump;
        public Int32? nInstrNoReq;

        public Decimal? hTimeAdj;
        public Boolean bTimeIsPercent;

        public Decimal? hWkDayAdj;
        public Boolean bWkDayIsPercent;

        public Decimal? hCashAdj;
        public Boolean bCashIsPercent;

        public Decimal? hGroupAdj;
        public Boolean bGroupisPercent;

        public Decimal? hUserAdj;
        public Boolean bUserIsPercent;

        public Boolean bRedeemable;

        public Int32? nSerialized;

        public Decimal? cCostPerUnit;

        public Boolean bTrackInventory;
        public Boolean bActive;

        public Int32? nExpireUnits;
        public Int32? nExpireInterval;

        public DateTimeOffset? dtInsert;
        public string sOperInsert;

        public DateTimeOffset? dtUpdate;
        public string sOperUpdate;

    }

    [MemoryPackable]
    public partial class tPriceSpecial
    {
        public Int32 wSpecialId;
        public Int32 wItemId;
        /// <summary>
        /// These fields are non-nullable, so a special always carries both dates and a price,
        /// holding default values if never set.
        /// </summary>
        public DateTimeOffset dtFrom;
        public DateTimeOffset dtTo;
        public Decimal cPrice;

    }

}
