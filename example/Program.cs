namespace Example
{
    using System;
    using System.Iec61131Lib;
    using System.Linq;
    using ADAM5630;
    using ADAM5630_CONV_FB;

    /// <summary>
    /// The start: does the controller task's part for each block.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Creates each block, initialises it, wires its inputs, runs it and prints its outputs.
        /// </summary>
        public static void Main()
        {
            var split = new BYTE_TO_BIT8();
            split.__Init();
            split.inBYTE = 0xA5;
            Controller.Process(split);
            bool[] bits = { split.bit0, split.bit1, split.bit2, split.bit3, split.bit4, split.bit5, split.bit6, split.bit7 };
            Console.WriteLine($"BYTE_TO_BIT8 0x{split.inBYTE:X2}: bits 7..0 = {string.Join(" ", Enumerable.Reverse(bits).Select(b => b ? 1 : 0))}");

            var pack = new BIT8_TO_BYTE();
            pack.__Init();
            pack.bit_x = new Any(bits);
            Controller.Process(pack);
            Console.WriteLine($"BIT8_TO_BYTE of those bits: 0x{pack.outBYTE:X2} ({pack.outBYTE})");
        }
    }
}
