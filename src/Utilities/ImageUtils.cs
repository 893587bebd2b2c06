/*
 * Holds one shared cache of active image view models together with the company and receipt logo
 * ids and URLs used to show logos on forms and reports. LoadRequiredData stores the logger, core
 * info, query strategy, ids and URLs, and must run before LoadRtImages, which uses them to fill
 * RtImages. The logo properties look up cached view models by the stored ids, and LoadCompanyLogo
 * and LoadReceiptLogo fall back to URLs when no cached image is found. It also converts images to
 * and from byte arrays, and deletes an image after clearing the settings rows that point at it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;

namespace EntityServices.Utilities
{
	/// <summary>
	/// This is a common utility object that manages an image cache and a few other things.
	/// </summary>
	public sealed class ImageUtils
	{
		#region Constructor
		/// <summary>
		/// Lazy builds a single instance the first time Instance is read; the constructor is still
		/// public, so separate instances can also be created.
		/// </summary>
		private static readonly Lazy<ImageUtils>
			lazy =
				new Lazy<ImageUtils>(() => new ImageUtils());

		public static ImageUtils Instance { get { return lazy.Value; } }

		public Icon ProgramIcon { get; set; }

		public ImageUtils()
		{
			RtImages                 = new List<RtImageViewModel>();
			ProgramIcon              = null;
		}
		#endregion

		#region Image Data
		public List<RtImageViewModel> RtImages;

		#region Images
		private long? _companySettingsId;
		private long? _companyLogoImageId;

		private long? _receiptLogoImageId;
		
		private string _companyLogoUrl;
		private string _companyReceiptLogoUrl;
		private string _storeReceiptLogoUrl;
		
		private ILoggingService  _logger;
		private ExCoreInfo       _exCoreInfo;
		private QueryStrategy    _strategy;

		
		#region Constants
		public const string CompanyLogoName           = "Company Logo";
		public const string ReceiptLogoName           = "Receipt Logo";
		#endregion
		#endregion


		#endregion

		#region Logger and Core Info, Load
		/// <summary>
		/// companyInfo and invGroup are dereferenced directly and must not be null; a null
		/// companySettings leaves all three settings ids null, so both logo image properties then
		/// return null.
		/// </summary>
		public void LoadRequiredData(CompanyInfo companyInfo, CompanySettings companySettings, InvGroup invGroup, ILoggingService logger, ExCoreInfo exCoreInfo, QueryStrategy strategy)
		{
			_logger                      = logger;
			_exCoreInfo                  = exCoreInfo;
			_strategy                    = strategy;
			
			_companyLogoUrl              = companyInfo.CompanyLogoImageUrl;
			_companyReceiptLogoUrl       = companyInfo.CompanyReceiptLogoUrl;

			_companySettingsId           = companySettings?.Id;
			_companyLogoImageId          = companySettings?.CompanyLogoImageId;
			_receiptLogoImageId 	     = companySettings?.ReceiptLogoImageId;
			
			_storeReceiptLogoUrl         =invGroup.StoreReceiptLogoUrl;
		}
		#endregion

		#region Properties
		#region Company Logo
		/// <summary>
		/// A null, zero or negative id gives null; otherwise it gives the image of the cached view
		/// model with that id, or null when RtImages holds no such entry, for example before
		/// LoadRtImages has run.
		/// </summary>
		public Image CompanyLogoImage => _companyLogoImageId != null && _companyLogoImageId > 0 ? CompanyLogoViewModel?.Image : null;

		public RtImageViewModel CompanyLogoViewModel => RtImages?.FirstOrDefault(f => f.Id.Equals(_companyLogoImageId));
		#endregion
		#region Receipt Logo
		public Image ReceiptLogoImage => _receiptLogoImageId != null && _receiptLogoImageId > 0 ? ReceiptLogoViewModel?.Image : null;

		/// <summary>
		/// Receipt logo image source.
		/// </summary>
		public ImageSource ReceiptLogoImageSource
		{
			get
			{
				// Each read wraps the current receipt logo in a new ImageSource, or gives null
				// when there is no cached receipt logo.
				return ReceiptLogoImage != null ? new ImageSource(ReceiptLogoImage) : null;
			}
		}

		public RtImageViewModel ReceiptLogoViewModel => RtImages?.FirstOrDefault(f => f.Id.Equals(_receiptLogoImageId));
		#endregion
		#endregion

		#region RT_Image Methods
		#region Load
		public void LoadRtImages(PersistenceManager manager)
		{
			// Clearing first means repeated calls replace the cache instead of adding duplicate
			// entries; the search asks only for images not marked inactive.
			RtImages.Clear();
			using (RtImageService service = new RtImageService())
			{
				var dto = new RtImageSearchDTO() { Inactive = false };
				var data = service.SearchBy(manager, dto, _logger, _strategy, _exCoreInfo.LoggingLevel);
				foreach (var item in data)
				{
					RtImages.Add(new RtImageViewModel(item));
				}
			}
		}
		#endregion
		#region Delete
		/// <summary>
		/// Deletes the specified RtImage from the database.
		/// </summary>
		public bool DeleteRtImage(PersistenceManager manager, RtImage image)
		{
			bool success = false;

			try
			{
				// Each settings row that uses this image as its company logo has that reference
				// set to null; the rows are copied into a list first so the loop does not run over
				// the collection itself, which changing the key could alter.
				if(image.CompanySettingses?.Count > 0)
				{
					List<CompanySettings> rows = new List<CompanySettings>();
					rows.AddRange(image.CompanySettingses);
					foreach (var row in rows)
					{
						row.CompanyLogoImageId = null;
					}
				}

				if(image.CompanySettingses_1?.Count > 0)
				{
					List<CompanySettings> rows = new List<CompanySettings>();
					rows.AddRange(image.CompanySettingses_1);
					foreach (var row in rows)
					{
						row.ReceiptLogoImageId = null;
					}
				}

				// The cleared references are saved before the image is deleted; if this save fails
				// or gives no result, the method returns false and the image is kept.
				success = manager.SaveChanges()?.Ok ?? false;
				if (!success) return false;

				image.Delete();
				success = manager.SaveChanges()?.Ok ?? false;
			}
			catch (Exception exception)
			{
				_logger.LogException(exception, _exCoreInfo);
			}

			return success;
		}
		#endregion
		#region Image Conversion
		/// <summary>
		/// Converts binary image data stored in a database to an actual Image object
		/// </summary>
		/// <param name="binaryImageData">binary data of the image</param>
		public Image BinaryToImage(byte[] binaryImageData)
		{
			Image outputimage = null;
			try
			{
				// Null or empty data returns null, and data that cannot be read as an image also
				// returns null through the catch.
				if (binaryImageData != null && binaryImageData.Length > 0)
				{
					// The stream stays open for the life of the image, which reads from it later.
					var ms = new MemoryStream(binaryImageData);
					outputimage = Image.FromStream(ms);
				}
			}
			catch
			{
				;
			}
			return outputimage;
		}

		public byte[] ImageToBinary(Image image)
		{
			byte[] imageBinaryData = null;

			try
			{
				// Save image to memory stream
				using (MemoryStream memoryStream = new MemoryStream())
				{
					// Keeps the image's own format, or PNG for an in-memory bitmap; any failure gives null.
					image.Save(memoryStream, image.RawFormat.Equals(ImageFormat.MemoryBmp) ? ImageFormat.Png : image.RawFormat);
					imageBinaryData = memoryStream.ToArray();
				}
			}
			catch
			{
				;
			}

			return imageBinaryData;
		}
		#endregion
		#endregion

		#region Specific Image Methods
		/// <summary>
		/// A cached company logo is preferred; otherwise the URL is set as ImageLocation so the
		/// PictureBox loads it itself, and false means neither was available.
		/// </summary>
		public bool LoadCompanyLogo(ref PictureBox pictureBox)
		{
			bool success = false;

			if (CompanyLogoImage != null)
			{
				pictureBox.Image = CompanyLogoImage;
				success = true; 
			}
			else if (!string.IsNullOrEmpty(_companyLogoUrl))
			{
				pictureBox.ImageLocation = _companyLogoUrl;
				success = true;
			}

			return success;
		}

		/// <summary>
		/// Tries the cached receipt logo of the shared Instance, then the store receipt URL, then
		/// the company receipt URL, and stops at the first one present; false means none was set.
		/// </summary>
		public bool LoadReceiptLogo(ref XRPictureBox xrPictureBox, bool allowStoreLogo = true)
		{
			bool success = false;
			ImageSource receiptLogoImageSource = Instance.ReceiptLogoImageSource;
			
			if (receiptLogoImageSource != null)
			{
				xrPictureBox.ImageSource = receiptLogoImageSource;
				success = true; 
			}
			else if (!string.IsNullOrWhiteSpace(_storeReceiptLogoUrl))
			{
				xrPictureBox.ImageUrl = _storeReceiptLogoUrl;
				success = true;
			}
			else if (!string.IsNullOrWhiteSpace(_companyReceiptLogoUrl))
			{
				xrPictureBox.ImageUrl = _companyReceiptLogoUrl;
				success = true;
			}
			
			return success;
		}
		#endregion
	}
}
