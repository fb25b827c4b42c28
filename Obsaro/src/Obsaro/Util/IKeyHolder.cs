/*
 * Covariant in K, so an IKeyHolder<string> also serves as an IKeyHolder<object>.
 */
namespace Obsaro.Util
{
    public  interface IKeyHolder<out K>
    {
        #region Interface

        K Key {get;}

        #endregion
    }
}
