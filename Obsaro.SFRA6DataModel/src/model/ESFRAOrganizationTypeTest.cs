/*
 * Internal set of organization types for SFRA tests; IEEE at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel.model
{
    internal enum ESFRAOrganizationTypeTest
    {
        IEEE,
        IEC,
        CUSTOM,
        OTHER
    }
}
