namespace ADAM5630IO_FB
{
    using Eclr;
    using System.Iec61131Lib;
    using System.Iec61131Lib.TcTask;

    /// <summary>
    /// FB AdvGetSysTime.
    /// </summary>
    [Eclr.Native()]
    [System.Iec61131Lib.FUNCTION_BLOCK()]
    public class AdvGetSysTime
    {
        /// <summary>
        /// VAR_INPUT Enable.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("BOOL")]
        public bool Enable;

        /// <summary>
        /// VAR_OUTPUT Year.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("WORD")]
        public short Year;

        /// <summary>
        /// VAR_OUTPUT Month.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("WORD")]
        public short Month;

        /// <summary>
        /// VAR_OUTPUT Week.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("WORD")]
        public short Week;

        /// <summary>
        /// VAR_OUTPUT Day.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("WORD")]
        public short Day;

        /// <summary>
        /// VAR_OUTPUT Hour.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("WORD")]
        public short Hour;

        /// <summary>
        /// VAR_OUTPUT Minute.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("WORD")]
        public short Minute;

        /// <summary>
        /// VAR_OUTPUT Second.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("WORD")]
        public short Second;

        /// <summary>
        /// VAR_OUTPUT Milliseconds.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("WORD")]
        public short Milliseconds;

        /// <summary>
        /// VAR_OUTPUT Status.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool Status;

        /// <summary>
        /// VAR_OUTPUT Error.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool Error;

        /// <summary>
        /// VAR_OUTPUT ErrorID.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("WORD")]
        public short ErrorID;

        /// <summary>
        /// FB public constructor.
        /// </summary>
        public AdvGetSysTime()
        {
            // The body is empty because the Eclr.Native attribute leaves reading the clock to
            // native firmware.
            return;
        }

        /// <summary>
        /// Calls FB_init() methods for all base classes and implicit member variables where the
        /// methods have parameters bInitRetains and bInCopyCode.
        /// </summary>
        public void __Init()
        {
            // No managed initialisation runs, so Status, Error and every time field start as false
            // or zero.
            return;
        }

        /// <summary>
        /// Is Called implicitly from the caller to execute the FB code.
        /// </summary>
        public void __Process()
        {
            // Every time field is a WORD held in a signed short, so any value above 32767 reads as
            // negative; 0xFFFF reads as -1. A four-digit year fits well inside the positive range
            // of 0 to 32767.
            return;
        }
    }
}
