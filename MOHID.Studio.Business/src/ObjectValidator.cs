/*
 * Checks names and directories entered for projects, solutions and workspaces, and proposes
 * workspace names; each validator returns the message of the first rule broken, or string.Empty
 * when the input passes.
 */
using System.Collections.Generic;
using System.Linq;
using MOHID.Studio.Domain;

namespace MOHID.Studio.Business
{
    public static class ObjectValidator
    {
        public static string ValidateProject(Project project, IList<Project> projects)
        {
            if (string.IsNullOrEmpty(project.RootDirectory)) return "Root Directory not specified";

            // Only the string is checked, not whether the directory exists: any character from
            // Path.GetInvalidPathChars fails it.
            var invalids = System.IO.Path.GetInvalidPathChars();
            foreach (char invalidPathChar in invalids)
            {
                if (project.RootDirectory.Contains(invalidPathChar)) return "Directory Name contains invalid characters";
            }
            return string.Empty;
        }

        public static string ValidateSolution(Solution solution, IList<Solution> solutions)
        {
            if (string.IsNullOrEmpty(solution.SolutionName)) return "Solution Name not specified";

            foreach (Solution s in solutions)
            {
                // The solution under edit is skipped by ID, so keeping its own name is no clash;
                // names compare case-sensitively.
                if (s.ID != solution.ID)
                {
                    if (s.SolutionName == solution.SolutionName)
                        return "The Solution Name exists already";
                }
            }
            return string.Empty;
        }

        public static string ValidateWorkspace(WorkSpace workspace, IList<WorkSpace> workspaces)
        {
            if (string.IsNullOrEmpty(workspace.Name)) return "Workspace Name not specified";

            IList<string> namesList = new List<string>();
            foreach (WorkSpace w in workspaces)
            {
                // Same self-exclusion by ID as for solutions; "Bay" and "bay" count as different
                // names here.
                if (w.ID != workspace.ID)
                    if (w.Name == workspace.Name) return "The Workspace Name already exists";
            }
            return string.Empty;
        }

        public static string ValidateWorkspaceName(string workspaceName, IList<WorkSpace> workspaces) 
        {
            // Upper-casing makes this check case-insensitive, e.g. "Bay" clashes with an existing
            // "BAY"; no workspace is excluded by ID, so an existing workspace's own name fails.
            workspaceName = workspaceName.ToUpper();
            foreach( char invalidFileChar in System.IO.Path.GetInvalidFileNameChars()){
                if(workspaceName.Contains(invalidFileChar)) return "Name contains invalid characters";
            }

            if (string.IsNullOrEmpty(workspaceName)) return "Workspace Name not specified";

            IList<string> namesList = new List<string>();
            foreach (var w in workspaces)
            {
                namesList.Add(w.Name.ToUpper());
            }

            if (namesList.Contains(workspaceName)) return "The Workspace Name already exists";
            else return string.Empty;
        }

        public static string WorkspaceNameGenerator(string workspaceName, IList<WorkSpace> workspaces)
        {
            // Null or empty input becomes "New Workspace"; only an exact, case-sensitive match
            // with an existing name hands all names to UniqueNameGenerator for a different one.
            if(string.IsNullOrEmpty(workspaceName)) workspaceName = "New Workspace";

            foreach (WorkSpace w in workspaces)
            {
                if(w.Name == workspaceName){
                    IList<string> namesList = new List<string>();
                    foreach (var w2 in workspaces)
                    {
                        namesList.Add(w2.Name);
                    }

                    return CalviNor.Utils.UniqueNameGenerator.GenerateUniqueName(workspaceName, namesList);
                }
            }
            return workspaceName;
        }
    }
}
