/*
 * Writes start-up settings for a model run into a target file. InitialCondition holds the target
 * path and ModelDomain and leaves WriteFile to subclasses; ModelTimeLimits picks the writer from
 * the domain's model type, and for MOHID Water and Land it stores the run's start and end instants
 * under the keys START and END.
 */
using System;
using CalviNor.Shared.Domain;
using System.IO;
using CalviNor.Utils;

namespace MOHID.Operational.Domain
{
    public abstract class InitialCondition
    {
        private string targetFile;
        private ModelDomain modelDomain;

        public abstract bool WriteFile(ModelRun run);

        public string TargetFile
        {
            get { return targetFile; }
            set { targetFile = value; }
        }

        public ModelDomain Domain
        {
            get { return modelDomain; }
            set { modelDomain = value; }
        }
    }

    public class ModelTimeLimits : InitialCondition
    {
        public ModelTimeLimits()
        { }
        
        public ModelTimeLimits(string targetFile)
        {
            TargetFile = targetFile;
        }

        public override bool WriteFile(ModelRun run)
        {            
            // Domain must be set before calling, or this throws NullReferenceException; model
            // types outside the listed cases raise NotSupportedException.
            switch (Domain.ModelType)
            {
                case ModelDomain.ModelTypes.MohidWater:
                case ModelDomain.ModelTypes.MohidLand:
                    return writeMOHIDConditions(run);
                case ModelDomain.ModelTypes.Swan:
                    return writeSWANConditions(run);
                default:
                    throw new NotSupportedException("Unsupported Model Domain");                                        
            }
        }

        private bool writeMOHIDConditions(ModelRun run)
        {
            CalviNor.Utils.EnterData data;
            // Any failure while opening, setting or saving is caught and reported only as a false
            // result, so callers get no exception detail.
            try
            {
                data = new EnterData(this.TargetFile, FileAccess.ReadWrite, true);
                data.SetData("START", run.StartInstant);
                data.SetData("END", run.EndInstant);
                data.Save();
                return true;
            }
            catch (Exception)
            {

            }
            return false;
        }

        private bool writeSWANConditions(ModelRun run)
        {
            throw new NotImplementedException("Method not implemented");
        }
    }
}
