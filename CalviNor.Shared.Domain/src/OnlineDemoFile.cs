using System;
using System.Linq;
using NHibernate.Mapping.Attributes;
using System.Drawing;
using System.Net;
using System.Runtime.Serialization;
using CalviNor.Shared.Domain.Properties;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Represents a file that is prepared for download through the ActionSolutionsOnline web site
    /// </summary>
    [Class(DynamicUpdate = true)]
    [DataContract]
    public class OnlineDemoFile
    {
        private long id;
        private string fileUri;
        private string imageUri;
        private string description;
        /// <summary>
        /// Image has no Property or DataMember mapping, so it is neither persisted nor serialised;
        /// DownloadImage fills it.
        /// </summary>
        private Image image;
        private DateTime publishedDate;
        private bool isEnabled;
        private FileTypes fileType;
        private FileSubTypes fileSubType;

        /// <summary>
        /// Each instance takes this from Resources.GridData when constructed. It is used only when
        /// ImageURL is null or empty.
        /// </summary>
        private Image DEFAULT_IMAGE = Resources.GridData;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public OnlineDemoFile()
        {
            // New objects start enabled and stamped with local time. Values loaded from the
            // database replace both.
            this.Enabled = true;
            this.PublishedDate = DateTime.Now;
        }

        /// <summary>
        /// Nice Constructor
        /// </summary>
        /// <param name="fileUri"></param>
        /// <param name="imageUri"></param>
        /// <param name="description"></param>
        /// <param name="fileType"></param>
        /// <param name="fileSubType"></param>
        public OnlineDemoFile(string fileUri, string imageUri, string description, FileTypes fileType, FileSubTypes fileSubType)
            : this()
        {
            this.FileUri = fileUri;
            // The parameter is named imageUri but is stored through the ImageURL property.
            this.ImageURL = imageUri;
            this.Description = description;
            this.FileType = fileType;
            this.FileSubType = fileSubType;
        }

        /// <summary>
        /// Unique identifier
        /// </summary>
        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        [DataMember]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Absolute URI for the file
        /// </summary>
        [Property]
        [DataMember]
        public virtual string FileUri
        {
            get { return fileUri; }
            set { fileUri = value; }
        }

        /// <summary>
        /// Absolute URI for an image associated to this file
        /// </summary>
        [Property]
        [DataMember]
        public virtual string ImageURL
        {
            get { return imageUri; }
            set { imageUri = value; }
        }

        /// <summary>
        /// Long description of the file.
        /// </summary>
        [Property]
        [DataMember]
        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Image associated to this file.
        /// </summary>
        [IgnoreDataMember]
        public virtual Image Image
        {
            get { return image; }
            set { image = value; }
        }

        /// <summary>
        /// Date in which the file was uploaded to the website, for sort order may be required.
        /// </summary>
        [Property]
        [DataMember]
        public virtual DateTime PublishedDate
        {
            get { return publishedDate; }
            set { publishedDate = value; }
        }

        /// <summary>
        /// Used if a file is to be removed from the website.
        /// </summary>
        [DataMember]
        [Property]
        public virtual bool Enabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        /// <summary>
        /// Method to download the image
        /// </summary>
        /// <returns></returns>
        public virtual Image DownloadImage()
        {
            // A null or empty URL takes the default image without any network call.
            if (string.IsNullOrEmpty(this.ImageURL))
            {
                this.Image = this.DEFAULT_IMAGE ?? Resources.GridData;
            }
            else
            {
                // Any failure, whether in the download or in decoding the image, is swallowed.
                // Image then keeps its previous value, which may be null.
                try
                {
                    using (WebClient w = new WebClient())
                    {
                        // This download is synchronous and blocks until the whole response has
                        // arrived.
                        byte[] data = w.DownloadData(this.ImageURL);

                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream(data))
                        {
                            using (Image img = Image.FromStream(ms))
                            {
                                this.Image = new Bitmap(img);
                            }
                        }
                    }
                }
                catch { }
            }

            // The result is also left in Image, so callers can read it again later without
            // downloading.
            return this.Image;
        }

        /// <summary>
        /// FileType of this object
        /// </summary>
        [DataMember]
        [Property]
        public virtual FileTypes FileType
        {
            get { return fileType; }
            set { fileType = value; }
        }

        /// <summary>
        /// FileSubType of this object
        /// </summary>
        [DataMember]
        [Property]
        public virtual FileSubTypes FileSubType
        {
            get { return fileSubType; }
            set { fileSubType = value; }
        }
    }
}
