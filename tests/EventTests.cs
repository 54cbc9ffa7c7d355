/*
 * Checks that the protected raise methods of a layer table and a toolbar item pass each handler
 * the raising object as sender and the exact args instance, and that raising with no handlers does
 * not throw. Each subclass exposes its protected raise method through a public wrapper.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI;
using Xunit;

namespace Tests
{
    public class EventTests
    {
        /// <summary>
        /// Every abstract member outside the event plumbing throws, so a test that touched layer
        /// lookup would fail instead of passing on a made-up value.
        /// </summary>
        class Layers : LayerTable
        {
            public override Layer RootLayer => throw new NotSupportedException();
            public override Layer GetLayerByID(int id) => throw new NotSupportedException();
            public override Layer CurrentLayer { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override Layer EmptyLayer => throw new NotSupportedException();
            public void RaiseLayerAdded(LayerEventArgs e) => OnLayerAdded(e);
        }

        class Item : ToolBarItem
        {
            public override string Text { get; set; }
            public override string Name { get; set; }
            public override string ToolTipText { get; set; }
            public override bool BuiltIn => false;
            public override int Index => 0;
            public override int ID => 0;
            public override ToolBarItemType ItemType => default(ToolBarItemType);
            public override bool Enabled { get; set; }
            public override ToolBarItemDisplayStyle DisplayStyle { get; set; }
            public override string CommandName { get; set; }
            public override void SetHbitmap(IntPtr hbitmap, int transparentColor) { }
            public void RaiseClick(EventArgs e) => OnClick(e);
        }

        [Fact]
        public void EverySubscriberGetsTheRaiserAndTheArgsWithTheirSubject()
        {
            var layers = new Layers();
            var args = new LayerEventArgs(null);
            var seen = new List<object>();
            layers.LayerAdded += (s, e) => { seen.Add(s); seen.Add(e); };
            // The args carry a null layer, so the expected list ends with null, and the order of
            // the list shows the first handler ran before the second.
            layers.LayerAdded += (s, e) => seen.Add(e.Layer);
            layers.RaiseLayerAdded(args);
            Assert.Equal(new object[] { layers, args, null }, seen);

            var item = new Item();
            var click = EventArgs.Empty;
            object sender = null, received = null;
            item.Click += (s, e) => { sender = s; received = e; };
            item.RaiseClick(click);
            // Same compares references, so a copied args object would fail.
            Assert.Same(item, sender);
            Assert.Same(click, received);
        }

        [Fact]
        public void RaisingWithNoSubscriberDoesNothing()
        {
            // Passes only if raising without a subscriber throws nothing.
            new Layers().RaiseLayerAdded(new LayerEventArgs(null));
            new Item().RaiseClick(EventArgs.Empty);
        }
    }
}
