/*
 * Exposes the localized HelpTabWelcomeTab text, looked up by its key through Keys_SR.GetString
 * each time the property is read.
 */
namespace CysaRo.LocalizedStrings {

   public partial class SR {
      public static string HelpTabWelcomeTab {
         get { return Keys_SR.GetString(Keys_SR.HelpTabWelcomeTab); }
      }

      internal partial class Keys_SR {
         public const string HelpTabWelcomeTab = "HelpTabWelcomeTab";
      }
   }
}
