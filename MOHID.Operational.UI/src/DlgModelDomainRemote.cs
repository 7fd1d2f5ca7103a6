/*
 * Narrows the model-domain list to remote domains. Every domain it creates or edits carries an FTP
 * connection object before its detail dialog opens.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;

namespace MOHID.Operational.UI
{
    /// <summary>
    /// The remote model domains (forcing downloaded from an FTP server, e.g. meteorological models),
    /// each edited with its connection in DlgModelDomainRemoteAddOrEdit.
    /// </summary>
    public class DlgModelDomainRemote : DlgModelDomain
    {
        public DlgModelDomainRemote()
        {
            this.HeaderText = this.Text = "Remote Model Domains";
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Remote Model Domains";
            this.pictureBoxTitleLogo.Image = Properties.Resources.MeteoConfig;
        }

        protected override IList<ModelDomain> LoadDomains(IOperationalDAL dal)
        {
            // All domains are fetched and then filtered in memory on IsLocalDomain.
            return dal.ModelDomain.GetAll().Where(d => !d.IsLocalDomain).ToList();
        }

        protected override ModelDomain NewDomain()
        {
            return new ModelDomain { IsLocalDomain = false, FTPConnectionInfo = new FTPConnectionInfo() };
        }

        protected override Form DetailDialog(ModelDomain domain)
        {
            // A stored remote domain without connection info gets an empty one, so the dialog
            // always has an FTPConnectionInfo to work on.
            if (domain.FTPConnectionInfo == null)
                domain.FTPConnectionInfo = new FTPConnectionInfo();
            return new DlgModelDomainRemoteAddOrEdit(scope, domain);
        }
    }
}
