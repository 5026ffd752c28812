/*
 * Managed bindings for three Objective-C classes registered as GlobalInfo, MyIpAddress and
 * WiimuSmartlink. Each forwards its calls as Objective-C messages through ApiDefinition.Messaging.
 * GlobalInfo and WiimuSmartlink return a shared instance from the class selector sharedInstance,
 * and MyIpAddress has two class methods that return IP address strings. WiimuSmartlink starts and
 * stops provisioning, handing a managed CommunSmartPlugBolck to native code as a block built by
 * SDCommunSmartPlugBolck, and native code calls back with a string. All three constructors send
 * init either directly or to the superclass, depending on whether the instance is the binding type
 * itself or a subclass from another assembly.
 */
using System;
using System.ComponentModel;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace Shared
{
    /// <summary>
    /// Signature of the callback native code invokes with one string, bridged by the
    /// SDCommunSmartPlugBolck and NIDCommunSmartPlugBolck trampolines.
    /// </summary>
    public delegate void CommunSmartPlugBolck(string arg0);//返回配网结果

    [Register("GlobalInfo", true)]
    public class GlobalInfo : NSObject
    {        
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly IntPtr class_ptr = Class.GetHandle("GlobalInfo");

        public override IntPtr ClassHandle => class_ptr;

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public GlobalInfo() : base(NSObjectFlag.Empty)
        {
            // True only when the runtime type lives in the binding's own assembly; a subclass
            // defined elsewhere gets false, and its init goes to the native superclass
            // implementation through SuperHandle.
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding)
            {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            }
            else
            {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected GlobalInfo(NSObjectFlag t) : base(t)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal GlobalInfo(IntPtr handle) : base(handle)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public static GlobalInfo SharedInstance
        {
            [Export("sharedInstance")]
            get
            {
                // Sends sharedInstance to the class and wraps the returned pointer, reusing an
                // existing managed wrapper for that handle when one exists.
                return Runtime.GetNSObject<GlobalInfo>(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(class_ptr, Selector.GetHandle("sharedInstance")));
            }
        }
    }

    [Register("MyIpAddress", true)]
    public class MyIpAddress : NSObject
    {
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly IntPtr class_ptr = Class.GetHandle("MyIpAddress");

        public override IntPtr ClassHandle => class_ptr;

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public MyIpAddress() : base(NSObjectFlag.Empty)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding)
            {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            }
            else
            {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected MyIpAddress(NSObjectFlag t) : base(t)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal MyIpAddress(IntPtr handle) : base(handle)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        [Export("getCurrentBroadcastIP")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public static string GetCurrentBroadcastIP()
        {
            // Converts the returned NSString handle into a managed string.
            return global::CoreFoundation.CFString.FromHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(class_ptr, Selector.GetHandle("getCurrentBroadcastIP")));
        }

        [Export("getCurrentLocalIP")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public static string GetIPAddress()
        {
            // The managed name GetIPAddress maps to the native selector getCurrentLocalIP.
            return global::CoreFoundation.CFString.FromHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(class_ptr, Selector.GetHandle("getCurrentLocalIP")));
        }

    }

    [Register("WiimuSmartlink", true)]
    public class WiimuSmartlink : NSObject
    {
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly IntPtr class_ptr = Class.GetHandle("WiimuSmartlink");

        public override IntPtr ClassHandle => class_ptr;

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public WiimuSmartlink() : base(NSObjectFlag.Empty)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding)
            {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            }
            else
            {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected WiimuSmartlink(NSObjectFlag t) : base(t)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal WiimuSmartlink(IntPtr handle) : base(handle)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        [Export("startProvision:passwd:result:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual unsafe void StartProvision(string ssidStr, string passwdStr, [BlockProxy(typeof(ObjCRuntime.Trampolines.NIDCommunSmartPlugBolck))] CommunSmartPlugBolck block)
        {
            // All three arguments are required; a null one is rejected before any native string or
            // block is created.
            if (ssidStr == null)
                throw new ArgumentNullException("ssidStr");
            if (passwdStr == null)
                throw new ArgumentNullException("passwdStr");
            if (block == null)
                throw new ArgumentNullException("block");
            // The strings become native CFString handles and the callback becomes a stack
            // BlockLiteral, whose address is passed as the block argument.
            var nsssidStr = CFString.CreateNative(ssidStr);
            var nspasswdStr = CFString.CreateNative(passwdStr);
            var blockLiteral = ObjCRuntime.Trampolines.SDCommunSmartPlugBolck.CreateBlock(block);
            try
            {
                BlockLiteral* block_ptr_block = &blockLiteral;
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr_IntPtr_IntPtr(this.Handle, Selector.GetHandle("startProvision:passwd:result:"), nsssidStr, nspasswdStr, (IntPtr)block_ptr_block);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr_IntPtr_IntPtr(this.SuperHandle, Selector.GetHandle("startProvision:passwd:result:"), nsssidStr, nspasswdStr, (IntPtr)block_ptr_block);
                }
                // The string handles are released once the message returns, so the native side
                // must retain any string it keeps.
                CFString.ReleaseNative(nsssidStr);
                CFString.ReleaseNative(nspasswdStr);
            }
            finally
            {
                // The block literal is disposed whether or not the send succeeds, so native code
                // that calls back later must have copied the block.
                blockLiteral.Dispose();
            }
        }

        [Export("stopProvision:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual unsafe void StopProvision([BlockProxy(typeof(ObjCRuntime.Trampolines.NIDCommunSmartPlugBolck))] CommunSmartPlugBolck block)
        {
            if (block == null)
                throw new ArgumentNullException("block");
            // Built the same way as in StartProvision, but the callback is the only argument.
            var blockLiteral = ObjCRuntime.Trampolines.SDCommunSmartPlugBolck.CreateBlock(block);
            try
            {
                BlockLiteral* block_ptr_block = &blockLiteral;
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("stopProvision:"), (IntPtr)block_ptr_block);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("stopProvision:"), (IntPtr)block_ptr_block);
                }
            }
            finally
            {
                blockLiteral.Dispose();
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public static WiimuSmartlink SharedInstance
        {
            [Export("sharedInstance")]
            get
            {
                return Runtime.GetNSObject<WiimuSmartlink>(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(class_ptr, Selector.GetHandle("sharedInstance")));
            }
        }
    }

}
