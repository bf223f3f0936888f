/*
 * Provides the same null-returning static pointer getter, tagged Eclr.Native and AT_M3 with
 * different arguments.
 */
using System.Iec61131Lib;


namespace SHM_LIB {
    [Eclr.Native]
    [AT_M3(27000, 100000)]
    public class SharedMemory_USR2 {
       
        public static unsafe void* GetMemPtr() {
            return null;
        }
    }
}
