/*
 * Immutable key/value pair that ToProperties writes and LoadProperty reads for each element
 * property.
 */
namespace GenRpa
{
    public readonly struct PropertyInfo
    {
        public PropertyInfo(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; }
        public string Value { get; }
    }
}
