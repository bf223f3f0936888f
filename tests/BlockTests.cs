namespace Tests
{
    using System;
    using System.Iec61131Lib;
    using System.Threading;
    using ADAM5630;
    using ADAM5630_CONV_FB;
    using ADAM5630IO_FB;
    using SHM_LIB;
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
    
        /// <summary>
        /// AdvSetSysTime sets the clock and AdvGetSysTime reads it back, with the day of the week.
        /// </summary>
        [Fact]
        public void ClockIsSetAndReadBack()
        {
            AdvSetSysTime setTime = SetClock(2031, 5, 17, 10);
            Assert.True(setTime.Status);
            AdvGetSysTime getTime = ReadClock();
            Assert.True(getTime.Status);
            Assert.Equal(
                new short[] { 2031, 5, 6, 17, 21, 43 },
                new[] { getTime.Year, getTime.Month, getTime.Week, getTime.Day, getTime.Hour, getTime.Minute });
            Assert.InRange(getTime.Second, 10, 12);
            getTime.Enable = false;
            Controller.Process(getTime);
            Assert.False(getTime.Status);
        }

        /// <summary>
        /// An impossible time leaves the clock as it was and sets Error 87; a set already done or
        /// failed repeats nothing until Execute falls, which clears the outputs.
        /// </summary>
        [Fact]
        public void ImpossibleTimeLeavesTheClock()
        {
            AdvSetSysTime setTime = SetClock(2001, 1, 1, 0);
            setTime.Month = 2;
            setTime.Day = 30;
            Controller.Process(setTime);
            Assert.False(setTime.Error);
            setTime.Execute = false;
            Controller.Process(setTime);
            Assert.False(setTime.Status);
            setTime.Execute = true;
            Controller.Process(setTime);
            Assert.Equal((false, true, (short)87), (setTime.Status, setTime.Error, setTime.ErrorID));
            setTime.Day = 28;
            Controller.Process(setTime);
            Assert.False(setTime.Status);
            Assert.Equal((short)2001, ReadClock().Year);
            setTime.Execute = false;
            Controller.Process(setTime);
            Assert.Equal((false, false, (short)0), (setTime.Status, setTime.Error, setTime.ErrorID));
        }

        /// <summary>
        /// ADAM508X reads its own channel's count, which wraps past 4294967295 with the overflow
        /// flag set; ClrCounter and ClrOverflow clear each on its own.
        /// </summary>
        [Fact]
        public void CounterWrapsAndClears()
        {
            Controller.Pulse(2, 3, uint.MaxValue - 1);
            Controller.Pulse(2, 3, 5);
            ADAM508X counter = ReadCounter(2, 3);
            Assert.Equal((3u, true), (counter.Value, counter.IsOverflow));
            Assert.Equal((0u, false), (ReadCounter(2, 4).Value, ReadCounter(2, 4).IsOverflow));
            counter.ClrCounter = true;
            Controller.Process(counter);
            Assert.Equal((0u, true), (counter.Value, counter.IsOverflow));
            counter.ClrCounter = false;
            counter.ClrOverflow = true;
            Controller.Pulse(2, 3, 7);
            Controller.Process(counter);
            Assert.Equal((7u, false), (counter.Value, counter.IsOverflow));
        }

        /// <summary>
        /// Each shared-memory area starts at its AT_M3 offset in one segment.
        /// </summary>
        [Fact]
        public unsafe void SharedMemoryAreasShareOneSegment()
        {
            byte* mb = (byte*)Controller.GetMemPtr(typeof(SharedMemory_MB));
            byte* usr2 = (byte*)Controller.GetMemPtr(typeof(SharedMemory_USR2));
            mb[17000 + 9] = 0xC3;
            Assert.Equal(0xC3, usr2[9]);
            Assert.Equal((IntPtr)Controller.GetMemPtr(typeof(SharedMemory8K)) + 10000, (IntPtr)mb);
        }

        /// <summary>
        /// What AdvComSend sends (after a purge, the first Length bytes) AdvComRecv receives on the
        /// same port, ExpLength bytes at a time; a send already done repeats nothing, and a Length
        /// past the buffer sends nothing and sets Error 87.
        /// </summary>
        [Fact]
        public void SendAndReceiveFixedLength()
        {
            Send(3, new byte[] { 9, 9 }, 2, 0, false);
            AdvComSend send = Send(3, new byte[] { 1, 2, 3, 4, 5 }, 4, 1, false);
            Controller.Process(send);
            Assert.Equal((true, false), (send.Done, send.Error));
            byte[] buffer = new byte[3];
            AdvComRecv receive = Receive(3, buffer, 3, false, 10000);
            Assert.Equal((true, false, 3u), (receive.Done, receive.Busy, receive.Length));
            Assert.Equal(new byte[] { 1, 2, 3 }, buffer);
            send = Send(3, new byte[] { 6 }, 2, 0, false);
            Assert.Equal((false, true, (ushort)87), (send.Done, send.Error, send.ErrorID));
            receive = Receive(3, new byte[2], 2, false, 10000);
            Assert.Equal((true, false), (receive.Busy, receive.Done));
        }

        /// <summary>
        /// With UseTerm, AdvComRecv ends at the TermChar that comes within ExpLength bytes, else at
        /// ExpLength bytes.
        /// </summary>
        [Fact]
        public void ReceiveUpToTheTerminator()
        {
            Send(4, new byte[] { 0x41, 0x42, 0x43, 0x44 }, 4, 0, true);
            byte[] buffer = new byte[4];
            AdvComRecv receive = Receive(4, buffer, 2, true, 10000);
            Assert.Equal((true, 2u), (receive.Done, receive.Length));
            Assert.Equal(new byte[] { 0x41, 0x42, 0, 0 }, buffer);
            buffer = new byte[4];
            receive = Receive(4, buffer, 4, true, 10000);
            Assert.Equal((true, 3u), (receive.Done, receive.Length));
            Assert.Equal(new byte[] { 0x43, 0x44, 0x0D, 0 }, buffer);
        }

        /// <summary>
        /// AdvComClrRecv empties its port's queue, so a receive then stays Busy.
        /// </summary>
        [Fact]
        public void ClearEmptiesThePort()
        {
            Send(5, new byte[] { 1, 2 }, 2, 0, false);
            var clear = new AdvComClrRecv();
            clear.__Init();
            clear.Port = 5;
            clear.Execute = true;
            Controller.Process(clear);
            Assert.True(clear.Done);
            AdvComRecv receive = Receive(5, new byte[1], 1, false, 10000);
            Assert.Equal((true, false), (receive.Busy, receive.Done));
        }

        /// <summary>
        /// A receive still waiting TimeOut milliseconds after it started ends in Error 1460, which
        /// stays until Execute falls.
        /// </summary>
        [Fact]
        public void ReceiveTimesOut()
        {
            AdvComRecv receive = Receive(6, new byte[1], 1, false, 50);
            Assert.True(receive.Busy);
            Thread.Sleep(100);
            Controller.Process(receive);
            Assert.Equal((false, false, true, (ushort)1460), (receive.Busy, receive.Done, receive.Error, receive.ErrorID));
            Send(6, new byte[] { 7 }, 1, 0, false);
            Controller.Process(receive);
            Assert.False(receive.Done);
            receive.Execute = false;
            Controller.Process(receive);
            Assert.Equal((false, false, false, (ushort)0), (receive.Busy, receive.Done, receive.Error, receive.ErrorID));
        }

        private static AdvComSend Send(short port, byte[] buffer, uint length, ushort purge, bool useTerm)
        {
            var send = new AdvComSend();
            send.__Init();
            send.Port = port;
            send.Buffer = new Any(buffer);
            send.Length = length;
            send.TermChar = new Any((byte)0x0D);
            send.UseTerm = useTerm;
            send.Purge = purge;
            send.Execute = true;
            Controller.Process(send);
            return send;
        }

        private static AdvComRecv Receive(short port, byte[] buffer, uint expLength, bool useTerm, uint timeOut)
        {
            var receive = new AdvComRecv();
            receive.__Init();
            receive.Port = port;
            receive.Buffer = new Any(buffer);
            receive.ExpLength = expLength;
            receive.TermChar = new Any((byte)0x0D);
            receive.UseTerm = useTerm;
            receive.TimeOut = timeOut;
            receive.Execute = true;
            Controller.Process(receive);
            return receive;
        }

        private static AdvSetSysTime SetClock(short year, short month, short day, short second)
        {
            var setTime = new AdvSetSysTime();
            setTime.__Init();
            setTime.Year = year;
            setTime.Month = month;
            setTime.Day = day;
            setTime.Hour = 21;
            setTime.Minute = 43;
            setTime.Second = second;
            setTime.Execute = true;
            Controller.Process(setTime);
            return setTime;
        }

        private static AdvGetSysTime ReadClock()
        {
            var getTime = new AdvGetSysTime();
            getTime.__Init();
            getTime.Enable = true;
            Controller.Process(getTime);
            return getTime;
        }

        private static ADAM508X ReadCounter(short slot, short chan)
        {
            var counter = new ADAM508X();
            counter.__Init();
            counter.SlotID = slot;
            counter.ChanID = chan;
            counter.Enable = true;
            Controller.Process(counter);
            return counter;
        }
    }
}
