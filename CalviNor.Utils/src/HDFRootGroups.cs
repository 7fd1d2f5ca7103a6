/*
 * Names three root groups with fixed values 1, 2 and 3.
 */
namespace CalviNor.Utils
{
    public enum HDFRootGroups
    {
        Grid = 1,
        Results = 2,
        Time = 3    
    }
}
