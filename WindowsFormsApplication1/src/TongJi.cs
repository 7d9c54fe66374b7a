/*
 * Declares TongJi, a plain data holder with seven public string properties and no logic; each
 * stays null until assigned.
 */
namespace WindowsFormsApplication1
{
    public class TongJi
    {
        public string yy_time { get; set; }
        public string qishou_zhichu { get; set; }
        public string bendan_shouru { get; set; }
        public string fukuan_order { get; set; }
        public string qishou_order { get; set; }
        public string account { get; set; }
        public string balance { get; set; }
    }
}
