namespace ADAM5630IO_FB
{
    using System;
    using Eclr;
    using System.Iec61131Lib;
    using System.Iec61131Lib.TcTask;

    /// <summary>
    /// FB AdvComRecv.
    /// </summary>
    [Eclr.Native()]
    [System.Iec61131Lib.FUNCTION_BLOCK()]
    public class AdvComRecv
    {
        /// <summary>
        /// VAR_IN_OUT Buffer.
        /// </summary>
        [System.Iec61131Lib.VAR_IN_OUT("ANY")]
        public System.Iec61131Lib.Any Buffer;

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
        /// VAR_INPUT ExpLength.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("DWORD")]
        public uint ExpLength;

        /// <summary>
        /// VAR_INPUT TermChar.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("ANY")]
        public System.Iec61131Lib.Any TermChar;

        /// <summary>
        /// VAR_INPUT UseTerm.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("BOOL")]
        public bool UseTerm;

        /// <summary>
        /// VAR_INPUT TimeOut.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("DWORD")]
        public uint TimeOut;

        /// <summary>
        /// VAR_OUTPUT Length.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("DWORD")]
        public uint Length;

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
        public AdvComRecv()
        {
            // The body is empty because the Eclr.Native attribute leaves the receive to native
            // firmware.
            return;
        }

        /// <summary>
        /// Calls FB_init() methods for all base classes and implicit member variables where the
        /// methods have parameters bInitRetains and bInCopyCode.
        /// </summary>
        public void __Init()
        {
            // No managed initialisation runs, so ExpLength, TimeOut and Length start at zero.
            return;
        }

        /// <summary>
        /// Is Called implicitly from the caller to execute the FB code.
        /// </summary>
        public void __Process()
        {
            // Buffer is VAR_IN_OUT, so under IEC 61131-3 the caller must pass a variable rather
            // than a constant, and the block works on that variable itself. The received count
            // comes back in Length, separate from the ExpLength input.
            return;
        }
    }
}
