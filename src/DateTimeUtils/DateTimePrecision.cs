/*
 * Units that DateTimeExtensions.Trim can cut a DateTime down to, keeping that unit and every
 * larger one.
 */
namespace QuariLio.Common.DateTimeUtils
{
    public enum DateTimePrecision
    {
        Hour,
        Minute,
        Second
    }
}
