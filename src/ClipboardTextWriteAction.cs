/*
 * Puts text on the clipboard, where the stored Value may be literal text, an '@' variable
 * reference or a '$' format expression resolved at run time. Value is persisted under the
 * PropertyValue key through the ToProperties and LoadProperty chain shared with the base classes.
 */
using System.Collections.Generic;
using System.Text;

namespace GenRpa
{
    public class ClipboardTextWriteAction : DefaultAction
    {
        private string _value;
        public string Value { get => _value; set { _value = value; OnChanged(); } }

        public override List<PropertyInfo> ToProperties()
        {
            List<PropertyInfo> properties = base.ToProperties();

            // Omitted when empty, so reloading such an element leaves _value null.
            AddProperty(properties, ModelKeyString.PropertyValue, _value);

            return properties;
        }

        protected override void LoadProperty(PropertyInfo property)
        {
            if (property.Key == ModelKeyString.PropertyValue)
            {
                // Writes the field directly, so loading does not raise Changed.
                _value = property.Value;
            }
            else
            {
                base.LoadProperty(property);
            }
        }

        public override string ToStringContent()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(BuildLabelString(ModelString.ContentLabel_Value));
            stringBuilder.Append(_value);

            return stringBuilder.ToString();
        }

        protected override void RunInternal()
        {
            CheckStringNullOrEmpty(ModelString.ContentLabel_Value, Value);
            
            // GetVariableValue resolves the text first; an '@' name with no stored value copies an
            // empty string.
            ClipboardHelper.SetText(GetVariableValue(Value).ToString());
        }
    }
}
