/*
 * Immutable pair of a display string and a long value, set once by the constructor and exposed
 * through read-only properties.
 */
namespace MEDREC
{
    public class AddValue
    {
        private string display;
        private long value;

        public AddValue(string Display, long Value)
        {
            display = Display;
            value = Value;
        }

        public string Display
        {
            get { return display; }
        }

        public long Value
        {
            get { return value; }
        }

    }
}
