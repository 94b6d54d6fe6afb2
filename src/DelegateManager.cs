/*
 * Declares a class with only an empty parameterless constructor, holding no state.
 */
namespace RaldeRel
{
    public class DelegateManager
    {
        public DelegateManager()
        {
        }
        
    }

}
