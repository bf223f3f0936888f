// Stand-in of the ADAM-5630 controller: its task calls a block's own native __Process(), and this
// class then does the part that the controller's firmware does for that block, computed from the
// block's inputs. It also holds what the controller holds: its clock, its counter channels and
// its M3 memory segment.
namespace ADAM5630
{
    using System;
    using System.Collections.Generic;
    using System.Iec61131Lib;
    using System.Reflection;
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
        public const int BadParameter = 87;

        private static readonly Dictionary<(short Slot, short Chan), Channel> channels = new Dictionary<(short Slot, short Chan), Channel>();

        private static readonly unsafe byte* m3Segment = (byte*)NativeMemory.AllocZeroed(127000);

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
                        Channel channel = ChannelOf(counter.SlotID, counter.ChanID);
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
            }
        }

        /// <summary>
        /// The field wiring of a counter input: the pulses add to the channel's 32-bit count, and a
        /// count carried past 4294967295 wraps and sets the channel's overflow flag.
        /// </summary>
        public static void Pulse(short slot, short chan, uint pulses)
        {
            Channel channel = ChannelOf(slot, chan);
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

        private static Channel ChannelOf(short slot, short chan)
        {
            if (!channels.TryGetValue((slot, chan), out Channel channel))
            {
                channel = new Channel();
                channels.Add((slot, chan), channel);
            }

            return channel;
        }

        private sealed class Channel
        {
            public uint Count;

            public bool Overflow;
        }
    }
}
