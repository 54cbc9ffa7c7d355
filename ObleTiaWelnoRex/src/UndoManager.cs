/*
 * Abstract undo and redo control tied to a Document. CanUndo and CanRedo report what is available,
 * a paired BeginUndoUnit and EndUndoUnit mark a unit, and Undo, Redo and Clear act on the history,
 * all implemented by a derived class.
 */
namespace ObleTia.WelnoRex
{
    public abstract class UndoManager
    {
        protected UndoManager()
        {
        }

        public abstract bool CanUndo
        {
            get;
        }

        public abstract bool CanRedo
        {
            get;
        }

        public abstract Document Document
        {
            get;
        }

        public abstract void BeginUndoUnit();

        public abstract void EndUndoUnit();

        public abstract void Undo();

        public abstract void Redo();

        public abstract void Clear();
    }
}
