/*
 * Adds variables, change notification and content text to ModelElement. Setting an element's
 * Variable registers the name in the static ProcessVariableDictionary, and changing or clearing it
 * removes the name. GetVariableValue resolves user text as a literal, an '@' reference or a '$'
 * format expression. OnChanged raises Changed unless a BeginChange/EndChange batch is open,
 * RunResultChanged relays Run's outcome, and RunInternal runs owned elements in list order and
 * stops at the first one that fails.
 */
using System;
using System.Collections.Generic;

namespace GenRpa
{
    public delegate void Changed();
    public delegate void RunResultChanged(bool isSuccess, string message);

    public interface IProcessElement : IModelElement
    {
        Changed Changed { get; set; }
        RunResultChanged RunResultChanged { get; set; }

        string ToStringContent();
    }

    public abstract class ProcessElement : ModelElement, IProcessElement
    {
        private string _variable;
        public string Variable
        {
            get => _variable;
            set
            {
                // Setting empty over empty does nothing and raises no Changed.
                if (string.IsNullOrEmpty(_variable) == true && string.IsNullOrEmpty(value) == true)
                {
                    return;
                }

                // The old name is removed before the field changes, because RemoveVariable reads
                // Variable. Setting the same name again therefore drops its stored value and
                // re-registers it with none.
                if(string.IsNullOrEmpty(_variable) == false)
                {
                    RemoveVariable();
                }

                _variable = value;

                if(string.IsNullOrEmpty(value) == false)
                {
                    // Registers the name with a null value; an entry that already exists keeps its
                    // value.
                    ProcessVariableDictionary.AddVariable(_variable);
                }

                OnChanged();
            }
        }

        public override List<PropertyInfo> ToProperties()
        {
            List<PropertyInfo> properties = base.ToProperties();

            AddProperty(properties, ModelKeyString.PropertyVariable, _variable);

            return properties;
        }

        protected override void LoadProperty(PropertyInfo property)
        {
            if (property.Key == ModelKeyString.PropertyVariable)
            {
                // Assigned to the field only, so loading neither registers the name in
                // ProcessVariableDictionary nor raises Changed.
                _variable = property.Value;
            }
            else
            {
                base.LoadProperty(property);
            }
        }

        protected override void RemoveVariable()
        {
            if (Variable != null)
            {
                ProcessVariableDictionary.RemoveVariable(Variable);
            }
        }

        protected static void AddVariableValue(string variable, object value)
        {
            // Overwrites any earlier value, and the name need not have been registered.
            ProcessVariableDictionary.AddVariableValue(variable, new ProcessVariableValue(value));
        }

        protected bool IsVariableValue(string value)
        {
            // The value must not be null; callers check for empty first.
            return value.StartsWith(ModelString.VariableIdentifier);
        }

        protected bool IsFormatVariableValue(string value)
        {
            return value.StartsWith(ModelString.FormatVariableIdentifier);
        }

        protected IProcessVariableValue GetVariableValue(string variable)
        {
            if(IsFormatVariableValue(variable) == true)
            {
                // For example, "${0}-{1},@a,@b" with @a = "x" and @b = "y" splits into three
                // pieces and yields "x-y". Because of the split, the pattern itself cannot contain
                // a comma.
                string[] variables = variable.Split(',');

                string format = variables[0].Substring(1);
                List<object> formatValues = new List<object>();

                for(int index = 1; index < variables.Length; index++)
                {
                    // Each argument is trimmed and resolved recursively, so it may be a literal,
                    // an '@' reference or another '$' piece.
                    formatValues.Add(GetVariableValue(variables[index].Trim()).ToString());
                }

                return new ProcessVariableValue(string.Format(format, formatValues.ToArray()));
            }
            else if(IsVariableValue(variable) == true)
            {
                // Lookup uses the full string, '@' included. An unknown name, or a declared name
                // with no value yet, gives an empty string.
                if(ProcessVariableDictionary.HasVariableValue(variable) == true)
                {
                    return ProcessVariableDictionary.GetVariableValue(variable) ?? new ProcessVariableValue(string.Empty);
                }
                else
                {
                    return new ProcessVariableValue(string.Empty);
                }
            }

            // Anything else is used literally.
            return new ProcessVariableValue(variable);
        }

        public Changed Changed { get; set; }

        protected override void OnChanged()
        {
            // Changes made while batching raise nothing; EndChange raises one Changed afterwards.
            if(IsChanging == false)
            {
                Changed?.Invoke();
            }
        }

        public RunResultChanged RunResultChanged { get; set; }

        protected override void OnRunResultChanged(bool isSuccess, string message)
        {
            RunResultChanged?.Invoke(isSuccess, message);
        }

        protected bool IsChanging { get; set; }

        public void BeginChange()
        {
            // Not counted: a single EndChange ends the batch however many BeginChange calls came
            // first.
            IsChanging = true;
        }

        public void EndChange()
        {
            IsChanging = false;
            OnChanged();
        }

        public virtual string ToStringContent()
        {
            // Base elements have no content text; actions override this.
            return null;
        }

        protected string BuildLabelString(string label)
        {
            // For example, "값" becomes "값: ".
            return label + ": ";
        }

        protected override void RunInternal()
        {
            foreach (IModelElement action in _ownedElements)
            {
                action.Run();

                // Returning instead of throwing leaves this element's own Run reporting success;
                // the failure shows on the child's IsRunSuccess and its RunResultChanged.
                if (action.IsRunSuccess == false)
                {
                    return;
                }
            }
        }
    }
}
