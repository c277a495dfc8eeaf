/*
 * TORVORIOObjects only nests DTO types: company flags for GOTFC and its emergency switch,
 * advertisement info, and a logging record. AdInfo.GetByInfo is the one method with behaviour. It
 * finds an image under the configured web root, loads its bytes, and wraps them with a target and
 * a rotation time.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.IO;

namespace TORVORIO.Messaging.Objects
{
	public class TORVORIOObjects
	{
		
		public class GOTFCInformationDto
		{
			public bool RegisteredForGOTFC { get; set; }
			public bool HasCompletedGOTFCOnRamp { get; set; }

			public bool EmergencySwitchFeatureFlag { get; set; }
			public bool EmergencySwitchEnabledForThisCompany { get; set; }
			/// <summary>
			/// Not nullable, so an unset expiration reads as DateTime.MinValue.
			/// </summary>
			public DateTime EmergencySwitchExpirationDateForThisCompany { get; set; }
		}


		public class TFCAdvertisementsDto
		{
			public AdInfo Advertisements { get; set; }
		}

		[Serializable]
		public class AdInfo
		{
			public byte[] imageBytes;
			public string url;
			public int rotationSeconds;
			/// <summary>
			/// Neither constructor sets clientBitmap, so it stays null until assigned.
			/// </summary>
			public object clientBitmap;

			public AdInfo()
			{
			}

			public AdInfo(byte[] imageBytes, string url, int rotationSeconds)
			{
				this.imageBytes = imageBytes;
				this.url = url;
				this.rotationSeconds = rotationSeconds;
			}

			public static AdInfo GetByInfo(string imagename, string encodedTarget, int rotationSeconds)
			{
				byte[] imageBytes;
				// The root comes from the "Web" app setting and falls back to a fixed share when
				// that key is absent; for example, imagename "a.png" gives "<root>\ad
				// images\a.png".
				string webpath = (ConfigurationManager.AppSettings["Web"] ?? @"\\fileserver.example\shares\web") + @"\ad images\" + imagename;
				if (File.Exists(webpath))
				{
					using (FileStream fileStream = new FileStream(webpath, FileMode.Open, FileAccess.Read, FileShare.Read))
					{
						imageBytes = new byte[fileStream.Length];
						// Read may return fewer bytes than asked for, so it is called until the
						// buffer is full or the file ends.
						int total = 0, read;
						while (total < imageBytes.Length && (read = fileStream.Read(imageBytes, total, imageBytes.Length - total)) > 0)
						{
							total += read;
						}
					}
					// encodedTarget is stored as the url exactly as passed, with no decoding.
					return new AdInfo(imageBytes, encodedTarget, rotationSeconds);
				}
				else
				{
					// A missing file yields null rather than an exception, so callers must check
					// the result.
					return null;
				}
			}
		}

		#region Logging

		public class GSHASHLog
		{
			public Guid BuildGUID { get; set; }
			public int ParentCompanyID { get; set; }
			public Dictionary<string, string> GSHASHDict { get; set; }
			public bool InternalUser { get; set; }
		}

		#endregion

	}
}
