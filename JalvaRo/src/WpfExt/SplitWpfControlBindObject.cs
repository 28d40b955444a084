/*
 * Performs the same field binding as SplitWpfBindObject, but for a single Control and without
 * closing anything. Fields registered through Add are pushed into controls by OnLoaded and checked
 * by OnLostFocus. CheckAndStore checks all fields and then stores them together, and Restore calls
 * restore and then fieldInitLight on each field.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace WpfExt
{
    public class SplitWpfControlBindObject
    {
        private Control m_control = null;
	    /// <summary>
	    /// Public reference that the constructor sets to the instance itself.
	    /// </summary>
	    public SplitWpfControlBindObject bnd;
        List<BindField> bindFields = new List<BindField>();
        private BindCloseStatusRaw closeStatusBind = new BindCloseStatusRaw();

        public SplitWpfControlBindObject(Control ctrl)
        {
            bnd = this;
	        m_control = ctrl;
        }
        public void AddCloseStatus(BindCloseStatusRaw CloseStatusBind)
        {
            this.closeStatusBind = CloseStatusBind;
        }
        
        public void Add(BindField bind)
        {
            if (bind == null) return;
            if (bind.fieldInit(m_control) == Utils.ecNorm)
            {
                bindFields.Add(bind);
            }
        }

        public void OnLoaded()
        {
            foreach (BindField bind in bindFields)
            {
                bind.setControlValue();
            }
        }
        
        /// <summary>
        /// Matches against e.OriginalSource, the element that actually lost focus, rather than
        /// e.Source; stops at the first matching field whose check passes.
        /// </summary>
        public void OnLostFocus(RoutedEventArgs e)
        {
            foreach (BindField bind in bindFields)
            {
                if (bind.getControlPtr() == e.OriginalSource)
                {
                    if (bind.testControlValue(true)) break;
                }
            }
        }

        /// <summary>
        /// Nothing is stored unless every field passes; errMessage is handed to each check, and the
        /// first failure returns Utils.ecError.
        /// </summary>
        public int CheckAndStore(bool errMessage)
        {
	        foreach (BindField bind in bindFields)
	        {
		        if (!bind.testControlValue(errMessage))
		        {
			        return Utils.ecError;
		        }
	        }
	        foreach (BindField bind in bindFields)
	        {
		        bind.getControlValue();
		        bind.store();
            }
	        return Utils.ecNorm;
        }
        public void Restore()
        {
	        foreach (BindField bind in bindFields)
	        {
		        bind.restore();
		        bind.fieldInitLight(m_control);
	        }
        }
    }
}
