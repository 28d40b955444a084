/*
 * Presents any object through ICustomTypeDescriptor. Its property list is the object's own, with
 * each descriptor re-wrapped in MyPropDesc. Attributes, names, converter, editor and events pass
 * straight through TypeDescriptor for the wrapped object. Unwrap gives back the object passed to
 * the constructor.
 */
using System;
using System.ComponentModel;

namespace BallastNew
{
    /// <summary>
    /// Shows an object in a PropertyGrid under the display names of its DisplayNameAttribute: every browsable
    /// property is handed out as a MyPropDesc over the wrapped object.
    /// </summary>
    public class PropDispNameWrapper : ICustomTypeDescriptor
    {
        private object _obj;

        public PropDispNameWrapper(object obj) { _obj = obj; }

        public object Unwrap { get { return _obj; } }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // A null filter, which GetProperties() passes, returns all of the object's properties.
            // That collection may be read-only, so the wrappers go into a new, writable one in the
            // same order.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(_obj, attributes);
            PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor pd in props)
                result.Add(new MyPropDesc(pd));
            return result;
        }

        public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(_obj); }
        public string GetClassName() { return TypeDescriptor.GetClassName(_obj); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(_obj); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(_obj); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(_obj); }
        /// <summary>
        /// With no default property reported, none is preselected.
        /// </summary>
        public PropertyDescriptor GetDefaultProperty() { return null; }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(_obj, editorBaseType); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(_obj, attributes); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(_obj); }
        /// <summary>
        /// The wrapper, not the wrapped object, is reported as the owner of every property.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
    }
}
