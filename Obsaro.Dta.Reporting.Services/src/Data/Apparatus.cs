/*
 * Numbers each new Apparatus from one static counter shared by all instances in the process, so
 * ids run 1, 2, 3 in construction order.
 */
namespace Obsaro.Dta.Reporting.Services.Data
{
    public class Apparatus
    {
        private static int _lastId;

        public Apparatus()
        {
            _lastId++;
            Id = _lastId;
        }

        public int Id { get; set; }
        public string Title { get; set; }
    }
}
