/*
 * Wraps a managed handler in a block with one trampoline, turns the block back into a delegate
 * with the other, and checks that calling the delegate runs the handler, which in turn runs the
 * completion.
 */
using System;
using ObjCRuntime;
using Xunit;

namespace Shared.Tests
{
    public class TrampolinesTests
    {
        [Fact]
        public unsafe void AnEntranceAnimationHandlerCallsTheCompletionItIsHanded()
        {
            bool completed = false;
            BlockLiteral block = Trampolines.SDActionArity1V0.CreateBlock(completion => completion());
            Action<Action> handler = Trampolines.NIDActionArity1V0.Create((IntPtr)(&block));
            handler(() => completed = true);
            // Dispose frees the GCHandle that holds the handler, so it must come after the last
            // call through handler.
            block.Dispose();
            Assert.True(completed);
        }
    }
}
