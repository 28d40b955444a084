/*
 * Wraps property descriptors so a PropertyGrid can show the captions from this namespace's own
 * DisplayNameAttribute, which the standard descriptor does not read. MyPropDesc forwards category,
 * type and value calls to the wrapped descriptor, passing each component through
 * PropDispNameWrapper.Unwrap first.
 */
using System;
using System.ComponentModel;

namespace BallastNew
{
    /// <summary>
    /// Задача ф-ии состоит в том, чтобы переопределить отображаемые имена и их описание для всех атрибутов, определенных классов
    /// Коэф-ты в это случае отображаются в соответствии с заданными атрибутами
    /// </summary>

    public class MyPropDesc : PropertyDescriptor
    {
        private PropertyDescriptor _PropDesc;

        /// <summary>
        /// The base constructor copies the wrapped descriptor's name and attributes.
        /// </summary>
        public MyPropDesc(PropertyDescriptor PropDesc) : base(PropDesc) { _PropDesc = PropDesc; }


        public override string Category { get { return _PropDesc.Category; } }
        /// <summary>
        /// Ф-ия выдает отображаемое имя данного атрибута из класса BallastKoefficients
        /// </summary>
        public override string DisplayName
        {
            get
            {
                // Inside this namespace the name resolves to the local DisplayNameAttribute, not
                // the System.ComponentModel one. Its ToString returns the caption, e.g. GammaN
                // shows as "Коэф-т надежности по назначению (γn)". Without the attribute the plain
                // property name is shown.
                DisplayNameAttribute Attrib = _PropDesc.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
                if (Attrib != null)
                    return Attrib.ToString();
                return _PropDesc.Name;
            }
        }

        public override Type ComponentType { get { return _PropDesc.ComponentType; } }
        /// <summary>
        /// Every property is editable in the grid, whatever the wrapped descriptor reports.
        /// </summary>
        public override bool IsReadOnly { get { return false; } }
        public override Type PropertyType { get { return _PropDesc.PropertyType; } }

        public override bool CanResetValue(object component)
        {
            // component must be a PropDispNameWrapper, or the cast throws InvalidCastException;
            // the same holds for the value calls below.
            return _PropDesc.CanResetValue(((PropDispNameWrapper)component).Unwrap);
        }

        public override object GetValue(object component)
        {
            return _PropDesc.GetValue(((PropDispNameWrapper)component).Unwrap);
        }
        public override void ResetValue(object component)
        {
            _PropDesc.ResetValue(((PropDispNameWrapper)component).Unwrap);
        }
        public override void SetValue(object component, object value)
        {
            _PropDesc.SetValue(((PropDispNameWrapper)component).Unwrap, value);
        }
        public override bool ShouldSerializeValue(object component)
        {
            return _PropDesc.ShouldSerializeValue(((PropDispNameWrapper)component).Unwrap);
        }
    }

    /// <summary>
    /// Carries the caption text. On BallastKoefficients properties this class is the one applied,
    /// taking precedence over the System.ComponentModel attribute of the same name.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DisplayNameAttribute : Attribute
    {
        private string _sText;

        public DisplayNameAttribute(string Text) { _sText = Text; }

        public override string ToString() { return _sText; }
    }
}
