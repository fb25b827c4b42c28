/*
 * Exposes the inherited AttributesHelper behaviour under an application-level type.
 */
using BelreLio;
using Obsaro.IO;

namespace Obsaro.Util
{
    public class ApplicationAttributesHelper : AttributesHelper
    {
        public ApplicationAttributesHelper()
        {
        }
    }
}
