/*
 * Keeps presenter contents by group name in one shared instance, with every access locked on the
 * dictionary. Readers get copied lists, so they can walk them while other threads add or remove.
 * Each add or remove raises ContentChanged after the lock is released, on the caller's thread, and
 * handlers take it from there.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalviNor.Utils.Presenter
{
    /// <summary>
    /// The contents made for presentations, by group (usually the name of the map they come from).
    /// </summary>
    public class PresenterContentManager
    {
        private static readonly PresenterContentManager instance = new PresenterContentManager();
        private readonly Dictionary<string, List<PresenterContent>> groups = new Dictionary<string, List<PresenterContent>>();

        public static PresenterContentManager Instance { get { return instance; } }

        /// <summary>A content was added or removed.</summary>
        public event EventHandler ContentChanged;

        public IList<string> GroupNames
        {
            get { lock (groups) return groups.Keys.ToList(); }
        }

        public IList<PresenterContent> GetGroup(string groupName)
        {
            lock (groups)
            {
                List<PresenterContent> group;
                // Returns a copy; an unknown group gives an empty list.
                return groups.TryGetValue(groupName, out group) ? group.ToList() : new List<PresenterContent>();
            }
        }

        public IList<PresenterContent> AllContents
        {
            get { lock (groups) return groups.Values.SelectMany(g => g).ToList(); }
        }

        public void AddContentToGroup(string groupName, PresenterContent content)
        {
            lock (groups)
            {
                List<PresenterContent> group;
                // A null group name is stored under the empty string.
                if (!groups.TryGetValue(groupName ?? string.Empty, out group))
                    groups[groupName ?? string.Empty] = group = new List<PresenterContent>();
                // No duplicate check: the same content can be added twice or to several groups.
                group.Add(content);
            }
            if (ContentChanged != null) ContentChanged(this, EventArgs.Empty);
        }

        public void RemoveContent(PresenterContent content)
        {
            lock (groups)
                foreach (var group in groups.Values) group.Remove(content);
            // Raised even when the content was in no group.
            if (ContentChanged != null) ContentChanged(this, EventArgs.Empty);
        }
    }
}
