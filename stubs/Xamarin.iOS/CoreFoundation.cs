// Stand-in for CoreFoundation.CFString of the Xamarin.iOS platform assembly: the strings that
// cross to the Objective-C runtime stand-in (objc.c) are UTF-8 C strings.
using System;
using System.Runtime.InteropServices;

namespace CoreFoundation
{
    public class CFString
    {
        public static IntPtr CreateNative(string value)
        {
            return Marshal.StringToCoTaskMemUTF8(value);
        }

        public static void ReleaseNative(IntPtr handle)
        {
            Marshal.FreeCoTaskMem(handle);
        }

        public static string FromHandle(IntPtr handle)
        {
            return Marshal.PtrToStringUTF8(handle);
        }
    }
}
