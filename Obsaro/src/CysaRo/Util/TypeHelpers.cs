/*
 * Swaps two variables of any type through ref parameters.
 */
namespace CysaRo.Util
{
    public class TypeHelpers
    {
        public static void Swap<T>(ref T x, ref T y)
        {
            T temp = y;
            y = x;
            x = temp;
        }
    }//eoc
}//eons
