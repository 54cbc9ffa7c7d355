/*
 * Event argument classes for the application's colour, document, drawing, layer, layout, line
 * type, line width, component, selection, shape and settings events. All follow one pattern: the
 * constructor stores its one argument, without a null check, in a get-only property of the same
 * type, so a handler reads the subject but can't swap it. Several subjects come in plain, changed
 * and deleting forms, which differ only in the class that each event declares.
 */
using System;

namespace ObleTia.WelnoRex
{
    // Each event args class carries the subject of its event; subscribers read it there.
    public class ColorItemEventArgs : EventArgs
    {
        /// <summary>
        /// Carries one colour table entry, where ColorsChangedEventArgs below carries the whole
        /// table.
        /// </summary>
        public ColorItemEventArgs(ColorItem colorItem)
        {
            ColorItem = colorItem;
        }

        public ColorItem ColorItem { get; }
    }

    public class ColorsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the whole colour collection, not the entries that changed, so the args alone don't
        /// say which entries those were.
        /// </summary>
        public ColorsChangedEventArgs(ColorItemCollection colors)
        {
            Colors = colors;
        }

        public ColorItemCollection Colors { get; }
    }

    public class CurrentDrawingChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Names the drawing that became current; the one it replaced is not carried.
        /// </summary>
        public CurrentDrawingChangedEventArgs(Drawing drawing)
        {
            Drawing = drawing;
        }

        public Drawing Drawing { get; }
    }

    public class CurrentLayerChangedEventArgs : EventArgs
    {
        public CurrentLayerChangedEventArgs(Layer layer)
        {
            Layer = layer;
        }

        public Layer Layer { get; }
    }

    public class DocumentBeforeSaveEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the same single Document as DocumentEventArgs and differs from it only in its
        /// type.
        /// </summary>
        public DocumentBeforeSaveEventArgs(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }

    public class DrawingChangedEventArgs : EventArgs
    {
        public DrawingChangedEventArgs(Drawing drawing)
        {
            Drawing = drawing;
        }

        public Drawing Drawing { get; }
    }

    public class DrawingDeletingEventArgs : EventArgs
    {
        /// <summary>
        /// Deleting args hold only the item being removed and, unlike CancelEventArgs, have no
        /// Cancel flag.
        /// </summary>
        public DrawingDeletingEventArgs(Drawing drawing)
        {
            Drawing = drawing;
        }

        public Drawing Drawing { get; }
    }

    public class DrawingEventArgs : EventArgs
    {
        public DrawingEventArgs(Drawing drawing)
        {
            Drawing = drawing;
        }

        public Drawing Drawing { get; }
    }

    public class LayerChangedEventArgs : EventArgs
    {
        public LayerChangedEventArgs(Layer layer)
        {
            Layer = layer;
        }

        public Layer Layer { get; }
    }

    public class LayerDeletingEventArgs : EventArgs
    {
        /// <summary>
        /// Like the drawing deleting args, this carries only the layer.
        /// </summary>
        public LayerDeletingEventArgs(Layer layer)
        {
            Layer = layer;
        }

        public Layer Layer { get; }
    }

    public class LayerEventArgs : EventArgs
    {
        public LayerEventArgs(Layer layer)
        {
            Layer = layer;
        }

        public Layer Layer { get; }
    }

    public class LayoutChangedEventArgs : EventArgs
    {
        public LayoutChangedEventArgs(Layout layout)
        {
            Layout = layout;
        }

        public Layout Layout { get; }
    }

    public class LayoutDeletingEventArgs : EventArgs
    {
        public LayoutDeletingEventArgs(Layout layout)
        {
            Layout = layout;
        }

        public Layout Layout { get; }
    }

    public class LayoutEventArgs : EventArgs
    {
        public LayoutEventArgs(Layout layout)
        {
            Layout = layout;
        }

        public Layout Layout { get; }
    }

    public class LinetypeItemDeletingEventArgs : EventArgs
    {
        /// <summary>
        /// Line types have an item args, a deleting args and a whole-table changed args, but no
        /// changed args for a single item.
        /// </summary>
        public LinetypeItemDeletingEventArgs(LinetypeItem linetypeItem)
        {
            LinetypeItem = linetypeItem;
        }

        public LinetypeItem LinetypeItem { get; }
    }

    public class LinetypeItemEventArgs : EventArgs
    {
        public LinetypeItemEventArgs(LinetypeItem linetypeItem)
        {
            LinetypeItem = linetypeItem;
        }

        public LinetypeItem LinetypeItem { get; }
    }

    public class LinetypesChangedEventArgs : EventArgs
    {
        public LinetypesChangedEventArgs(LinetypeItemCollection linetypes)
        {
            Linetypes = linetypes;
        }

        public LinetypeItemCollection Linetypes { get; }
    }

    public class LinewidthItemEventArgs : EventArgs
    {
        /// <summary>
        /// Line widths have an item args and a whole-table args, with no deleting form among these
        /// classes.
        /// </summary>
        public LinewidthItemEventArgs(LinewidthItem linewidthItem)
        {
            LinewidthItem = linewidthItem;
        }

        public LinewidthItem LinewidthItem { get; }
    }

    public class LinewidthsChangedEventArgs : EventArgs
    {
        public LinewidthsChangedEventArgs(LinewidthItemCollection linewidths)
        {
            Linewidths = linewidths;
        }

        public LinewidthItemCollection Linewidths { get; }
    }

    public class MasterDrawComponentDeletingEventArgs : EventArgs
    {
        /// <summary>
        /// Master components follow the same plain and deleting pair as setting styles further
        /// down.
        /// </summary>
        public MasterDrawComponentDeletingEventArgs(MasterDrawComponent masterDrawComponent)
        {
            MasterDrawComponent = masterDrawComponent;
        }

        public MasterDrawComponent MasterDrawComponent { get; }
    }

    public class MasterDrawComponentEventArgs : EventArgs
    {
        public MasterDrawComponentEventArgs(MasterDrawComponent masterDrawComponent)
        {
            MasterDrawComponent = masterDrawComponent;
        }

        public MasterDrawComponent MasterDrawComponent { get; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Passes the SelectionManager itself rather than a list of changed shapes, so handlers
        /// read the current selection from it.
        /// </summary>
        public SelectionChangedEventArgs(SelectionManager selection)
        {
            Selection = selection;
        }

        public SelectionManager Selection { get; }
    }

    public class ShapeEventArgs : EventArgs
    {
        public ShapeEventArgs(Shape shape)
        {
            Shape = shape;
        }

        public Shape Shape { get; }
    }

    public class ShapeSettingsEventArgs : EventArgs
    {
        /// <summary>
        /// The settings object may belong to the document or to one of its styles.
        /// </summary>
        public ShapeSettingsEventArgs(ShapeSettings shapeSettings)
        {
            ShapeSettings = shapeSettings;
        }

        public ShapeSettings ShapeSettings { get; }
    }

    public class ShapeSettingsStyleDeletingEventArgs : EventArgs
    {
        public ShapeSettingsStyleDeletingEventArgs(ShapeSettingsStyle shapeSettingsStyle)
        {
            ShapeSettingsStyle = shapeSettingsStyle;
        }

        public ShapeSettingsStyle ShapeSettingsStyle { get; }
    }

    public class ShapeSettingsStyleEventArgs : EventArgs
    {
        public ShapeSettingsStyleEventArgs(ShapeSettingsStyle shapeSettingsStyle)
        {
            ShapeSettingsStyle = shapeSettingsStyle;
        }

        public ShapeSettingsStyle ShapeSettingsStyle { get; }
    }
}
