/*
 * Keeps an undo and a redo history of DataRecordList snapshots for a list that the caller edits.
 * The caller passes the list to add before each change; undo and redo take the caller's current
 * list, store a copy of it on the opposite stack and return the snapshot popped from their own
 * stack, which the caller then uses as its list. Both return null when their stack is empty and
 * then leave both stacks untouched.
 */
using System.Collections.Generic;
using CSAcadLibrary;

namespace ReadProfile
{
    public class UndoFiler
    {
        public UndoFiler()
        {
            this.undoStack = new Stack<DataRecordList>();
            this.redoStack = new Stack<DataRecordList>();
        }

        public int UndoCount
        {
            get
            {
                return this.undoStack.Count;
            }
        }

        public int RedoCount
        {
            get
            {
                return this.redoStack.Count;
            }
        }

        /// <summary>
        /// Pushes a copy, so later edits to the caller's list do not alter the saved state. The
        /// redo stack is cleared here, since a new edit starts a new history branch.
        /// </summary>
        public void add(DataRecordList list)
        {
            DataRecordList temp = new DataRecordList(list);
            this.undoStack.Push(temp);
            this.redoStack.Clear();
        }

        public DataRecordList undo(DataRecordList oldList)
        {
            if (this.UndoCount > 0)
            {
                DataRecordList result = undoStack.Pop();
                // The copy of the current list is what a later redo returns, so the two stacks
                // swap states rather than losing one.
                DataRecordList temp = new DataRecordList(oldList);
                redoStack.Push(temp);
                return result;
            }
            return null;
        }

        public DataRecordList redo(DataRecordList oldList)
        {
            if (this.RedoCount > 0)
            {
                DataRecordList result = redoStack.Pop();
                DataRecordList temp = new DataRecordList(oldList);
                undoStack.Push(temp);
                return result;
            }
            return null;
        }

        public void clear()
        {
            this.undoStack.Clear();
            this.redoStack.Clear();
        }

        private Stack<DataRecordList> undoStack;
        private Stack<DataRecordList> redoStack;
    }
}
