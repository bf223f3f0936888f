/*
 * Provides a static untyped-pointer getter tagged Eclr.Native and AT_M3 with its own arguments; it
 * returns null.
 */
using System.Iec61131Lib;

namespace SHM_LIB {
    [Eclr.Native]
    [AT_M3(0, 10000)]
    public class SharedMemory_USR1 {
        
        public static unsafe void* GetMemPtr() {
            return null;
        }
    }
}
