/*
 * Holds one customer's ancillary details, keyed by wCustId, as public fields that MemoryPack turns
 * into bytes and back. The class is partial so that MemoryPack's source generator can add the
 * serialization code to it. Each field is written in the position its MemoryPackOrder number
 * gives, from 0 to 39, with the nested P object last.
 */
using System;
using MemoryPack;
namespace JaldaLor
{
    [MemoryPackableAttribute()]
    public partial class tPeopleAncillary
    {
        /// <summary>
        /// These order numbers fix the binary layout. Renumbering or inserting a field makes bytes
        /// written earlier read into the wrong fields, so a new field belongs at the end with order
        /// 40.
        /// </summary>
        [MemoryPackOrder(0)]
        public int wCustId;

        [MemoryPackOrder(1)]
        public string? sFirstName;

        [MemoryPackOrder(2)]
        public string? sMI;

        [MemoryPackOrder(3)]
        public string? sLastName;

        [MemoryPackOrder(4)]
        public string? sUSPANo;

        [MemoryPackOrder(5)]
        public string? sUSPARating;

        [MemoryPackOrder(6)]
        public string? sPhone1;

        [MemoryPackOrder(7)]
        public string? sPhone2;

        [MemoryPackOrder(8)]
        public string? sPhone3;

        [MemoryPackOrder(9)]
        public string? sStreet1;

        [MemoryPackOrder(10)]
        public string? sStreet2;

        [MemoryPackOrder(11)]
        public string? sCity;

        [MemoryPackOrder(12)]
        public string? sState;

        [MemoryPackOrder(13)]
        public string? sZip;

        [MemoryPackOrder(14)]
        public string? sEmergencyContact;

        [MemoryPackOrder(15)]
        public string? sEmercencyPhone;

        [MemoryPackOrder(16)]
        public string? sAdjDescr;

        /// <summary>
        /// Nullable value fields can be serialized empty, so a missing date stays null after a
        /// round trip instead of becoming a default value.
        /// </summary>
        [MemoryPackOrder(17)]
        public DateTimeOffset? dtBirth;

        [MemoryPackOrder(18)]
        public string? sGender;

        [MemoryPackOrder(19)]
        public string? sMemberShipNo;

        [MemoryPackOrder(20)]
        public DateTimeOffset? dtMemberShipExp;

        [MemoryPackOrder(21)]
        public string? sEmail;

        [MemoryPackOrder(22)]
        public string? sEmail2;

        [MemoryPackOrder(23)]
        public string? sCrCardNo;

        [MemoryPackOrder(24)]
        public DateTimeOffset? dtCrCardExp;

        [MemoryPackOrder(25)]
        public string? sFreeText1;

        [MemoryPackOrder(26)]
        public string? sFreeText2;

        [MemoryPackOrder(27)]
        public string? sFreeText3;

        [MemoryPackOrder(28)]
        public string? sFreeText4;

        [MemoryPackOrder(29)]
        public int? nCountryId;

        [MemoryPackOrder(30)]
        public int? nCurrencyId;

        [MemoryPackOrder(31)]
        public int? nSourceId;

        [MemoryPackOrder(32)]
        public string? sURL;

        /// <summary>
        /// These flags are not nullable, so an object created without setting them serializes them
        /// as false.
        /// </summary>
        [MemoryPackOrder(33)]
        public bool bUserBool1;

        [MemoryPackOrder(34)]
        public bool bUserBool2;

        [MemoryPackOrder(35)]
        public bool bUserBool3;

        [MemoryPackOrder(36)]
        public DateTimeOffset? dtUser1;

        [MemoryPackOrder(37)]
        public DateTimeOffset? dtUser2;

        [MemoryPackOrder(38)]
        public DateTimeOffset? dtUser3;

        /// <summary>
        /// The tPeople instance is serialized inline after order 38 and may be null. tPeople needs
        /// a MemoryPack formatter of its own for this field to serialize.
        /// </summary>
        [MemoryPackOrder(39)]
        public tPeople? P;
    }
}
