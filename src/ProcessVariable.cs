/*
 * Holds every process variable in one static dictionary shared by all elements, keyed by the name
 * exactly as written. A name is registered with a null value when an element's Variable is set.
 * AddVariableValue fills it when an action runs, and GetVariableValue reads it back.
 * ProcessVariableValue wraps each stored object and records whether it is a string or an int.
 */
using System.Collections.Generic;
using System.Linq;

namespace GenRpa
{
    public static class ProcessVariableDictionary
    {
        private static readonly Dictionary<string, IProcessVariableValue> _processVariableValues
            = new Dictionary<string, IProcessVariableValue>();

        public static void AddVariable(string variable)
        {
            if (_processVariableValues.ContainsKey(variable) == false)
            {
                // Null marks a declared name that has no value yet.
                _processVariableValues.Add(variable, null);
            }
        }

        public static void RemoveVariable(string variable)
        {
            if (_processVariableValues.ContainsKey(variable) == true)
            {
                // Removes the entry whichever element declared it, so elements sharing one name
                // share its removal.
                _processVariableValues.Remove(variable);
            }
        }

        public static void AddVariableValue(string variable, IProcessVariableValue value)
        {
            if (_processVariableValues.ContainsKey(variable) == true)
            {
                _processVariableValues[variable] = value;
            }
            else
            {
                _processVariableValues.Add(variable, value);
            }
        }

        public static IProcessVariableValue GetVariableValue(string variable)
        {
            if(HasVariableValue(variable) == true)
            {
                // May return null for a declared name with no value, the same result as for an
                // unknown name.
                return _processVariableValues[variable];
            }
            else
            {
                return null;
            }
        }

        public static bool HasVariableValue(string variable)
        {
            return _processVariableValues.ContainsKey(variable);
        }

        /// <summary>
        /// A snapshot copy that later changes to the dictionary do not affect.
        /// </summary>
        public static List<string> Variables => _processVariableValues.Keys.ToList();

        public static void Initialize()
        {
            // Drops all names and values, including those registered by existing elements.
            _processVariableValues.Clear();
        }
    }

    public interface IProcessVariableValue
    {
        string Type { get; }
        object Value { get; }

        string Evaluate();
    }

    public class ProcessVariableValue : IProcessVariableValue
    {
        public ProcessVariableValue(object value)
        {
            // Other value types, such as the List<string> from FolderFileListGetAction, leave Type
            // null.
            if(value is string)
            {
                Type = VariableType.String;
            }
            else if(value is int)
            {
                Type = VariableType.Number;
            }

            Value = value;
        }

        public string Type { get; private set; }

        public object Value { get; private set; }

        public string Evaluate()
        {
            return ToString();
        }

        public override string ToString()
        {
            // Evaluate and ToString both return the wrapped object's ToString.
            return Value.ToString();
        }
    }
}
