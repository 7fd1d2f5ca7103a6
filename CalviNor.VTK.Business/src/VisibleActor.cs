/*
 * Holds the VTK actor to display: either one set directly, or one picked by time from actors
 * stored per instant. When TimeBasedActor is set, UpdateCurrentActor swaps CurrentActor to the
 * stored actor nearest the given instant.
 */
using Kitware.VTK;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalviNor.VTK.Business
{
    public class VisibleActor
    {
        private IDictionary<DateTime, vtkActor> timeBasedActors;
        public String Name { get; set; }

        public bool Enabled { get; set; }

        public vtkActor CurrentActor { get; private set; }

        public Boolean TimeBasedActor{ get; set; }

        public VisibleActor()
        {
            this.timeBasedActors = new Dictionary<DateTime, vtkActor>();
        }
        
        public void SetSingleActor(vtkActor actor)
        {
            CurrentActor = actor;
        }
        
        public void AddTimeBasedActor(vtkActor actor, DateTime instant)
        {
            // Dictionary.Add throws if an actor is already stored for the same instant.
            this.timeBasedActors.Add(instant, actor);
        }

        public void UpdateCurrentActor(DateTime instant)
        {
            if (this.TimeBasedActor)
            {
                // Only actors within one hour qualify and the nearest wins, e.g. keys 10:00 and
                // 10:40 with instant 10:30 pick 10:40; with none in range the default pair's null
                // Value clears CurrentActor.
                CurrentActor = this.timeBasedActors.Where(x => ((x.Key-instant).Duration()).TotalHours <= 1).OrderBy(x => (x.Key - instant).Duration()).FirstOrDefault().Value;
            }
        }
    }
}
