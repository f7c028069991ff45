/*
 * Immutable pairing of a display name with a value of any type; ToString returns the name, so
 * controls that list items by ToString show only the name.
 */
namespace Alviro.Common.Controls
{
    public class CustomListItem<T>
    {
        private string _Name;
        private T _Value;

        public CustomListItem(string strName, T strValue)
        {
            _Name = strName;
            _Value = strValue;
        }

        public string Name
        {
            get { return _Name; }
        }

        public T Value
        {
            get { return _Value; }
        }

        public override string ToString()
        {
            return _Name;
        }

    }
}
