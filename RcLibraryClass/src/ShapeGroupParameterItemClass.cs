/*
 * Concrete shape group parameter item that adds a selected-shapes collection, created on first
 * access and reused afterwards.
 */
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace RcLibraryClass
{
    class ShapeGroupParameterItemClass : ShapeGroupParameterItemBase
    {
        protected SelectedShapeCollectionClass selectedShapes;

        override public ObleTia.WelnoRex.SelectedShapeCollection SelectedShapes
        {
            get
            {
                EnsureObject();
                // Created once, with this item as its owner, and only after the validity check has
                // passed.
                if (selectedShapes == null)
                {
                    selectedShapes = new SelectedShapeCollectionClass(this);
                }
                return selectedShapes;
            }
        }
    }
}
