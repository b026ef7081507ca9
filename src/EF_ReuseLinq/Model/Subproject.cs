/*
 * Subproject entity: integer key, owning project, and an integer area.
 */
using System.Data.Entity;

namespace EF_ReuseLinq.Model
{
    public class Subproject
    {
        public int ID { get; set; }
        public Project Project { get; set; }
        public int Area { get; set; }
    }
}
