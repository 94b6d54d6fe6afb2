using System.Reflection;
using System.Collections.Generic;

namespace ZalbeRio.Common.TypeFinder
{
    public interface ITypeFinder
    {
        IList<Assembly> GetFilteredAssemblyList();
    }
}
