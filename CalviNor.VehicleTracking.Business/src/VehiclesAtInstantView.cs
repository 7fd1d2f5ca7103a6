using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.VehicleTracking.Domain;
using PT.FrameworkIntegration.DAL;
using CalviNor.VehicleTracking.DAL;

namespace CalviNor.VehicleTracking.Business
{
	/// <summary>
	/// Snapshot of the fleet at one instant: for each vessel with a dead weight of at least 1, the
	/// position report nearest the instant within plus or minus maxOffSet.
	/// </summary>
	public class VehiclesAtInstantView
	{
		#region Properties

		public IList<VehiclePosition> VehiclesPositions;
		public IList<Vehicle> Vehicles { get; set; }

		#endregion

		/// <summary>
		/// maxOffSet is applied both ways, so the window is twice its width; a negative offset
		/// gives a reversed window.
		/// </summary>
		public VehiclesAtInstantView(DateTime instant, TimeSpan maxOffSet)
		{
			Vehicles = new List<Vehicle>();
			VehiclesPositions = new List<VehiclePosition>();

			using (ISessionScope iSessionScope = BDManagerBaseClass.Instance.NewISessionScope(false))
			{
				IVehiclePositionDAL vpDAL = new VehiclePositionDAL(iSessionScope);

				// get all vehicle positions in the time window:
				// including the maxOffSet, just for later:
				// so we can choose the closest vehicle position of each vehicle.
				IList<VehiclePosition> vps = vpDAL.GetByTimeWindow(instant.Add(maxOffSet.Negate()), instant.Add(maxOffSet));

				// group them by vehicle and, thus, remove duplicates: get the closest one to instant:
				var groupByVessel = vps.GroupBy(vp => vp.Vehicle);

				foreach (var item in groupByVessel)
				{
					// skip vehicles that are no vessel and vessels without a valid dead weight:
					Vessel vessel = item.Key as Vessel;
					// Zero, negative or fractional dead weight all count as invalid and drop the
					// vehicle from both lists.
					if (vessel == null || vessel.DeadWeight < 1d)
					{
						continue;
					}

					VehiclePosition vehiclePositionLessDiff = null;
					// Overwritten on the first report of each group, since every group holds at
					// least one report.
					TimeSpan vehiclePositionLessDiffTimeSpan = new TimeSpan(0); // don't need to initialize
					foreach (var vehiclePosition in item)
					{
						// Positive when the report is after the instant, negative when before;
						// only the absolute ticks are compared.
						TimeSpan vehiclePositionTimeSpan = vehiclePosition.UpdateDateTime - instant;
						if (vehiclePositionLessDiff == null)
						{
							// when reaching this point for the first time:
							// we have a vehicle position, but we don't have an object to compare it to
							// give the vehicle position itself to be the object
							vehiclePositionLessDiff = vehiclePosition;

							// we still don't know the time distance, so, set it as equal for now
							vehiclePositionLessDiffTimeSpan = vehiclePositionTimeSpan;
						}
						else
						{
							// compare the current vehicle position against the one with less time distance
							if (Math.Abs(vehiclePositionTimeSpan.Ticks) < Math.Abs(vehiclePositionLessDiffTimeSpan.Ticks))
							{
								// we found the new closest one
								vehiclePositionLessDiff = vehiclePosition;
								// Strict less-than keeps the earlier-enumerated report on a tie,
								// e.g. reports at -5 min and +5 min keep whichever came first.
								vehiclePositionLessDiffTimeSpan = vehiclePositionTimeSpan;
							}
						}
					}

					// add to list of vehicle positions
					VehiclesPositions.Add(vehiclePositionLessDiff);

					// and to list of vehicles too
					Vehicles.Add(item.Key);
				}
			}
		}
	}
}
