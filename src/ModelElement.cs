/*
 * Base model for the element tree, where each element has a type, name, order index and owned
 * children. ToProperties flattens properties into key/value PropertyInfo lists. LoadProperties
 * reads them back by handing each pair to the virtual LoadProperty chain of the subclasses. Run
 * wraps the abstract RunInternal and turns any exception into IsRunSuccess false plus a message
 * passed to OnRunResultChanged. ClearVariable walks the subtree so that variables declared by
 * removed elements are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenRpa
{
    /// <summary>
    /// Type and name pair, as returned by ToModelElementInfo.
    /// </summary>
    public struct ModelElementInfo
    {
        public string Type { get; set; }
        public string Name { get; set; }
    }

    public interface IModelElement
    {
        string Type { get; set; }
        string Name { get; set; }
        bool HasOwnedElement { get; }
        IModelElement FirstOwnedElement { get; }
        IReadOnlyList<IModelElement> OwnedElements { get; }
        int OrderIndex { get; set; }
        bool IsRunSuccess { get; set; }

        ModelElementInfo ToModelElementInfo();
        List<PropertyInfo> ToProperties();
        void LoadProperties(List<PropertyInfo> properties);
        void AddOwnedElement(IModelElement ownedElement);
        void RemoveOwnedElement(IModelElement ownedElement);
        void ClearVariable();
        void SortOwnedElements();
        void Run();
    }

    public abstract class ModelElement : IModelElement
    {
        private string _type;
        /// <summary>
        /// Child order is the list order; AddOwnedElement and RemoveOwnedElement keep each
        /// OrderIndex equal to its position.
        /// </summary>
        protected readonly List<IModelElement> _ownedElements = new List<IModelElement>();

        public int OrderIndex { get; set; }
        public string Type { get => _type; set { _type = value; OnChanged(); } }
        public string Name { get; set; }
        public bool HasOwnedElement => _ownedElements.Count > 0;
        /// <summary>
        /// Throws on an element with no children, so check HasOwnedElement first.
        /// </summary>
        public IModelElement FirstOwnedElement => _ownedElements.First();
        public IReadOnlyList<IModelElement> OwnedElements => _ownedElements;

        public virtual List<PropertyInfo> ToProperties()
        {
            return new List<PropertyInfo>();
        }

        protected void AddProperty(List<PropertyInfo> properties, string key, string value)
        {
            // Null or empty values are not written, so an unset property is absent from the list
            // rather than stored as empty.
            if(string.IsNullOrEmpty(value) == true)
            {
                return;
            }

            properties.Add(new PropertyInfo(key, value));
        }

        public void LoadProperties(List<PropertyInfo> properties)
        {
            foreach (PropertyInfo property in properties)
            {
                // Applied in list order, so a later duplicate key overwrites an earlier one.
                LoadProperty(property);
            }
        }

        /// <summary>
        /// End of the LoadProperty chain: keys that no subclass recognized are ignored.
        /// </summary>
        protected virtual void LoadProperty(PropertyInfo property)
        {
        }

        public ModelElementInfo ToModelElementInfo()
        {
            return new ModelElementInfo
            {
                Type = Type,
                Name = Name
            };
        }

        public bool IsRunSuccess { get; set; }

        protected virtual void OnChanged() { }

        protected virtual void OnRunResultChanged(bool isSuccess, string message) { }

        public void AddOwnedElement(IModelElement ownedElement)
        {
            // Appending gives the next index, so a third child gets OrderIndex 2.
            ownedElement.OrderIndex = _ownedElements.Count;

            _ownedElements.Add(ownedElement);
        }

        public void RemoveOwnedElement(IModelElement ownedElement)
        {
            _ownedElements.Remove(ownedElement);

            int index = 0;

            // Renumbers from 0 so indexes stay contiguous; removing index 1 of 0,1,2 leaves 0,1.
            foreach(IModelElement child in _ownedElements)
            {
                child.OrderIndex = index;
                index++;
            }

            // Drops the removed element's variables, and those of its descendants, from the shared
            // dictionary.
            ownedElement.ClearVariable();
        }

        public void ClearVariable()
        {
            RemoveVariable();

            foreach(IModelElement ownedElement in OwnedElements)
            {
                ownedElement.ClearVariable();
            }
        }

        protected virtual void RemoveVariable() { }

        public void SortOwnedElements()
        {
            // Restores list order from OrderIndex, ascending, after indexes were set directly.
            _ownedElements.Sort(delegate (IModelElement one, IModelElement other)
            {
                return one.OrderIndex - other.OrderIndex;
            });
        }

        public virtual void Run()
        {
            try
            {
                // Exceptions thrown by RunInternal are caught below and reported as a failed run
                // with the exception message.
                RunInternal();

                IsRunSuccess = true;
                OnRunResultChanged(true, string.Empty);
            }
            catch (Exception ex)
            {
                IsRunSuccess = false;
                OnRunResultChanged(false, ex.Message);
            }
        }

        protected abstract void RunInternal();

        protected void CheckStringNullOrEmpty(string targetName, string targetValue)
        {
            if (string.IsNullOrEmpty(targetValue) == true)
            {
                // The message is the label plus the fixed suffix from ModelErrorString.NullError,
                // and Run reports it as the failure message.
                throw new Exception(ModelErrorString.NullError(targetName));
            }
        }
    }
}
