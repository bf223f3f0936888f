namespace ADAM5630IO_FB
{
    using Eclr;
    using System.Iec61131Lib;
    using System.Iec61131Lib.TcTask;

    /// <summary>
    /// FB AdvComClrRecv.
    /// </summary>
    [Eclr.Native()]
    [System.Iec61131Lib.FUNCTION_BLOCK()]
    public class AdvComClrRecv
    {
        /// <summary>
        /// VAR_INPUT Execute.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("BOOL")]
        public bool Execute;

        /// <summary>
        /// VAR_INPUT Port.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("INT")]
        public short Port;

        /// <summary>
        /// VAR_OUTPUT Busy.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool Busy;

        /// <summary>
        /// VAR_OUTPUT Done.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool Done;

        /// <summary>
        /// VAR_OUTPUT Error.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool Error;

        /// <summary>
        /// VAR_OUTPUT ErrorID.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("WORD")]
        public ushort ErrorID;

        /// <summary>
        /// FB public constructor.
        /// </summary>
        public AdvComClrRecv()
        {
            // The body is empty because the Eclr.Native attribute leaves clearing the receive data
            // to native firmware.
            return;
        }

        /// <summary>
        /// Calls FB_init() methods for all base classes and implicit member variables where the
        /// methods have parameters bInitRetains and bInCopyCode.
        /// </summary>
        public void __Init()
        {
            // No managed initialisation runs, so Execute starts false and Port starts at zero.
            return;
        }

        /// <summary>
        /// Is Called implicitly from the caller to execute the FB code.
        /// </summary>
        public void __Process()
        {
            // Busy, Done, Error and ErrorID are the only results, and ErrorID is an unsigned
            // ushort from 0 to 65535.
            return;
        }
    }
}
