namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Interface that can be implemented on any object (apparatus holders, tests, etc)
    /// that defines an copy() method that returns a new object, that is filled with the
    /// contents of the current object.  The deep parameter can be used to control whether
    /// to include lower elements of the enclosed values... (e.g. should a winding copy include
    /// the test or only the configuration.)
    /// </summary>
    /// <typeparam name="T">The class type to include in the copy.</typeparam>
    public interface ICopyApparatus<T>
    {
        /// <summary>
        /// Returns a new object; bIncludeResults controls whether test results come along or only
        /// configuration.
        /// </summary>
        T Copy(DataModel oModel, bool bIncludeResults);
    }

}
