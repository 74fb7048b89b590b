using System;
using System.Runtime.InteropServices;

namespace Common{ 
    using IntPtr = System.IntPtr; 

    // This class enables the use of the unmanaged user32.dll. 
    // The user32.dll is used by the Windows operating system for managing the 
    // common user interface of Windows. 
    // Within this class are exported function specifications 
    // from the user32.dll. 
    // The .NET framework gives access to managed code from 
    // unmanaged code DLLs, without using the COM layer, by using 
    // the platform invoke services that enable a developer to call 
    // a DLL function using specific rules for managing the marshaling 
    // of function parameters.These parameters define how to manage 
    // data types passed as input and output parameters from a function call. 
    public class User32 
    { 
        /// <summary>
        /// Frees an icon handle and returns nonzero on success. Call it once per handle, and only
        /// after any Icon built from that handle has been cloned.
        /// </summary>
        [DllImport("User32.dll",EntryPoint="DestroyIcon")] 
        public static extern int DestroyIcon(IntPtr hIcon); 
    } 
}
