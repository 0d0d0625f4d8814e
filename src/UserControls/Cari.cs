/*
 * Plain data holder for one account record: id, name, code, phone and balance.
 */
namespace PeltaRo.UserControls
{
    public class Cari
    {
        public long cariid { get; set; }
        public string ad { get; set; }
        public string kod { get; set; }
        public string telefon { get; set; }
        public decimal bakiye { get; set; }
    }
}
