/*
 * Serializable MemoryPack record pairing nId and nSeat with an optional hArm.
 */
using MemoryPack;

namespace JaldaLor
{
    [MemoryPackable]
    public partial class tPlaneArms
    {
        public int nId;
        public int nSeat;
        public decimal? hArm;
    }
}
