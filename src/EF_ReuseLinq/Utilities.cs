/*
 * Expression trees that pick a project's main subproject (the one whose Area equals the largest
 * Area below 1000) and average those sub-1000 areas; the four project selectors reuse
 * mainSubprojectSelector, so changing its rule changes them all.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using EF_ReuseLinq.Model;

namespace EF_ReuseLinq
{
    public class Utilities
    {
        /// <summary>
        /// This is used to select the main subproject out of a collection of subprojects
        /// </summary>
        public static Expression<Func<Subproject, bool>> mainSubprojectSelector = 
            sp => sp.Area == sp.Project.Subprojects.Where(spi => spi.Area < 1000).Max(spii => spii.Area);
        
        /// <summary>
        /// AsQueryable lets the Expression be passed to Queryable.Single; two subprojects tied at
        /// the maximum make Single throw, while First picks one of them.
        /// </summary>
        public static Expression<Func<Project, Subproject>> projectMainSubprojSelectorSingle =
            proj => proj.Subprojects.AsQueryable().Single(mainSubprojectSelector);

        public static Expression<Func<Project, Subproject>> projectMainSubprojSelectorSingleOrDefault =
            proj => proj.Subprojects.AsQueryable().SingleOrDefault(mainSubprojectSelector);

        public static Expression<Func<Project, Subproject>> projectMainSubprojSelectorFirst =
            proj => proj.Subprojects.AsQueryable().First(mainSubprojectSelector);

        public static Expression<Func<Project, Subproject>> projectMainSubprojSelectorFirstOrDefault =
            proj => proj.Subprojects.AsQueryable().FirstOrDefault(mainSubprojectSelector);

        /// <summary>
        /// Areas 200, 400 and 1500 give (200 + 400) / 2 = 300, since 1500 is filtered out.
        /// </summary>
        public static Expression<Func<Project, double>> projectAverageEffectiveAreaSelector =
            proj => proj.Subprojects.Where(sp => sp.Area < 1000).Average(sp => sp.Area);
    }
}
