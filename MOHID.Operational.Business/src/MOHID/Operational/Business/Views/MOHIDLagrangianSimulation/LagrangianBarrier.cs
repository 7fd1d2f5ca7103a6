/*
 * Holds one barrier as a list of anchor points; this list is its only member and is part of the
 * data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MOHID.Studio.Business.Views;

namespace MOHID.Operational.Business.Views.MOHIDLagrangianSimulation
{
    [Serializable]
    [DataContract]
    public class LagrangianBarrier
    {
        [DataMember]
        public IList<NamedPoint> Anchors { get; set; }
    }
}
