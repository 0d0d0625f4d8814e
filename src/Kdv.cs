/*
 * Holds an id with two nullable decimal rates, Oran and kdv_oran.
 */
namespace PeltaRo
{
    internal class Kdv
    {
        public long Id { get; set; }
        public decimal? Oran { get; set; }
        public decimal? kdv_oran { get; set; }
    }
}
