namespace ADAM5630IO_FB
{
    using Eclr;
    using System.Iec61131Lib;
    using System.Iec61131Lib.TcTask;

    /// <summary>
    /// FB AdvSetSysTime.
    /// </summary>
    [Eclr.Native()]
    [System.Iec61131Lib.FUNCTION_BLOCK()]
    public class AdvSetSysTime
    {
        /// <summary>
        /// VAR_INPUT Execute.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("BOOL")]
        public bool Execute;

        /// <summary>
        /// VAR_INPUT Year.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("WORD")]
        public short Year;

        /// <summary>
        /// VAR_INPUT Month.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("WORD")]
        public short Month;

        /// <summary>
        /// VAR_INPUT Week.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("WORD")]
        public short Week;

        /// <summary>
        /// VAR_INPUT Day.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("WORD")]
        public short Day;

        /// <summary>
        /// VAR_INPUT Hour.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("WORD")]
        public short Hour;

        /// <summary>
        /// VAR_INPUT Minute.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("WORD")]
        public short Minute;

        /// <summary>
        /// VAR_INPUT Second.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("WORD")]
        public short Second;

        /// <summary>
        /// VAR_INPUT Milliseconds.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("WORD")]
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
        public AdvSetSysTime()
        {
            // The body is empty because the Eclr.Native attribute leaves setting the clock to
            // native firmware.
            return;
        }

        /// <summary>
        /// Calls FB_init() methods for all base classes and implicit member variables where the
        /// methods have parameters bInitRetains and bInCopyCode.
        /// </summary>
        public void __Init()
        {
            // No managed initialisation runs, so all time inputs start at zero until the caller
            // sets them.
            return;
        }

        /// <summary>
        /// Is Called implicitly from the caller to execute the FB code.
        /// </summary>
        public void __Process()
        {
            // The time inputs are WORDs held in signed shorts, so a WORD of 40000 appears in these
            // C# fields as 40000 - 65536 = -25536. ErrorID is stored the same way.
            return;
        }
    }
}
