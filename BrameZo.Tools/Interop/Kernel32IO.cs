using System;
using System.Runtime.InteropServices;

namespace BrameZo.Tools.Interop
{
    /// <summary>
    /// kernel32 calls about drives and error codes.
    /// </summary>
    public class Kernel32IO
    {
        /// <summary>
        /// The DRIVE_* code of the drive whose root is given, e.g. 3 for DRIVE_FIXED.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern uint GetDriveType(string lpRootPathName);

        /// <summary>
        /// The system's message for a Win32 error code.
        /// </summary>
        public static string GetStringForError(int error)
        {
            return new System.ComponentModel.Win32Exception(error).Message;
        }
    }
}
