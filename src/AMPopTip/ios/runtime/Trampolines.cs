/*
 * Bridges managed delegates and Objective-C blocks in both directions for three signatures: a
 * plain Action, an Action that receives an Action, and a callback taking one string. Each
 * S-prefixed class packs a managed delegate into a BlockLiteral whose native entry point is its
 * static Handler, which pulls the delegate back out and calls it. Each NID-prefixed class does the
 * reverse: it wraps a native block pointer so managed code can call it as a delegate. The
 * Action<Action> pair builds on the plain Action pair, using NIDAction for incoming blocks and
 * SDAction for outgoing ones.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using Metal;
using CoreFoundation;
using System.Diagnostics;
using UIKit;
using Foundation;
using ObjCRuntime;
using CoreAnimation;
using Shared;

namespace ObjCRuntime {
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	internal static class Trampolines {
		[UnmanagedFunctionPointerAttribute (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action))]
		internal delegate void DAction (IntPtr block);
		internal static class SDAction {
			[MonoPInvokeCallback (typeof (DAction))]
			internal static void Invoke (IntPtr block)
			{
				// Recovers the managed delegate that SetupBlockUnsafe stored in the block; a null
				// target makes the call a no-op rather than an exception.
				var del = BlockLiteral.GetTarget<Action> (block);
				if (del != null){
					del ();
				}
			}
			/// <summary>
			/// Held in a static field, so the delegate whose function pointer native code calls
			/// stays reachable for as long as the type is loaded.
			/// </summary>
			internal static readonly DAction Handler = new DAction (Invoke);

			/// <summary>
			/// A null callback yields a default, empty BlockLiteral instead of throwing.
			/// </summary>
			internal static BlockLiteral CreateNullableBlock (Action? callback) => callback is null ? default : CreateBlock (callback);

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static BlockLiteral CreateBlock (Action callback)
			{
				var block = new BlockLiteral ();
				// Binds Handler as the entry point and callback as the target; the caller owns the
				// returned block and disposes it once the native call is done.
				block.SetupBlockUnsafe (Handler, callback);
				return block;
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		internal sealed unsafe class NIDAction : TrampolineBlockBase {
			DAction invoker;

			/// <param name="block">The block pointer.</param>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public NIDAction (BlockLiteral *block): base (block)
			{
				// Gets a callable delegate for the block's native invoke function once, so each
				// Invoke only has to pass BlockPointer back to it.
				this.invoker = block->GetDelegateForBlock<DAction> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public static Action? Create (IntPtr block)
			{
				if (block == default (IntPtr))
					return default;
				// If the block was built from a managed delegate, that delegate is returned
				// directly rather than being wrapped a second time.
				var del = (Action?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new Action (new NIDAction ((BlockLiteral *)block).Invoke);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			void Invoke ()
			{
				this.invoker (BlockPointer);
			}
		}

		[UnmanagedFunctionPointerAttribute (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<Action>))]
		internal delegate void DActionArity1V0 (IntPtr block, IntPtr obj);
		internal static class SDActionArity1V0 {
			[MonoPInvokeCallback (typeof (DActionArity1V0))]
			internal static void Invoke (IntPtr block, IntPtr obj)
			{
				var del = BlockLiteral.GetTarget<Action<Action>> (block);
				if (del != null){
					// Create returns null for a zero pointer, and that null is passed to the
					// delegate unchanged.
					del (NIDAction.Create (obj)!);
				}
			}
			internal static readonly DActionArity1V0 Handler = new DActionArity1V0 (Invoke);

			internal static BlockLiteral CreateNullableBlock (Action<Action>? callback) => callback is null ? default : CreateBlock (callback);

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static BlockLiteral CreateBlock (Action<Action> callback)
			{
				var block = new BlockLiteral ();
				block.SetupBlockUnsafe (Handler, callback);
				return block;
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		internal sealed unsafe class NIDActionArity1V0 : TrampolineBlockBase {
			DActionArity1V0 invoker;

			/// <param name="block">The block pointer.</param>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public NIDActionArity1V0 (BlockLiteral *block): base (block)
			{
				this.invoker = block->GetDelegateForBlock<DActionArity1V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public static Action<Action>? Create (IntPtr block)
			{
				if (block == default (IntPtr))
					return default;
				var del = (Action<Action>?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new Action<Action> (new NIDActionArity1V0 ((BlockLiteral *)block).Invoke);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			unsafe void Invoke ([BlockProxy (typeof (NIDAction))] Action obj)
			{
				if (obj is null)
					ThrowHelper.ThrowArgumentNullException (nameof (obj));
				// The action is wrapped in a block on the stack, and its address is valid only for
				// this call because the block is disposed right after, so native code must copy
				// the block to keep it.
				var obj_blk = SDAction.CreateBlock (obj);
				var ptr_obj_blk = &obj_blk;
				this.invoker (BlockPointer, (IntPtr) ptr_obj_blk);
				obj_blk.Dispose ();
			}
		}

		[UnmanagedFunctionPointerAttribute (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (CommunSmartPlugBolck))]
		internal delegate void DCommunSmartPlugBolck (IntPtr block, IntPtr arg0);
		internal static class SDCommunSmartPlugBolck {
			[MonoPInvokeCallback (typeof (DCommunSmartPlugBolck))]
			internal static void Invoke (IntPtr block, IntPtr arg0)
			{
				var del = BlockLiteral.GetTarget<CommunSmartPlugBolck> (block);
				if (del != null){
					del (CFString.FromHandle (arg0));
				}
			}
			internal static readonly DCommunSmartPlugBolck Handler = new DCommunSmartPlugBolck (Invoke);

			internal static BlockLiteral CreateNullableBlock (CommunSmartPlugBolck? callback) => callback is null ? default : CreateBlock (callback);

			[BindingImpl (BindingImplOptions.Optimizable)]
			internal static BlockLiteral CreateBlock (CommunSmartPlugBolck callback)
			{
				var block = new BlockLiteral ();
				block.SetupBlockUnsafe (Handler, callback);
				return block;
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		internal sealed unsafe class NIDCommunSmartPlugBolck : TrampolineBlockBase {
			DCommunSmartPlugBolck invoker;

			/// <param name="block">The block pointer.</param>
			[BindingImpl (BindingImplOptions.Optimizable)]
			public NIDCommunSmartPlugBolck (BlockLiteral *block): base (block)
			{
				this.invoker = block->GetDelegateForBlock<DCommunSmartPlugBolck> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable)]
			public static CommunSmartPlugBolck? Create (IntPtr block)
			{
				if (block == default (IntPtr))
					return default;
				var del = (CommunSmartPlugBolck?) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new CommunSmartPlugBolck (new NIDCommunSmartPlugBolck ((BlockLiteral *)block).Invoke);
			}

			[BindingImpl (BindingImplOptions.Optimizable)]
			void Invoke (string arg0)
			{
				if (arg0 is null)
					ThrowHelper.ThrowArgumentNullException (nameof (arg0));
				// A native CFString is created for the call and released afterwards, so the block
				// has to retain the string if it keeps it past the call.
				var arg0_cfs = CFString.CreateNative (arg0);
				this.invoker (BlockPointer, arg0_cfs);
				CFString.ReleaseNative (arg0_cfs);
			}
		}

	}
}
