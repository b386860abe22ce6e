/*
 * Regions a phone number can belong to, with Czech as the only member.
 */
namespace QuariLio.Common
{
    public enum PhoneNumberRegion
    {
        Czech
    }
}
