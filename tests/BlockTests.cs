namespace Tests
{
    using System.Iec61131Lib;
    using ADAM5630;
    using ADAM5630_CONV_FB;
    using Xunit;

    /// <summary>
    /// Each block run through the controller stand-in, as the example runs it. One class, as the
    /// controller's state is shared.
    /// </summary>
    public class BlockTests
    {
        /// <summary>
        /// BYTE_TO_BIT8 puts bit N of inBYTE on bitN.
        /// </summary>
        [Fact]
        public void ByteToBit8SplitsTheByte()
        {
            var split = new BYTE_TO_BIT8();
            split.__Init();
            split.inBYTE = 0x96;
            Controller.Process(split);
            Assert.Equal(
                new[] { false, true, true, false, true, false, false, true },
                new[] { split.bit0, split.bit1, split.bit2, split.bit3, split.bit4, split.bit5, split.bit6, split.bit7 });
        }

        /// <summary>
        /// BIT8_TO_BYTE sets bit N of outBYTE where element N of bit_x is true.
        /// </summary>
        [Fact]
        public void Bit8ToBytePacksTheBits()
        {
            var pack = new BIT8_TO_BYTE();
            pack.__Init();
            pack.bit_x = new Any(new[] { true, false, false, true, false, true, true, false });
            Controller.Process(pack);
            Assert.Equal(0x69, pack.outBYTE);
        }
    }
}
