/*
 * Declares a native-attributed class whose static unsafe method returns a raw memory pointer.
 */
using Eclr;
using System.Iec61131Lib;


namespace SHM_LIB {
    [NativeAttribute]
    [AT_M3(0, 8000)]
    public class SharedMemory8K {
        /// Start of shared memory
        public unsafe static void* GetMemPtr() {
            return null;
        }
    }
}
