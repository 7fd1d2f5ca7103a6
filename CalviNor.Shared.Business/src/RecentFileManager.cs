using System;
using System.Linq;
using CalviNor.Shared.Domain;
using NHibernate.Criterion;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Shared.Business
{
    /// <summary>
    /// Keeps the list of recently used files (RecentFile rows): opening or writing a file records its
    /// path, type, subtype and the time of use.
    /// </summary>
    public sealed class RecentFileManager
    {
        private static readonly RecentFileManager instance = new RecentFileManager();

        public static RecentFileManager Instance
        {
            get { return instance; }
        }

        private RecentFileManager() { }

        /// <summary>
        /// Records the use of the file now: the row of that path gets the type, subtype and time; a path
        /// not yet listed gets a new row. Failures (e.g. no database) are logged, not thrown.
        /// </summary>
        public void AddFile(string fullPath, FileTypes fileType, FileSubTypes subType = FileSubTypes.None)
        {
            try
            {
                using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
                {
                    var recent = scope.Session.CreateCriteria(typeof(RecentFile)).Add(Restrictions.Eq("FullPath", fullPath))
                        .List<RecentFile>().FirstOrDefault() ?? new RecentFile(fullPath, fileType);
                    recent.FileType = fileType;
                    recent.FileSubType = subType;
                    recent.LastAccessTime = DateTime.Now;
                    scope.SaveOrUpdate(recent);
                }
            }
            catch (Exception e)
            {
                Logger.GetLogger().Error("Error recording the recent file " + fullPath, e);
            }
        }
    }
}
