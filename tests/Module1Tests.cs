/*
 * Runs one buffer from Module1.allocate through Module1's entry points. bfi and bfk fill the first
 * std.im slot, and axd binds three std.ml slots to that slot or to the second one. The assertions
 * then check bmy, bnw and what bfj leaves behind.
 */
using System;
using Xunit;

public unsafe class Module1Tests
{
    [Fact]
    public void VectorIsBoughtFilledIteratedAndTidied()
    {
        std.im* nodes = (std.im*)Module1.allocate(76);
        std.im* other = nodes + 1;
        // The three std.ml slots come after the two std.im slots in the same buffer.
        std.ml* iterator = (std.ml*)(other + 1);
        std.ml* foreign = iterator + 1;
        std.ml* end = foreign + 1;
        pribeniaNode node = new pribeniaNode { id = 7, x = 1.5 };
        Assert.True(Module1.bfi(nodes, 3));
        *((int*)nodes + 3) = (int)Module1.bfk(nodes, (pribeniaNode*)*((int*)nodes + 2), 3, &node);
        pribeniaNode* first = (pribeniaNode*)*((int*)nodes + 2);
        Assert.Equal(3u, Module1.bff(nodes));
        Assert.Equal(1.5, first[2].x);
        Module1.axd(iterator, first + 1, (std._Container_base*)nodes);
        Module1.axd(foreign, first + 3, (std._Container_base*)other);
        Assert.Throws<InvalidOperationException>(() => Module1.bmy((std.no*)iterator, (std.no*)foreign));
        Module1.axd(end, first + 3, (std._Container_base*)nodes);
        Assert.True(Module1.bmy((std.no*)iterator, (std.no*)end));
        Assert.Equal(2, Module1.bnw(end, (std.og*)iterator));
        Module1.bfj(nodes);
        Assert.Equal(0, *(int*)iterator);
        Assert.Equal(0, *(int*)end);
        Assert.Equal(0u, Module1.bff(nodes));
        Assert.False(Module1.bfi(nodes, 0));
        Assert.Throws<InvalidOperationException>(() => Module1.bfi(nodes, uint.MaxValue));
        Module1.delete(nodes);
    }
}
