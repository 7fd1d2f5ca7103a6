/*
 * Holds a list of actors and, for a given display time, first refreshes the time-based ones, then
 * returns the current actors of the enabled ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kitware.VTK;

namespace CalviNor.VTK.Business {
    public class VtkObjectManager {
        public IList<VisibleActor> VisibleActors { get; set; }

        public VtkObjectManager() {
            VisibleActors = new List<VisibleActor>();
        }
        public void AddActor(VisibleActor visibleActor) {
            VisibleActors.Add(visibleActor);
        }
        public IList<vtkActor> GetActorsToDisplay(DateTime displayTime) {
            // update time dependent actors
            foreach (VisibleActor visibleActor in VisibleActors.Where(x => x.TimeBasedActor)) {
                visibleActor.UpdateCurrentActor(displayTime);
            }
            // Actors without a current actor are skipped. A new list is returned, so callers may
            // change it without touching VisibleActors.
            return VisibleActors.Where(x => x.Enabled && x.CurrentActor != null).Select(x => x.CurrentActor).ToList();
        }
    }
}
