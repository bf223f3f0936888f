/*
 * Runs a series of function blocks through Controller.Process and prints what each produces. Each
 * block is created, __Init is called, its inputs are set, and then it is processed. The blocks
 * share the controller's state: AdvSetSysTime sets the clock that AdvGetSysTime reads, Pulse feeds
 * the counter channel that ADAM508X reads, and AdvComSend fills the COM1 queue that AdvComRecv
 * drains and AdvComClrRecv empties. The order of the steps therefore matters.
 */
namespace Example
{
    using System;
    using System.Iec61131Lib;
    using System.Linq;
    using System.Text;
    using ADAM5630;
    using ADAM5630_CONV_FB;
    using ADAM5630IO_FB;
    using SHM_LIB;

    /// <summary>
    /// The start: does the controller task's part for each block.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Creates each block, initialises it, wires its inputs, runs it and prints its outputs.
        /// </summary>
        public static unsafe void Main()
        {
            var split = new BYTE_TO_BIT8();
            split.__Init();
            // 0xA5 is binary 10100101, so bit0, bit2, bit5 and bit7 should come out set.
            split.inBYTE = 0xA5;
            Controller.Process(split);
            // Element N holds bitN. Enumerable.Reverse returns a reversed sequence for printing
            // bit 7 first, and leaves bits in order for the packing below.
            bool[] bits = { split.bit0, split.bit1, split.bit2, split.bit3, split.bit4, split.bit5, split.bit6, split.bit7 };
            Console.WriteLine($"BYTE_TO_BIT8 0x{split.inBYTE:X2}: bits 7..0 = {string.Join(" ", Enumerable.Reverse(bits).Select(b => b ? 1 : 0))}");

            var pack = new BIT8_TO_BYTE();
            pack.__Init();
            // Any wraps the same array, so packing the bits just split should give back 0xA5.
            pack.bit_x = new Any(bits);
            Controller.Process(pack);
            Console.WriteLine($"BIT8_TO_BYTE of those bits: 0x{pack.outBYTE:X2} ({pack.outBYTE})");

            var setTime = new AdvSetSysTime();
            setTime.__Init();
            setTime.Year = 2027;
            setTime.Month = 3;
            setTime.Day = 14;
            setTime.Hour = 9;
            setTime.Minute = 26;
            setTime.Second = 53;
            setTime.Milliseconds = 500;
            // Execute is raised only after every date field is set. Status then shows whether the
            // clock took the time.
            setTime.Execute = true;
            Controller.Process(setTime);
            // This is read straight after the set, so it should show the time just set plus the
            // few milliseconds since. 2027-03-14 is a Sunday, so Week should be 0, which the
            // DayOfWeek cast prints as Sunday.
            var getTime = new AdvGetSysTime();
            getTime.__Init();
            getTime.Enable = true;
            Controller.Process(getTime);
            Console.WriteLine($"AdvSetSysTime 2027-03-14 09:26:53.500: Status {setTime.Status}; AdvGetSysTime: "
                + $"{getTime.Year:D4}-{getTime.Month:D2}-{getTime.Day:D2} {getTime.Hour:D2}:{getTime.Minute:D2}:{getTime.Second:D2}.{getTime.Milliseconds:D3}, "
                + $"Week {getTime.Week} ({(DayOfWeek)getTime.Week}), Status {getTime.Status}");

            // The pulses land on slot 1, channel 0 before the counter block exists. ChanID is
            // never set, so the block reads whatever channel its __Init leaves.
            Controller.Pulse(1, 0, 1234);
            var counter = new ADAM508X();
            counter.__Init();
            counter.SlotID = 1;
            counter.Enable = true;
            Controller.Process(counter);
            Console.Write($"ADAM508X slot 1 channel 0 after 1234 pulses: Value {counter.Value}, IsOverflow {counter.IsOverflow}");
            // The same instance is processed again with ClrCounter set, so the Value read back is
            // the count after clearing.
            counter.ClrCounter = true;
            Controller.Process(counter);
            Console.WriteLine($"; after ClrCounter: Value {counter.Value}");

            // Both pointers come from the same M3 segment. The write at MB + 5 shows up at USR1 +
            // 10005 only if USR1 starts 10000 bytes below MB.
            byte* mb = (byte*)Controller.GetMemPtr(typeof(SharedMemory_MB));
            byte* usr1 = (byte*)Controller.GetMemPtr(typeof(SharedMemory_USR1));
            mb[5] = 0x5A;
            Console.WriteLine($"Shared memory: 0x5A written at SharedMemory_MB + 5 reads back as 0x{usr1[10005]:X2} at SharedMemory_USR1 + 10005");

            var send = new AdvComSend();
            send.__Init();
            send.Port = 1;
            // Length 5 sends the whole buffer. With UseTerm set, the CR goes after it, so six
            // bytes go onto port 1.
            send.Buffer = new Any(Encoding.ASCII.GetBytes("HELLO"));
            send.Length = 5;
            send.TermChar = new Any((byte)'\r');
            send.UseTerm = true;
            send.Execute = true;
            Controller.Process(send);
            var receive = new AdvComRecv();
            receive.__Init();
            receive.Port = 1;
            byte[] received = new byte[16];
            receive.Buffer = new Any(received);
            // ExpLength matches the 16-byte buffer. With UseTerm set, the receive should stop at
            // the CR, giving Length 6, and only received[0..Length) is printed.
            receive.ExpLength = 16;
            receive.TermChar = new Any((byte)'\r');
            receive.UseTerm = true;
            receive.TimeOut = 1000;
            receive.Execute = true;
            Controller.Process(receive);
            Console.WriteLine($"AdvComSend \"HELLO\" + CR on COM1: Done {send.Done}; AdvComRecv up to CR: Done {receive.Done}, Length {receive.Length}, "
                + $"bytes {BitConverter.ToString(received, 0, (int)receive.Length)}");

            // Execute must fall before it rises again. Without this pass, Done from the first send
            // would stay set and the second send would do nothing.
            send.Execute = false;
            Controller.Process(send);
            send.UseTerm = false;
            send.Execute = true;
            Controller.Process(send);
            // The clear empties port 1, dropping the five bytes just sent without a CR.
            var clear = new AdvComClrRecv();
            clear.__Init();
            clear.Port = 1;
            clear.Execute = true;
            Controller.Process(clear);
            // Dropping Execute resets the first receive's Done. With the queue empty, the 5-byte
            // receive should then stay Busy with Done false.
            receive.Execute = false;
            Controller.Process(receive);
            receive.ExpLength = 5;
            receive.Execute = true;
            Controller.Process(receive);
            Console.WriteLine($"AdvComSend \"HELLO\" on COM1, then AdvComClrRecv: Done {clear.Done}; AdvComRecv of 5 bytes: Busy {receive.Busy}, Done {receive.Done}");
        }
    }
}
