namespace ADAM5630_CONV_FB
{
    using Eclr;
    using System.Iec61131Lib;
    using System.Iec61131Lib.TcTask;

    /// <summary>
    /// FB BYTE_TO_BIT8.
    /// </summary>
    [Eclr.Native()]
    [System.Iec61131Lib.FUNCTION_BLOCK()]
    public class BYTE_TO_BIT8
    {
        /// <summary>
        /// VAR_INPUT inBYTE.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("BYTE")]
        public byte inBYTE;

        /// <summary>
        /// VAR_OUTPUT bit0.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool bit0;

        /// <summary>
        /// VAR_OUTPUT bit1.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool bit1;

        /// <summary>
        /// VAR_OUTPUT bit2.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool bit2;

        /// <summary>
        /// VAR_OUTPUT bit3.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool bit3;

        /// <summary>
        /// VAR_OUTPUT bit4.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool bit4;

        /// <summary>
        /// VAR_OUTPUT bit5.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool bit5;

        /// <summary>
        /// VAR_OUTPUT bit6.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool bit6;

        /// <summary>
        /// VAR_OUTPUT bit7.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BOOL")]
        public bool bit7;

        /// <summary>
        /// FB public constructor.
        /// </summary>
        public BYTE_TO_BIT8()
        {
            // The body is empty because the Eclr.Native attribute leaves splitting the byte to
            // native firmware.
            return;
        }

        /// <summary>
        /// Calls FB_init() methods for all base classes and implicit member variables where the
        /// methods have parameters bInitRetains and bInCopyCode.
        /// </summary>
        public void __Init()
        {
            // No managed initialisation runs, so all eight outputs start false.
            return;
        }

        /// <summary>
        /// Is Called implicitly from the caller to execute the FB code.
        /// </summary>
        public void __Process()
        {
            // inBYTE ranges from 0 to 255, and the eight BOOL outputs bit0 to bit7 give 2^8 = 256
            // combinations, one for each possible byte value.
            return;
        }
    }
}
