// Stand-in for the ObjCRuntime namespace of the Xamarin.iOS platform assembly: classes and
// selectors through the Objective-C runtime stand-in (objc.c), managed peers of native objects,
// and blocks. The attributes are read by the iOS binding generator and linker, and do nothing here.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Foundation;

namespace ObjCRuntime
{
    public static class Constants
    {
        public const string ObjectiveCLibrary = "objc";
    }

    public class Class
    {
        [DllImport(Constants.ObjectiveCLibrary)]
        static extern IntPtr objc_getClass(string name);

        public static IntPtr GetHandle(string name)
        {
            return objc_getClass(name);
        }
    }

    public class Selector
    {
        [DllImport(Constants.ObjectiveCLibrary)]
        static extern IntPtr sel_registerName(string name);

        public static IntPtr GetHandle(string name)
        {
            return sel_registerName(name);
        }
    }

    public static class Runtime
    {
        static readonly Dictionary<IntPtr, NSObject> objects = new Dictionary<IntPtr, NSObject>();

        internal static void Register(NSObject obj)
        {
            lock (objects)
            {
                objects[obj.Handle] = obj;
            }
        }

        public static T GetNSObject<T>(IntPtr handle) where T : NSObject
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            lock (objects)
            {
                if (!objects.TryGetValue(handle, out NSObject obj))
                {
                    obj = (NSObject)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle }, null);
                }
                return (T)obj;
            }
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct BlockLiteral : IDisposable
    {
        IntPtr isa;
        int flags;
        int reserved;
        IntPtr invoke;
        IntPtr descriptor;
        IntPtr target;

        /// <summary>
        /// Only invoke and target are set; isa, flags and descriptor stay zero, whereas Xamarin.iOS
        /// fills them in so that native code can treat the struct as a real block.
        /// </summary>
        public void SetupBlockUnsafe(Delegate trampoline, Delegate userDelegate)
        {
            invoke = Marshal.GetFunctionPointerForDelegate(trampoline);
            target = GCHandle.ToIntPtr(GCHandle.Alloc(userDelegate));
        }

        public static T GetTarget<T>(IntPtr block) where T : class
        {
            return (T)GCHandle.FromIntPtr(((BlockLiteral*)block)->target).Target;
        }

        public T GetDelegateForBlock<T>() where T : Delegate
        {
            return Marshal.GetDelegateForFunctionPointer<T>(invoke);
        }

        public void Dispose()
        {
            if (target != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(target).Free();
                target = IntPtr.Zero;
            }
        }
    }

    public abstract unsafe class TrampolineBlockBase
    {
        protected TrampolineBlockBase(BlockLiteral* block)
        {
            BlockPointer = (IntPtr)block;
        }

        protected IntPtr BlockPointer { get; }

        protected static object GetExistingManagedDelegate(IntPtr block)
        {
            // This is always null in this stub. Xamarin.iOS returns the managed delegate that a
            // block was made from, so here every block is called through its invoke pointer.
            return null;
        }
    }

    public static class ThrowHelper
    {
        public static void ThrowArgumentNullException(string argumentName)
        {
            throw new ArgumentNullException(argumentName);
        }
    }

    [Flags]
    public enum BindingImplOptions
    {
        GeneratedCode = 1,
        Optimizable = 2
    }

    public enum ArgumentSemantic
    {
        None, Assign, Copy, Retain, Weak, Strong = Retain
    }

    public class BindingImplAttribute : Attribute
    {
        public BindingImplAttribute(BindingImplOptions options)
        {
        }
    }

    public class UserDelegateTypeAttribute : Attribute
    {
        public UserDelegateTypeAttribute(Type type)
        {
        }
    }

    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public class BlockProxyAttribute : Attribute
    {
        public BlockProxyAttribute(Type type)
        {
        }
    }

    public class BaseTypeAttribute : Attribute
    {
        public BaseTypeAttribute(Type type)
        {
        }
    }

    public class BindAttribute : Attribute
    {
        public BindAttribute(string selector)
        {
        }
    }

    public class NullAllowedAttribute : Attribute
    {
    }

    public class StaticAttribute : Attribute
    {
    }
}
