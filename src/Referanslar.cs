/*
 * Plain data classes: an id-and-name pair and a stock item record.
 */
namespace PeltaRo
{
    public class BaseClass
    {
        public long Id { get; set; }
        public string Ad { get; set; }
    }
    public class Stok
    {
        public long stokid { get; set; }
        /// <summary>
        /// stokbirimid and fiyatid are nullable, so they may be left unset.
        /// </summary>
        public long? stokbirimid { get; set; }
        public string barkod { get; set; }
        public string kod { get; set; }
        public decimal miktar { get; set; }
        public decimal alisFiyat { get; set; }
        public long? fiyatid { get; set; }
    }
}
