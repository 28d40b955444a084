using System;

namespace ProfilRedactor
{
    /// <summary>
    /// One profile vertex for the vertex table: its 18 parameters by index, in ParamNames.names order.
    /// </summary>
    public class EditableVertex
    {
        private object[] values = new object[ParamNames.names.Length];

        public EditableVertex() { }

        public object this[int index]
        {
            get { return values[index]; }
            set { values[index] = value; }
        }
    }
}
