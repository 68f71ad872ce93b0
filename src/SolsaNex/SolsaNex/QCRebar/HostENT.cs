/*
 * Holds a host element's mark, type and location fields as plain strings. It has no logic, and
 * each property defaults to null.
 */
namespace SolsaNex.QCRebar
{
    public class HostENT
    {
        public string type { get; set; }
        public string HostMark { get; set; }
        public string Partition { get; set; }
        public string Sector { get; set; }
        public string Nivel { get; set; }
        public string Eje { get; set; }
        public string Familia { get; set; }
    }
}
