// Stand-in of the ADAM-5630 controller: its task calls a block's own native __Process(), and this
// class then does the part that the controller's firmware does for that block, computed from the
// block's inputs.
namespace ADAM5630
{
    using ADAM5630_CONV_FB;

    /// <summary>
    /// The ADAM-5630 controller stand-in.
    /// </summary>
    public static class Controller
    {
        /// <summary>
        /// One call of a block by the controller's task: the block's own __Process(), then the
        /// firmware's part for the block's class.
        /// </summary>
        public static void Process(object fb)
        {
            fb.GetType().GetMethod("__Process").Invoke(fb, null);
            switch (fb)
            {
                case BYTE_TO_BIT8 split:
                    split.bit0 = (split.inBYTE & 0x01) != 0;
                    split.bit1 = (split.inBYTE & 0x02) != 0;
                    split.bit2 = (split.inBYTE & 0x04) != 0;
                    split.bit3 = (split.inBYTE & 0x08) != 0;
                    split.bit4 = (split.inBYTE & 0x10) != 0;
                    split.bit5 = (split.inBYTE & 0x20) != 0;
                    split.bit6 = (split.inBYTE & 0x40) != 0;
                    split.bit7 = (split.inBYTE & 0x80) != 0;
                    break;
                case BIT8_TO_BYTE pack:
                    bool[] bits = (bool[])pack.bit_x.Value;
                    pack.outBYTE = 0;
                    for (int n = 0; n < 8; n++)
                    {
                        if (bits[n])
                        {
                            pack.outBYTE |= (byte)(1 << n);
                        }
                    }

                    break;
            }
        }
    }
}
