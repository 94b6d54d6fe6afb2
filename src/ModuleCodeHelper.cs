/*
 * Declares a class with no state whose only member, a parameterless constructor, does nothing.
 */
namespace RaldeRel
{
    public class ModuleCodeHelper
    {

        public ModuleCodeHelper()
        {
        }
    }
}
