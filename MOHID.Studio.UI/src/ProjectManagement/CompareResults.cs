/*
 * Holds the result of comparing one module: its name and the DiffMatchPatch diff list.
 * ResultString is not set by the constructor and stays null until assigned.
 */
using System.Collections.Generic;
using DiffMatchPatch;

namespace MOHID.Studio.UI.ProjectManagement
{
    public class CompareResults
    {
        private string _moduleName;
        private string _resultString;
        private List<Diff> _diffs;

        public string ModuleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }

        public string ResultString
        {
            get { return _resultString; }
            set { _resultString = value; }
        }

        public List<Diff> Diffs
        {
            get { return _diffs; }
            set { _diffs = value; }
        }

        public CompareResults(string moduleName, List<Diff> diffs)
        {
            ModuleName = moduleName;
            Diffs = diffs;
        }
    }
}
