// Stand-in of the ADAM-5630 controller: its task calls a block's own native __Process(), and this
// class then does the part that the controller's firmware does for that block, computed from the
// block's inputs. It also holds what the controller holds: its clock, its counter channels, its
// M3 memory segment and its COM ports, each with a loopback plug.
namespace ADAM5630
{
    using System;
    using System.Collections.Generic;
    using System.Iec61131Lib;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using ADAM5630_CONV_FB;
    using ADAM5630IO_FB;

    /// <summary>
    /// The ADAM-5630 controller stand-in.
    /// </summary>
    public static class Controller
    {
        /// <summary>
        /// The stand-in's ErrorID for a bad parameter.
        /// </summary>
        private const int BadParameter = 87;

        /// <summary>
        /// The stand-in's ErrorID for a time-out.
        /// </summary>
        private const int TimedOut = 1460;

        private static readonly Dictionary<(short Slot, short Chan), Channel> channels = new Dictionary<(short Slot, short Chan), Channel>();

        private static readonly unsafe byte* m3Segment = (byte*)NativeMemory.AllocZeroed(127000);

        private static readonly Dictionary<short, List<byte>> ports = new Dictionary<short, List<byte>>();

        private static readonly ConditionalWeakTable<AdvComRecv, StrongBox<long>> receiveStarts = new ConditionalWeakTable<AdvComRecv, StrongBox<long>>();

        private static TimeSpan clockOffset;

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
                case AdvGetSysTime getTime:
                    getTime.Status = getTime.Enable;
                    if (getTime.Enable)
                    {
                        DateTime now = DateTime.Now + clockOffset;
                        getTime.Year = (short)now.Year;
                        getTime.Month = (short)now.Month;
                        getTime.Week = (short)now.DayOfWeek;
                        getTime.Day = (short)now.Day;
                        getTime.Hour = (short)now.Hour;
                        getTime.Minute = (short)now.Minute;
                        getTime.Second = (short)now.Second;
                        getTime.Milliseconds = (short)now.Millisecond;
                    }

                    break;
                case AdvSetSysTime setTime:
                    if (!setTime.Execute)
                    {
                        setTime.Status = setTime.Error = false;
                        setTime.ErrorID = 0;
                    }
                    else if (!setTime.Status && !setTime.Error)
                    {
                        SetClock(setTime);
                    }

                    break;
                case ADAM508X counter:
                    if (counter.Enable)
                    {
                        Channel channel = GetOrAdd(channels, (counter.SlotID, counter.ChanID));
                        if (counter.ClrCounter)
                        {
                            channel.Count = 0;
                        }

                        if (counter.ClrOverflow)
                        {
                            channel.Overflow = false;
                        }

                        counter.Value = channel.Count;
                        counter.IsOverflow = channel.Overflow;
                    }

                    break;
                case AdvComSend send:
                    if (Runs(send.Execute, ref send.Busy, ref send.Done, ref send.Error, ref send.ErrorID))
                    {
                        Send(send);
                    }

                    break;
                case AdvComRecv receive:
                    if (Runs(receive.Execute, ref receive.Busy, ref receive.Done, ref receive.Error, ref receive.ErrorID))
                    {
                        Receive(receive);
                    }

                    break;
                case AdvComClrRecv clear:
                    if (Runs(clear.Execute, ref clear.Busy, ref clear.Done, ref clear.Error, ref clear.ErrorID))
                    {
                        GetOrAdd(ports, clear.Port).Clear();
                        clear.Done = true;
                    }

                    break;
            }
        }

        /// <summary>
        /// The field wiring of a counter input: the pulses add to the channel's 32-bit count, and a
        /// count carried past 4294967295 wraps and sets the channel's overflow flag.
        /// </summary>
        public static void Pulse(short slot, short chan, uint pulses)
        {
            Channel channel = GetOrAdd(channels, (slot, chan));
            channel.Overflow |= channel.Count > uint.MaxValue - pulses;
            channel.Count = unchecked(channel.Count + pulses);
        }

        /// <summary>
        /// The firmware's GetMemPtr for a class placed with AT_M3: the start of the M3 memory
        /// segment plus the class's offset.
        /// </summary>
        public static unsafe void* GetMemPtr(Type area)
        {
            return m3Segment + area.GetCustomAttribute<AT_M3>().Offset;
        }

        private static void SetClock(AdvSetSysTime setTime)
        {
            try
            {
                var time = new DateTime(setTime.Year, setTime.Month, setTime.Day, setTime.Hour, setTime.Minute, setTime.Second, setTime.Milliseconds);
                clockOffset = time - DateTime.Now;
                setTime.Status = true;
            }
            catch (ArgumentOutOfRangeException)
            {
                setTime.Error = true;
                setTime.ErrorID = BadParameter;
            }
        }

        private static bool Runs(bool execute, ref bool busy, ref bool done, ref bool error, ref ushort errorID)
        {
            if (!execute)
            {
                busy = done = error = false;
                errorID = 0;
            }

            return execute && !done && !error;
        }

        private static void Send(AdvComSend send)
        {
            List<byte> queue = GetOrAdd(ports, send.Port);
            if (send.Purge != 0)
            {
                queue.Clear();
            }

            byte[] buffer = (byte[])send.Buffer.Value;
            if (send.Length > buffer.Length)
            {
                send.Error = true;
                send.ErrorID = BadParameter;
                return;
            }

            queue.AddRange(buffer[..(int)send.Length]);
            if (send.UseTerm)
            {
                queue.Add((byte)send.TermChar.Value);
            }

            send.Done = true;
        }

        private static void Receive(AdvComRecv receive)
        {
            StrongBox<long> start = receiveStarts.GetOrCreateValue(receive);
            if (!receive.Busy)
            {
                receive.Busy = true;
                start.Value = Environment.TickCount64;
            }

            List<byte> queue = GetOrAdd(ports, receive.Port);
            int count = queue.Count >= receive.ExpLength ? (int)receive.ExpLength : -1;
            if (receive.UseTerm)
            {
                int term = queue.IndexOf((byte)receive.TermChar.Value, 0, (int)Math.Min(queue.Count, receive.ExpLength));
                if (term >= 0)
                {
                    count = term + 1;
                }
            }

            if (count >= 0)
            {
                queue.CopyTo(0, (byte[])receive.Buffer.Value, 0, count);
                queue.RemoveRange(0, count);
                receive.Length = (uint)count;
                receive.Done = true;
            }
            else if (Environment.TickCount64 - start.Value >= receive.TimeOut)
            {
                receive.Error = true;
                receive.ErrorID = TimedOut;
            }

            receive.Busy = !receive.Done && !receive.Error;
        }

        private static TValue GetOrAdd<TKey, TValue>(Dictionary<TKey, TValue> held, TKey key)
            where TValue : new()
        {
            if (!held.TryGetValue(key, out TValue value))
            {
                value = new TValue();
                held.Add(key, value);
            }

            return value;
        }

        private sealed class Channel
        {
            public uint Count;

            public bool Overflow;
        }
    }
}
