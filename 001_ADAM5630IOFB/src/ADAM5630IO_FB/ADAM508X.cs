namespace ADAM5630IO_FB
{
    using Eclr;
    using System.Iec61131Lib;
    using System.Iec61131Lib.TcTask;

    /// <summary>
    /// FB ADAM508X.
    /// </summary>
    [Eclr.Native()]
    [System.Iec61131Lib.FUNCTION_BLOCK()]
    public class ADAM508X
    {
        /// <summary>
        /// VAR_INPUT Enable.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("BOOL")]
        public bool Enable;

        /// <summary>
        /// VAR_INPUT SlotID.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("INT")]
        public short SlotID;

        /// <summary>
        /// VAR_INPUT ChanID.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("INT")]
        public short ChanID;

        /// <summary>
        /// VAR_INPUT ClrOverflow.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("BOOL")]
        public bool ClrOverflow;

        /// <summary>
        /// VAR_INPUT ClrCounter.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("BOOL")]
        public bool ClrCounter;

        /// <summary>
        /// VAR_OUTPUT Value.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("DWORD")]
        public uint Value;

        /// <summary>
        /// VAR_OUTPUT IsOverflow.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool IsOverflow;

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
        public ADAM508X()
        {
            // The body is empty because the Eclr.Native attribute on the class has native firmware
            // supply the behaviour, so this constructor sets no defaults.
            return;
        }

        /// <summary>
        /// Calls FB_init() methods for all base classes and implicit member variables where the
        /// methods have parameters bInitRetains and bInCopyCode.
        /// </summary>
        public void __Init()
        {
            // No initialisation runs in managed code, so the inputs keep the C# defaults of false
            // and zero until the caller assigns them.
            return;
        }

        /// <summary>
        /// Is Called implicitly from the caller to execute the FB code.
        /// </summary>
        public void __Process()
        {
            // ErrorID is a WORD held in a signed short, so a code of 0x8001 reads here as -32767,
            // while Value as a uint covers 0 to 4294967295.
            return;
        }
    }
}
