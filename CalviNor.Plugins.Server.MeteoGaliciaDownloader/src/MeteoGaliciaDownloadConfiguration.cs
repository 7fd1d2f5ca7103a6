using System;
using System.IO;
using System.Xml.Serialization;
using CalviNor.Utils;

namespace CalviNor.Plugins.Server.MeteoGaliciaDownloader
{
	/// <summary>
	/// This configuration must be serializable because it will be persistent between plugin
	/// executions. The another option is to keep it somewhere, for instance in database. 
	/// </summary>
	[Serializable]
	public class MeteoGaliciaDownloadConfiguration
	{

		#region Static members
		/// <summary>
		/// Loaded once per process and then reused; later edits to the file are not re-read until
		/// restart.
		/// </summary>
		private static MeteoGaliciaDownloadConfiguration config = null;

		[XmlElement(IsNullable = true)]
		public static string DefaultConfigFile { get { return Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "MeteoGaliciaDownload.config"); } }
		#endregion

		/// <summary>
		/// The job schedule.
		/// </summary>
		private string cronExpression = String.Empty;
		
		/// <summary>
		/// Cron expression for the proper trigger on when to execute the related job
		/// </summary>
		public string CronExpression { get { return cronExpression; } set { cronExpression = value; } }

		private string storageDirectory = String.Empty;
		
		/// <summary>
		///  Directory where the downloaded files will be storage.
		/// </summary>
		public string StorageDirectory { get { return storageDirectory; } set { storageDirectory = value; } }

		private string sourceURL = String.Empty;

		/// <summary>
		/// Address of the folder of the forecast files (a folder per day yyyyMMdd, files
		/// wrf_arw_det_history_d02_yyyyMMdd_HHmm.nc4).
		/// </summary>
		public string SourceURL { get { return sourceURL; } set { sourceURL = value; } }

		private bool convertToHDF5 = false;

		/// <summary>
		/// Convert the downloaded file to an HDF5 File (with a standard MetOcean File Structure). 
		/// </summary>
		public bool ConvertToHDF5 { get { return convertToHDF5; } set { convertToHDF5 = value; } }


		private bool insertIntoDataBase = false;

		/// <summary>
		/// Insert Data into Database tables.
		/// </summary>
		public bool InsertIntoDataBase { get { return insertIntoDataBase; } set { insertIntoDataBase = value; } }


		private bool extractTimeSeries;

		public virtual bool ExtractTimeSeries { get => extractTimeSeries; set => extractTimeSeries = value; }

		private double timeOutMinutes;

		/// <summary>
		/// Timeout when downloading files in minutes
		/// </summary>
		public double TimeOutMinutes { get => timeOutMinutes; set => timeOutMinutes = value; }

		/// <summary>
		/// ExtractTimeSeries is not set here and stays false unless the file enables it.
		/// </summary>
		public MeteoGaliciaDownloadConfiguration()
		{
			CronExpression = "0 0 7/12 * * ?"; //Every Day at 07:00 and 19:00
			ConvertToHDF5 = true;
			InsertIntoDataBase = true;
			StorageDirectory = Path.Combine(ConfigurationBase.ApplicationDataFolder, "Storage Meteo Galicia");
			SourceURL = "http://mandeo.meteogalicia.es/thredds/fileServer/wrf_2d_12km/fmrc/files/";
			// Used as the wait for one whole download; a larger file needs a larger value.
			TimeOutMinutes = 45;
		}

		#region Serialization
		private static void Serialize(string file, MeteoGaliciaDownloadConfiguration configuration)
		{
			XmlSerializer serializer = new XmlSerializer(configuration.GetType());
			// File.CreateText truncates an existing file, so Save always replaces the whole
			// configuration.
			using (StreamWriter writer = File.CreateText(file))
			{
				serializer.Serialize(writer, configuration);
				writer.Flush();
				writer.Close();
			}
		}

		private static MeteoGaliciaDownloadConfiguration Deserialize(string file)
		{
			// XmlSerializer calls the parameterless constructor and then sets only the elements
			// present in the file, so missing settings keep the constructor defaults.
			XmlSerializer serializer = new XmlSerializer(typeof(MeteoGaliciaDownloadConfiguration));
			MeteoGaliciaDownloadConfiguration configuration;
			using (StreamReader reader = File.OpenText(file))
			{
				configuration = (MeteoGaliciaDownloadConfiguration)serializer.Deserialize(reader);
				reader.Close();
			}
			return configuration;
		}

		public void Save()
		{
			Serialize(DefaultConfigFile, this);
			// The storage folder it names is made with the configuration.
			Directory.CreateDirectory(StorageDirectory);
		}

		/// <summary>
		/// The first access loads the file. If the file is missing, defaults are used and written;
		/// if it cannot be read, defaults are used and the file is left as it is.
		/// </summary>
		public static MeteoGaliciaDownloadConfiguration CurrentConfiguration
		{
			get
			{
				try
				{
					if (config == null)
						if (File.Exists(DefaultConfigFile))
							config = Deserialize(DefaultConfigFile);
						else
						{ 
							config = new MeteoGaliciaDownloadConfiguration();
                            config.Save();
						}
				}
				catch (Exception)
				{
					config = new MeteoGaliciaDownloadConfiguration();
					if (!File.Exists(DefaultConfigFile))
						config.Save();
                }
				return config;
			}
		}
		#endregion
	}
}
