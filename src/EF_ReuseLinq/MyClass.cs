/*
 * Holds a single Subproject reference in a settable property.
 */
using System.Linq.Expressions;

namespace EF_ReuseLinq
{
    using Model;

    class MyClass
    {
        public Subproject Subproject { get; set; }
    }
}
