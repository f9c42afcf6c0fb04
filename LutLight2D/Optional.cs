/*
 * A serializable value with an on flag; Valid reports the flag, not the value.
 */
namespace LutLight2D
{
    [System.Serializable]
    public class Optional<T>
    {
        public bool on;
        public T val;

        public T v => val;

        public bool Valid() => on;
    }
}
