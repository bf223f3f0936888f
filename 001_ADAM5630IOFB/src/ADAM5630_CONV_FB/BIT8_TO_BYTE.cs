namespace ADAM5630_CONV_FB
{
    using Eclr;
    using System.Iec61131Lib;
    using System.Iec61131Lib.TcTask;

    /// <summary>
    /// FB BIT8_TO_BYTE.
    /// </summary>
    [Eclr.Native()]
    [System.Iec61131Lib.FUNCTION_BLOCK()]
    public class BIT8_TO_BYTE
    {
        /// <summary>
        /// VAR_INPUT bit_x.
        /// </summary>
        [System.Iec61131Lib.VAR_INPUT("ANY")]
        public System.Iec61131Lib.Any bit_x;

        /// <summary>
        /// VAR_OUTPUT outBYTE.
        /// </summary>
        [System.Iec61131Lib.VAR_OUTPUT("BYTE")]
        public byte outBYTE;

        /// <summary>
        /// FB public constructor.
        /// </summary>
        public BIT8_TO_BYTE()
        {
            // The body is empty because the Eclr.Native attribute leaves packing the bits to
            // native firmware.
            return;
        }

        /// <summary>
        /// Calls FB_init() methods for all base classes and implicit member variables where the
        /// methods have parameters bInitRetains and bInCopyCode.
        /// </summary>
        public void __Init()
        {
            return;
        }

        /// <summary>
        /// Is Called implicitly from the caller to execute the FB code.
        /// </summary>
        public void __Process()
        {
            // bit_x is ANY, so its C# type does not fix what is wired in, while outBYTE as a byte
            // always holds 0 to 255.
            return;
        }
    }
}
