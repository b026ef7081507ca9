/*
 * Seeds the database with two projects and five subprojects, then prints one subproject or number
 * per project using reusable selector expressions. Main calls PopulateDb first, which saves
 * through its own context, then opens a second context for four queries. Selectors are expression
 * trees, so Entity Framework translates them into SQL instead of running them in memory.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace EF_ReuseLinq
{
    using Model;

    class Program
    {
        static void Main(string[] args)
        {
            PopulateDb();
            using (ProjectsDbContext db = new ProjectsDbContext())
            {
                foreach (Subproject sp in db.Projects.Select(GetProjectMainSubprojectSelector()))
                    Console.WriteLine("Main subproject area: " + sp.Area);
                foreach (Subproject sp in db.Projects.Select(SwitchSelector(true)))
                    Console.WriteLine("Largest subproject area: " + sp.Area);
                foreach (Subproject sp in db.Projects.Select(SwitchSelector(false)))
                    Console.WriteLine("Smallest subproject area: " + sp.Area);
                foreach (double area in db.Projects.Select(Utilities.projectAverageEffectiveAreaSelector))
                    Console.WriteLine("Average effective area: " + area);
            }
        }

        static Expression<Func<Project, Subproject>> GetProjectMainSubprojectSelector()
        {
            return Utilities.projectMainSubprojSelectorFirstOrDefault;
        }

        static Expression<Func<Project, Subproject>> SwitchSelector(bool retriveLargest)
        {
            Expression<Func<Project, Subproject>> subprojExpr;
            // Each branch takes the first subproject whose area equals the project's maximum or
            // minimum, so ties give one result and a project without subprojects gives null; for
            // the second project (350, 450, 10000), largest is 10000 and smallest 350.
            if (retriveLargest)
                subprojExpr = (p => p.Subprojects.Where(x => x.Area == p.Subprojects.Max(y => y.Area)).FirstOrDefault());
            else
                subprojExpr = (p => p.Subprojects.Where(x => x.Area == p.Subprojects.Min(y => y.Area)).FirstOrDefault());

            return subprojExpr;
        }

        /// <summary>
        /// Adds rows on every call without removing earlier ones, so each run accumulates more
        /// projects.
        /// </summary>
        static void PopulateDb()
        {
            using (ProjectsDbContext db = new ProjectsDbContext())
            {
                var proj1 = db.Projects.Add(new Project());
                var proj2 = db.Projects.Add(new Project());

                db.Subprojects.Add(new Subproject { Area = 100, Project = proj1 });
                db.Subprojects.Add(new Subproject { Area = 200, Project = proj1 });
                db.Subprojects.Add(new Subproject { Area = 350, Project = proj2 });
                db.Subprojects.Add(new Subproject { Area = 450, Project = proj2 });
                db.Subprojects.Add(new Subproject { Area = 10000, Project = proj2 });

                // One save inserts both projects and the subprojects linked to them.
                db.SaveChanges();
            }
        }
    }
}
