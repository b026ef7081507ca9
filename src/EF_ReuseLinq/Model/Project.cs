/*
 * Project entity holding an integer key and a navigable collection of subprojects.
 */
using System.Collections.Generic;
using System.Data.Entity;

namespace EF_ReuseLinq.Model
{
    public class Project
    {
        public int ID { get; set; }

        public virtual ICollection<Subproject> Subprojects { get; set; }
    }
}
