// Stand-in for the Foundation namespace of the Xamarin.iOS platform assembly: NSObject as the
// managed peer of an object of the Objective-C runtime stand-in (objc.c), the app's main bundle
// as the folder of its assemblies, and errors as their description.
using System;
using System.IO;
using System.Runtime.InteropServices;
using ObjCRuntime;

namespace Foundation
{
    public sealed class NSObjectFlag
    {
        public static readonly NSObjectFlag Empty;
    }

    public abstract class NSObject
    {
        [DllImport(Constants.ObjectiveCLibrary)]
        static extern IntPtr objc_msgSend(IntPtr receiver, IntPtr selector);

        IntPtr superHandle;

        protected NSObject(NSObjectFlag x)
        {
            Handle = objc_msgSend(ClassHandle, Selector.GetHandle("alloc"));
        }

        protected NSObject(IntPtr handle)
        {
            InitializeHandle(handle, null);
        }

        public IntPtr Handle { get; private set; }

        public abstract IntPtr ClassHandle { get; }

        protected internal bool IsDirectBinding { get; set; }

        // An objc_super: the receiver, then the class whose methods it is sent to.
        public IntPtr SuperHandle
        {
            get
            {
                if (superHandle == IntPtr.Zero)
                {
                    superHandle = Marshal.AllocHGlobal(2 * IntPtr.Size);
                }
                Marshal.WriteIntPtr(superHandle, Handle);
                Marshal.WriteIntPtr(superHandle, IntPtr.Size, ClassHandle);
                return superHandle;
            }
        }

        /// <summary>
        /// Here a zero handle is accepted and registered, and initSelector is ignored. Xamarin.iOS
        /// instead throws when the native init returned nil, naming initSelector in that message.
        /// </summary>
        protected void InitializeHandle(IntPtr handle, string initSelector)
        {
            Handle = handle;
            Runtime.Register(this);
        }
    }

    public class NSBundle
    {
        public static NSBundle MainBundle { get; } = new NSBundle();

        public string PathForResource(string name, string ofType)
        {
            string path = Path.Combine(AppContext.BaseDirectory, ofType == null ? name : name + "." + ofType);
            return File.Exists(path) ? path : null;
        }
    }

    public class NSError
    {
        readonly string description;

        public NSError(string description)
        {
            this.description = description;
        }

        public override string ToString()
        {
            return description;
        }
    }

    public class NSAttributedString
    {
    }

    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name, bool isWrapper)
        {
        }
    }

    public class ExportAttribute : Attribute
    {
        public ExportAttribute(string selector)
        {
        }

        public ExportAttribute(string selector, ArgumentSemantic semantic)
        {
        }
    }

    public class PreserveAttribute : Attribute
    {
        public bool Conditional { get; set; }
    }
}
