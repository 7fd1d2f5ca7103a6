/*
 * Narrows the model-domain list to local domains. Loading asks the data layer for them, and every
 * domain, new or edited, opens the local detail dialog. New domains still come from the base
 * NewDomain, which marks them local.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;

namespace MOHID.Operational.UI
{
    /// <summary>
    /// The local model domains (the models run here, hydrodynamic or hydrological), each edited in
    /// DlgModelDomainLocalAddOrEdit.
    /// </summary>
    public class DlgModelDomainLocal : DlgModelDomain
    {
        public DlgModelDomainLocal()
        {
            // Runs after the base constructor has built the form, so these titles and the icon
            // replace the general "Model Domains" ones.
            this.HeaderText = this.Text = "Local Model Domains";
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Local Model Domains";
            this.pictureBoxTitleLogo.Image = Properties.Resources.HidroConfig;
        }

        protected override IList<ModelDomain> LoadDomains(IOperationalDAL dal)
        {
            return dal.ModelDomain.GetLocal();
        }

        protected override Form DetailDialog(ModelDomain domain)
        {
            return new DlgModelDomainLocalAddOrEdit(scope, domain);
        }
    }
}
