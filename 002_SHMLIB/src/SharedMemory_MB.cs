/*
 * Provides a static untyped-pointer getter tagged Eclr.Native and AT_M3; its body returns null.
 */
using System.Iec61131Lib;

namespace SHM_LIB {
    [Eclr.Native]
    [AT_M3(10000, 17000)]
    public class SharedMemory_MB {

        public static unsafe void* GetMemPtr() {
            return null;
        }
    }
}
