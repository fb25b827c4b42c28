/*
 * Button contract exposing a pulldown flag, a read-only tag, and sizing to fit its text.
 */
namespace Obsaro.UI.Shared
{
    public interface IHintButton
    {
        #region Interface

        bool IsPulldown { get ; }

        object Tag { get; } 

        void AutofitToText();

        #endregion
    }
}
