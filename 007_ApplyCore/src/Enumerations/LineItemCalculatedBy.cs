/*
 * Basis for computing a line item: acres, rate per quantity unit, or total.
 */
namespace Apply.Core.Enumerations
{
    public enum LineItemCalculatedBy
    {
        Acres,
        RatePerQuantityUnit,
        Total
    }
}
