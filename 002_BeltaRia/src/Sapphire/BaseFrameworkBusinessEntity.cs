namespace Sapphire.Ohu.BaseFramework.BusinessEntity
{
    /// <summary>
    /// One key and its display text in a drop-down list.
    /// </summary>
    public class DropDownManagerProperties
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// A single value sent as a web API request body.
    /// </summary>
    public class ValueEntity<T>
    {
        public ValueEntity(T value)
        {
            Value = value;
        }

        public T Value { get; set; }
    }
}
