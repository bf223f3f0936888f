namespace ADAM5630IO_FB
{
    using System;
    using Eclr;
    using System.Iec61131Lib;
    using System.Iec61131Lib.TcTask;

    /// <summary>
    /// FB AdvComSend.
    /// </summary>
    [Eclr.Native()]
    [System.Iec61131Lib.FUNCTION_BLOCK()]
    public class AdvComSend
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
        /// VAR_INPUT Buffer.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("ANY")]
        public System.Iec61131Lib.Any Buffer;

        /// <summary>
        /// VAR_INPUT Length.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("DWORD")]
        public uint Length;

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
        /// VAR_INPUT Purge.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("WORD")]
        public ushort Purge;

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
        public AdvComSend()
        {
            // The body is empty because the Eclr.Native attribute leaves the send to native
            // firmware.
            return;
        }

        /// <summary>
        /// Calls FB_init() methods for all base classes and implicit member variables where the
        /// methods have parameters bInitRetains and bInCopyCode.
        /// </summary>
        public void __Init()
        {
            // No managed initialisation runs, so Length and Purge start at zero and UseTerm starts
            // false.
            return;
        }

        /// <summary>
        /// Is Called implicitly from the caller to execute the FB code.
        /// </summary>
        public void __Process()
        {
            // Buffer and TermChar are ANY, so their C# type does not restrict what is wired in.
            // Length is a DWORD in a uint, from 0 to 4294967295, and ErrorID here is an unsigned
            // ushort, from 0 to 65535.
            return;
        }
    }
}
