/*
 * Contract for a named, identified group of projects, which Solution implements.
 */
using System.Collections.Generic;

namespace MOHID.Studio.Domain
{
    public interface ISolution
    {
        bool Equals(object obj);
        int ID { get; set; }
        IList<Project> Projects { get; set; }
        string SolutionName { get; set; }
    }
}
