/////////////////////////////////////////////////////////////////////////////////
// TrenchFormData.cs - interface class to managed TrenchForm dialog
/////////////////////////////////////////////////////////////////////////////////

namespace MnpNetDialogs
{
    /// <summary>
    /// Defines the data side of the TrenchForm dialog as virtual members that a subclass overrides.
    /// The defaults here report nothing or failure: there are no items, no item is current, int
    /// methods return Utils.ecError, distances come back as -1.0 and void methods do nothing. The
    /// dialog-facing members (formRead, formWriteAll, onChange, setPopup) are handed the TrenchForm
    /// as a parameter, so no form reference is stored here.
    /// </summary>
    public class TrenchFormData
    {
        public virtual int count()
        {
            return(0);
        }
        public virtual int current()
        {
            // -1 stands for no current item, which fits with count() returning 0.
            return (-1);
        }
        public virtual void setCurrent(int index)
        {
        }
        public virtual int getData(int index)
        {
                return Utils.ecError;
        }
        public virtual int setData(int index, bool undoStore)
        {
            return Utils.ecError;
        }
        public virtual int setStart(double startDist, int index, bool undoStore)
        {
            return Utils.ecError;
        }
        public virtual int setEnd(double endDist, int index, bool undoStore)
        {
            return Utils.ecError;
        }
        public virtual double getStart(int index)
        {
            // -1.0 is a sentinel for "no distance", the same value getEnd and getLength return.
            return -1.0;
        }
        public virtual double getEnd(int index)
        {
            return -1.0;
        }
        public virtual int joinPrev(int index, bool undoStore)
        {
            return Utils.ecError;
        }
        public virtual int joinNext(int index, bool undoStore)
        {
            return Utils.ecError;
        }
        public virtual double getLength(int index)
        {
            return -1.0;
        }
        public virtual int setLength(double length, int index)
        {
            return Utils.ecError;
        }
        public virtual int formRead(TrenchForm form, int index)
        {
             return Utils.ecError;
        }
        public virtual int formWriteAll(TrenchForm form)
        {
            return Utils.ecError;
        }
        public virtual void onChange(TrenchForm form, string column, int index) { }
        public virtual void setPopup(TrenchForm form) { }
 
        public virtual int insertZone(int index)
        {
            return Utils.ecError;
        }
        public virtual void delZone(int index) { }
        public virtual void clearZones() { }

        
        /// <summary>
        /// Undo and UndoStore do nothing here, so the undoStore flags passed to the setters have no
        /// effect unless a subclass acts on them.
        /// </summary>
        public virtual void Undo() { }
        public virtual void UndoStore() { }
        
    }
}
