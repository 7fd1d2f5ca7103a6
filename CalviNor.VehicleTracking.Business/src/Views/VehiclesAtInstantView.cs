/*
 * Builds a snapshot of each vehicle's position at a given moment. It loads every position within
 * maxOffSet before or after the instant, groups them by vehicle, and keeps the position nearest
 * the instant for each vehicle. The two lists are filled in step, so one index gives a vehicle and
 * its chosen position. A vehicle with no position in the window appears in neither list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.VehicleTracking.Domain;
using CalviNor.VehicleTracking.DAL;

namespace CalviNor.VehicleTracking.Business.Views
{
    public class VehiclesAtInstantView
    {
        public IList<VehiclePosition> VehiclesPostions;

        private IList<Vehicle> vehicles;
        public IList<Vehicle> Vehicles
        {
            get { return vehicles; }
            set { vehicles = value; }
        }

        public VehiclesAtInstantView(DateTime instant, TimeSpan maxOffSet)
        {
            Vehicles = new List<Vehicle>();
            VehiclesPostions = new List<VehiclePosition>();

            using (PT.FrameworkIntegration.DAL.ISessionScope session = PT.FrameworkIntegration.DAL.BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IVehiclePositionDAL vPDAL = new VehiclePositionDAL(session);

                IList<VehiclePosition> list = vPDAL.GetByTimeWindow(instant.Add(maxOffSet.Negate()), instant.Add(maxOffSet));
                var v = list.GroupBy(vp => vp.Vehicle);
                foreach (var group in v)
                {
                    VehiclePosition closestPosition = null;
                    TimeSpan closestTimeSpan = new TimeSpan(0);

                    foreach (VehiclePosition vPos in group)
                    {
                        TimeSpan difference = vPos.UpdateDateTime - instant;
                        if (closestPosition == null )
                        {
                            closestPosition = vPos;
                            closestTimeSpan = difference;
                        }
                        else
                        {
                            // Only a strictly smaller absolute gap replaces the current choice, so
                            // the first of two equally near positions wins. For an instant of
                            // 12:00, positions at 11:58 and 12:01 give gaps of -2 and +1 minutes,
                            // so 12:01 is kept.
                            if (Math.Abs(difference.Ticks) < Math.Abs(closestTimeSpan.Ticks))
                            {
                                closestPosition = vPos;
                                closestTimeSpan = difference;
                            }
                        }
                    }

                    VehiclesPostions.Add(closestPosition);
                    Vehicles.Add(group.Key);
                }
            }
        }
    }
}
