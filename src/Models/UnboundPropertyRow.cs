/*
 * Supplies one free-standing row for a property grid: a PropertyDescriptor whose value is stored
 * in the row itself rather than in a component object. The public constructor sets the name, value
 * type and category, and SetDisplayName, SetDescription and SetConverter then fill in the text and
 * converter that the grid reads through the overrides. GetValue and SetValue ignore the component
 * and read or write MyValue. AddDisplayAttribute merges a DisplayAttribute into the descriptor's
 * attributes through AppendAttributes.
 */
using System;
using System.ComponentModel;

namespace EntityServices.Models
{
    /// <summary>
    /// Simple model that is used to populate a property grid control with unbound data
    /// </summary>
    public class UnboundPropertyRow : PropertyDescriptor
    {
        private object _MyValue;
        private readonly System.Type _ValueType;

        private string _displayName;
        private string _description;
        private string _category;
        private TypeConverter _converter;

        public object MyValue
        {
            get { return _MyValue; }
            set { _MyValue = value; }
        }

        /// <summary>
        /// The display name starts out equal to the name, and ComponentType and PropertyType both
        /// report valueType.
        /// </summary>
        public UnboundPropertyRow(string name, System.Type valueType, string category) : base(name, null)
        {
            _ValueType = valueType;
            _category = category;
            _displayName = name;
        }

        /// <summary>
        /// The protected constructors leave the value type, category and display name null.
        /// </summary>
        protected UnboundPropertyRow(string name, System.Attribute[] attrs) : base(name, attrs)
        {
        }

        protected UnboundPropertyRow(MemberDescriptor descr) : base(descr)
        {
        }

        protected UnboundPropertyRow(MemberDescriptor descr, System.Attribute[] attrs) : base(descr, attrs)
        {
        }

        public void SetDisplayName(string displayName)
        {
            _displayName = displayName;
        }

        public void SetDescription(string description)
        {
            _description = description;
        }

        public void SetConverter(TypeConverter converter)
        {
            _converter = converter;
        }

        public override string DisplayName => _displayName;

        public override string Description => _description;

        public override string Category => _category;

        public override TypeConverter Converter => _converter;

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override System.Type ComponentType => _ValueType;

        public override object GetValue(object component)
        {
            return MyValue;
        }

        public override bool IsReadOnly => false;

        public override System.Type PropertyType => _ValueType;

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value)
        {
            MyValue = value;
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        /// <summary>
        /// Assigning AttributeArray replaces the descriptor's attribute set with the merged array,
        /// so an existing Display is replaced rather than duplicated.
        /// </summary>
        public void AddDisplayAttribute(System.ComponentModel.DataAnnotations.DisplayAttribute display)
        {
            this.AttributeArray = AppendAttributes(this.Attributes, new[]{display});
        }

        /// <summary>
        /// Merges by TypeId: each new attribute either replaces an existing one with the same
        /// TypeId or is appended; a null array counts as empty and a null element throws. Example:
        /// existing Category and Description plus a new Display gives a three-slot buffer with no
        /// match, so Display goes to slot 2 and the full buffer is returned. If the Display
        /// replaced an existing Display instead, the count stays at 2 and the buffer is trimmed to
        /// two.
        /// </summary>
        public static Attribute[] AppendAttributes(AttributeCollection existing, params Attribute[] newAttrs)
        {
            if (existing == null) 
                throw new System.ArgumentNullException("existing");
            if (newAttrs == null) 
                newAttrs = new Attribute[] {};
            Attribute[] attrs;
            Attribute[] tmp = new Attribute[existing.Count + newAttrs.Length];
            int finalAttrCount = existing.Count;
            existing.CopyTo(tmp, 0);
            for (int i = 0; i < newAttrs.Length; i++) 
            {
                if (newAttrs[i] == null) 
                    throw new System.ArgumentNullException("newAttrs");
                bool found = false;
                // Only the slots copied from existing are searched, so each new attribute is
                // matched against the originals and not against the other new attributes.
                for (int j = 0; j < existing.Count; j++) 
                {
                    if (tmp[j].TypeId.Equals(newAttrs[i].TypeId)) 
                    {
                        found = true;
                        tmp[j] = newAttrs[i];
                        break;
                    }
                }
                if (found == false) 
                {
                    tmp[finalAttrCount++] = newAttrs[i];
                }
            }
            if (finalAttrCount < tmp.Length) 
            {
                attrs = new Attribute[finalAttrCount];
                System.Array.Copy(tmp, 0, attrs, 0, finalAttrCount);
            }
            else 
            {
                attrs = tmp;
            }
            return attrs;
        }
    }
}
