/*
 * Main barcode-scanner form. It takes a picture through a camera dialog or a live preview loop,
 * decodes it in the background with the ZXing MultiFormatReader, and shows the result; a decoded
 * product code is then looked up in the local store and a WCF service. Control runs btGrab1_Click
 * → ShowImage → BeginDecoding → BackgroundDecoder → DelegateDisplayResult, which marshals to the
 * UI thread → DisplayResult → ExecuteAction or Item lookup → DisplayItem; DecodeDoneHandler then
 * re-enables the controls. The parts share the static currentItem, barCodesList, _isLive and the
 * _tmpImg capture file. Menu states come from the XML config in LoadSettings and are written back
 * by SaveSettings on exit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;
using com.google.zxing;
using System.Threading;

using Microsoft.WindowsMobile.Forms;

using DaldeVia.BusinessLayer.BLL;
using DaldeVia.Utils;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using DaldeVia.BusinessLayer.DAL;
using DaldeVia.BusinessLayer.Common;
using System.Xml;
using com.google.zxing.client.j2se;


namespace DaldeVia {
	public partial class fGrabber : Form {
		/// <summary>
		/// Holds every successful decode, keyed by DateTime.Now at the moment of decoding, with the
		/// Result as value. ExportList reads it on exit to write the XML and CSV exports.
		/// </summary>
		private static Hashtable barCodesList = new Hashtable();
		
		/// <summary>
		/// Editor and settings forms are created once and shared through static fields, so each
		/// Show or Init reuses the same instance.
		/// </summary>
		public static fItemEditor fEdit = new fItemEditor();
		public static fSettings fConfig = new fSettings();
		public static fVendorEditor fVendor = new fVendorEditor();
	
		/// <summary>
		/// Status texts for the barcode label. DisplayResult also compares text against
		/// _strUnableToDecode, so a barcode whose content equals that string is treated as a failed
		/// decode.
		/// </summary>
		public static string _strDecoding = "Decoding...";
		public static string _strAutoFocus = "Auto focus...";
    	public static string _strUnableToDecode = "Unable to decode !";
		/// <summary>
		/// Paths are built from GetRoot when the type is initialised. _tmpImg is the capture file
		/// that StartDecoding reads and DisplayResult copies. _tmpDown receives downloaded map and
		/// product images.
		/// </summary>
		public static string _tmpImgDir = GetRoot() + @"Temp/";
    	public static string _saveDir = GetRoot() + @"Decoded/";
		public static string _tmpImg = _tmpImgDir + "temp.jpg";
		public static string _tmpDown = _tmpImgDir + "down.jpg";
		
		/// <summary>
		/// True while the live preview loop runs. tmAutoGrab_Tick re-arms its timer only while this
		/// is set.
		/// </summary>
		public static bool _isLive = false;
    	/// <summary>
    	/// Last hints table given to decode. It is compared by reference to choose between a full
    	/// decode and decodeWithState.
    	/// </summary>
    	private static Hashtable lastformats = null;

		/// <summary>
		/// Opens the camera driver handle that Camera_SetProperty sends its commands to.
		/// </summary>
		[DllImport("Coredll.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);
		
		[DllImport("Coredll.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern int DeviceIoControl(IntPtr hDevice, uint dwIoControlCode, IntPtr lpInBuffer, uint nInBufferSize, byte[] lpOutBuffer, int nOutBufferSize, ref int lpBytesReturned, IntPtr lpOverlapped);
		
		/// <summary>
		/// Opened lazily by tmAutoGrab_Tick through SetCameraResolution. CloseCamera sets it to
		/// null, so the next tick reopens it with the currently checked resolution.
		/// </summary>
		private Camera camera;
		private IntPtr hCameraHandle;
		
		private CameraResolution resolution;
		
		public BackgroundDialoger cameraDialoger;
		public BackgroundDecoder bacDecoder;
		
		/// <summary>
		/// Start at 1 so ShowImage never divides by zero. fGrabber_Load sets them to the designer
		/// size of pbImage, and they stay fixed even though ShowImage later resizes pbImage.
		/// </summary>
		private static int maxWidth = 1;
		private static int maxHeight = 1;
		
		/// <summary>
		/// Set to DisplayResult in Load. Exit sets it to null, so a result arriving during shutdown
		/// is dropped by DelegateDisplayResult.
		/// </summary>
		public DispDelegate intDispDelegate;
		/// <summary>
		/// Item on display. DisplayResult and btDownload_Click replace it; DisplayItem, the edit
		/// button and the browse and Amazon buttons read it.
		/// </summary>
		public static DaldeVia.BusinessLayer.BLL.Item currentItem;
		
		/// <summary>
		/// Set by BeginDecoding just before the decoder starts. DisplayResult subtracts it to show
		/// the elapsed time.
		/// </summary>
		private static long StartTick = 0;
		
		private Result _lastResult = null;

		public fGrabber() {
			InitializeComponent();
		}

		/// <summary>
		/// The about panel is moved from its designer position at x=235 into view, but it stays
		/// hidden until About is chosen. The temp and save folders are created here because
		/// capture, decode and save all assume they exist.
		/// </summary>
		void fGrabber_Load(object sender, EventArgs e) {
			
			pnAbout.Left = 1;
			
			maxHeight = pbImage.Height;
			maxWidth = pbImage.Width;
			
			if(!Directory.Exists(_tmpImgDir))
        		Directory.CreateDirectory(_tmpImgDir);
        	
        	if(!Directory.Exists(_saveDir))
        		Directory.CreateDirectory(_saveDir);
	        
	        intDispDelegate = new DispDelegate(DisplayResult);
	        
	        // Exceptions from LoadSettings are swallowed. A failing key stops loading partway, so
	        // later menus keep their designer defaults and the later AppSettings defaults are not
	        // applied.
	        try {
				LoadSettings();
			}catch(Exception ex){}
		}

		/// <summary>
		/// The delegate is cleared first so a decode that finishes during shutdown does not touch
		/// the form. A failure in SaveSettings does not block the export or the exit.
		/// </summary>
		void menuExit_Click(object sender, EventArgs e) {
			if(MessageBox.Show("Do you really want to exit ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
				intDispDelegate = null;
				
				try {
					SaveSettings();
				}catch {}
				
				if(ConfigurationManager.AppSettings["ExportXML"].ToString().ToLower() == "true") {
					ExportList();
				}
				
				Application.Exit();
			}
		}

		/// <summary>
		/// Format toggles only change the menu check state. BeginDecoding reads these states the
		/// next time it builds the hint list.
		/// </summary>
		void menuEAN13_Click(object sender, EventArgs e) {
        	menuEAN13.Checked = !menuEAN13.Checked;
		}
		
		void menuDM_Click(object sender, EventArgs e) {
        	menuDM.Checked = !menuDM.Checked;
		}
		
		void menuTryHard_Click(object sender, EventArgs e) {
        	menuTryHard.Checked = !menuTryHard.Checked;
		}
		
		void menuQR_Click(object sender, EventArgs e) {
        	menuQR.Checked = !menuQR.Checked;
		}
		
		void menuCODE128_Click(object sender, EventArgs e) {
        	menuCODE128.Checked = !menuCODE128.Checked;
		}
		
		void menuEAN8_Click(object sender, EventArgs e) {
        	menuEAN8.Checked = !menuEAN8.Checked;
		}
		
		void menuCODE39_Click(object sender, EventArgs e) {
        	menuCODE39.Checked = !menuCODE39.Checked;
		}
		
		void menuUPCA_Click(object sender, EventArgs e) {
        	menuUPCA.Checked = !menuUPCA.Checked;
		}
		
		void menuUPCE_Click(object sender, EventArgs e) {
        	menuUPCE.Checked = !menuUPCE.Checked;
		}
		
		/// <summary>
		/// Quality items act as a radio group with exactly one checked. btGrab1_Click maps the
		/// checked one to a capture quality and SaveSettings stores it as l, m or h.
		/// </summary>
		void menuQL_Click(object sender, EventArgs e) {
        	menuQL.Checked = true;
        	menuQM.Checked = false;
        	menuQH.Checked = false;
		}
		
		void menuQM_Click(object sender, EventArgs e) {
			menuQL.Checked = false;
			menuQM.Checked = true;
			menuQH.Checked = false;
		}
		
		void menuQH_Click(object sender, EventArgs e) {
			menuQL.Checked = false;
			menuQM.Checked = false;
			menuQH.Checked = true;
		}
		
		/// <summary>
		/// Called from the decoder's thread. Invoke runs DisplayResult on the UI thread and blocks
		/// the caller until it returns.
		/// </summary>
		public void DelegateDisplayResult(Result inresult) {
			if(intDispDelegate == null)
				return;
        	
			object[] arr = new object[1];
			arr[0] = inresult;
			this.Invoke(intDispDelegate, arr);
		}

    	/// <summary>
    	/// Builds up to three label lines: the barcode, then "company - author - name", then the
    	/// prices for the user's country. Ampersands are doubled so the label shows them literally;
    	/// for example company "A&amp;B" with name "Tea" becomes "A&amp;&amp;B - Tea". ItemName is
    	/// used without a null check, so it must be non-null here.
    	/// </summary>
    	public void DisplayItem() {
    		if(currentItem == null)
    			return;
    		
    		lbBarcode.Text = currentItem.Barcode;
    		
    		string author = "", cName = "";
    		
    		if((currentItem.CompanyName != null) && (currentItem.CompanyName.Length > 0))
    			cName = currentItem.CompanyName.Replace("&", "&&") + " - ";
    		
    		if((currentItem.Author != null) && (currentItem.Author.Length > 0))
    			author = currentItem.Author + " - ";
    		
    		lbBarcode.Text = lbBarcode.Text + "\r\n" + cName + author + currentItem.ItemName.Replace("&", "&&");
    		// Repaints after each step so the first lines show while the price text is still being
    		// built.
    		Application.DoEvents();
    		
			lbBarcode.Text = lbBarcode.Text + "\r\n" + SharedMethods.displayPrices(currentItem.Barcode, currentItem.BarcodeFormat, ConfigurationManager.AppSettings["UserCountry"].ToString(), 1);
			Application.DoEvents();
			
			if(currentItem.ItemCountry == null)
				lbCountry.Text = "";
			else
				lbCountry.Text = currentItem.ItemCountry.CountryName;
			
			// The stored type id is cast to the ItemTypes enum and shown by its member name.
			if(currentItem.ItemTypeId == null)
				lbItemType.Text = "";
			else
				lbItemType.Text = ((BusinessLayer.Common.ItemTypes)(currentItem.ItemTypeId.Value)).ToString();
			
			// The Amazon button appears only when the item has a non-empty AUrl. Browse, edit and
			// download are always shown once an item exists.
			if((currentItem.AUrl != null) && (currentItem.AUrl.Length > 0))
				pbAmazon.Visible = true;
			else
				pbAmazon.Visible = false;
			
			pbBrowse.Visible = true;
			
			btEdit.Visible = true;
			btDownload.Visible = true;
		}
		
		/// <summary>
		/// Runs on the UI thread with a null result when decoding failed. The elapsed time is
		/// measured from StartTick; for example 1530 ticks shows "1.53 sec.". lbResolution reads
		/// pbImage.Image, so an image must already be shown, which both decode paths ensure by
		/// calling ShowImage first.
		/// </summary>
		public void DisplayResult(Result inresult) {
			_lastResult = inresult;
        	
        	long tick = Environment.TickCount - StartTick;
            
			String text = _strUnableToDecode;
			String format = "";
			
			if(inresult != null) {
				text = inresult.getText();
				if(inresult.getBarcodeFormat() != null) {
					format = inresult.getBarcodeFormat().ToString();
				}
			}

			lbBarcode.Text = text;
            lbFormat.Text = format;
            lbDuration.Text = String.Format("{0:0.00} sec.", (tick / 1000.0));
            lbResolution.Text = pbImage.Image.Width.ToString() + " x " + pbImage.Image.Height.ToString();
            
            Application.DoEvents();

            // Only results that carry a barcode format are saved, recorded and looked up.
            if(text != _strUnableToDecode) {
            	if(inresult.getBarcodeFormat() != null) {
            		
            		// Save decoded images
					if(	(ConfigurationManager.AppSettings["SaveDecodedImages"].ToString().ToLower() == "true") &&
						(text.IndexOf("\r\n") < 0) && (text.IndexOf(":") < 0) &&
						(Path.GetFileName(text) == text) &&
						(!File.Exists(_saveDir + text + ".jpg"))
					)
						File.Copy(_tmpImg, _saveDir + text + ".jpg");
					
					barCodesList.Add(DateTime.Now, inresult);
					
					// geo: and http: texts are handled by ExecuteAction and skip the item lookup.
					// For other texts, if the three-argument Item constructor throws, a blank item
					// of type Unknown is built instead, and it is typed Book when its country ISO
					// reads "ISBN".
					if(!ExecuteAction(inresult)) {
						try {
							currentItem = new DaldeVia.BusinessLayer.BLL.Item(inresult.getText(), inresult.getBarcodeFormat().ToString(), ConfigurationManager.AppSettings["UserCountry"].ToString());
						} catch {
							currentItem = new DaldeVia.BusinessLayer.BLL.Item(inresult.getText(), inresult.getBarcodeFormat().ToString(), "", "", "", "", "", "", (int)ItemTypes.Unknown, 0);
							if(currentItem.ItemCountryISO == "ISBN")
								currentItem.ItemTypeId = (int)ItemTypes.Book;
						}
						
						
						
						DisplayItem();
						
						// An item with no name offers a download from the service at once, through
						// the same handler as the download button.
						if(currentItem.ItemName.Length==0)
							btDownload_Click(btDownload, null);
					}
            	}
			}
			
			// The wait cursor is cleared on failure or on a result with a format. A non-null
			// result without a format leaves the cursor unchanged.
			if((text == _strUnableToDecode) || (inresult.getBarcodeFormat() != null))
            	Cursor.Current = Cursors.Default;
		}
		
		/// <summary>
		/// Closing and nulling the camera makes the next live tick reopen it, which is how a
		/// resolution change takes effect.
		/// </summary>
		private void CloseCamera() {
			if(camera != null) {
				if(camera.IsOpenned)
					camera.Close();
			
				camera = null;
			}
		}
		
		/// <summary>
		/// Stops any live loop and decodes the saved capture file. The file is read fully into
		/// memory so the bitmap does not hold the file open. The bitmap is shown only when pbImage
		/// is empty; otherwise the shown image stays and the file contents are decoded. If showing
		/// fails, the controls are re-enabled and nothing is decoded.
		/// </summary>
		private void StartDecoding() {
			Cursor.Current = Cursors.WaitCursor;
			
			_isLive = false;
			tmAutoGrab.Enabled = false;
            
            lbBarcode.Text = _strDecoding;

			Bitmap tmpBmp = new Bitmap(new MemoryStream(File.ReadAllBytes(_tmpImg)));
            if(pbImage.Image == null) {
            	try {
                    ShowImage(tmpBmp);
				} catch (Exception ex) {
					EnableControls(true); // enable the controls
					return;
				}
            }
			
            Application.DoEvents();
            
            BeginDecoding(tmpBmp, false);
		}
		
		/// <summary>
		/// The driver handle is opened once and reused. Property 15 is written with 2 and then 1,
		/// with a short pause between them.
		/// </summary>
		private void Camera_AutoFocus() {
			if(hCameraHandle == IntPtr.Zero)
				hCameraHandle = CreateFile("CIF1:", ((uint)0x80000000L),
											   0, IntPtr.Zero, 3, 0, IntPtr.Zero);
			
			Camera_SetProperty(15, 2);
			
			Thread.Sleep(50); // 50ms delay might not be necessary, but it assures that the command has time to return from the driver to the buffer...
			
			Camera_SetProperty(15, 1);
			
		}
		
		/// <summary>
		/// Packs the property id and value as two 32-bit ints into an 8-byte unmanaged buffer,
		/// matching the input size passed to DeviceIoControl. The buffer is freed right after the
		/// call and the call's result is not checked.
		/// </summary>
		private void Camera_SetProperty(int aPropertyID, int aValue) {
			
			
			int[] lpInfo = new int[2];
			IntPtr dataPtr = Marshal.AllocHGlobal(lpInfo.Length * sizeof(int));
			lpInfo[0] = aPropertyID;
			lpInfo[1] = aValue;
			Marshal.Copy(lpInfo, 0, dataPtr, lpInfo.Length);
			
			int cBytesReturned = 0;
			
			DeviceIoControl(hCameraHandle, 0x90002018, dataPtr, 8, null, 0, ref cBytesReturned, IntPtr.Zero);
			Marshal.FreeHGlobal(dataPtr);
		}
		
		/// <summary>
		/// Any open camera is closed before reopening. The resolution list is fetched again each
		/// time, and an index past its end falls back to 0; for example, with 3 reported
		/// resolutions and 1600x1200 chosen (index 5), the camera opens at index 0. The index
		/// assumes the device list is in the same order as the menu.
		/// </summary>
		private void SetCameraResolution(int index) {
			if(camera == null)
				camera = new Camera();
			
			if(camera.IsOpenned)
				camera.Close();
			
			
			resolutions = Camera.GetAvailableResolutions();
			if(hCameraHandle == IntPtr.Zero)
				hCameraHandle = CreateFile("CIF1:", ((uint)0x80000000L),
											   0, IntPtr.Zero, 3, 0, IntPtr.Zero);
				
			if(index >= resolutions.Count)
				index = 0;
							
			camera.Open(resolutions[index]);
		}
		
		/// <summary>
		/// Returns true when the text was fully handled, so DisplayResult skips the item lookup.
		/// Both prefixes are matched case-sensitively at position 0.
		/// </summary>
		private bool ExecuteAction(Result result) {
			// Perform an action based on the barcode directives
			
			if(result == null)
				return false;
			
			// The text after "geo:" replaces #geo# in MapUrl; for example "geo:46.2,6.1" gives
			// center=46.2,6.1. The method returns true even when the map download fails.
			if(result.getText().IndexOf("geo:") == 0) {
				
				string geo = result.getText().Substring(4, result.getText().Length - 4); 
				
				string imageUrl = ConfigurationManager.AppSettings["MapUrl"].ToString().Replace("#geo#", geo);
				
				if(SharedMethods.downloadFile(imageUrl, _tmpDown)) {
					Bitmap tmpBmp = new Bitmap(_tmpDown);
					ShowImage(tmpBmp);
				}
				
				return true;
			}
			
			if((result.getText().IndexOf("http://") == 0) && (MessageBox.Show("Navigate to " + result.getText() + " ?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)) {
				
				Process process = new Process();
				process.StartInfo.UseShellExecute = true;
				process.StartInfo.FileName = "xdg-open";
				process.StartInfo.Arguments = "\"" + result.getText() + "\"";
				process.Start();
				
				return true;
			}
						
			return false;
		}
		
		/// <summary>
		/// Fits the bitmap into maxWidth x maxHeight, first by width and then by height if too
		/// tall. With a 154x164 box, 640x480 gives factor 4.156 and 154x115. Portrait 480x640 first
		/// gives height 205; that exceeds 164, so factor becomes 3.902 and the result is 123x164.
		/// The black background is made 4 pixels larger in each direction to frame the image.
		/// </summary>
		private void ShowImage(Bitmap tmpBmp) {
			
			if(tmpBmp == null)
				return;
			
			int width = 0;
            int height = 0;
            
            double factor = tmpBmp.Width / (double)maxWidth;

            width = maxWidth;
            height = (int)(tmpBmp.Height / factor);
            
            if(height > maxHeight) {
            	factor = tmpBmp.Height / (double)maxHeight;
				height = maxHeight;
				width = (int)(tmpBmp.Width / factor);
            }
            
            pbBackground.Width = width + 4;
            pbBackground.Height = height + 4;
            
            pbImage.Width = width;
            pbImage.Height = height;

            // The picture replaced is released, unless the decoder may still be reading it.
            Image lastImage = pbImage.Image;
            pbImage.Image = tmpBmp;
            if((lastImage != null) && ((bacDecoder == null) || bacDecoder.IsDone))
            	lastImage.Dispose();
		}
		
		
		/// <summary>
		/// Directory of the first module of the running assembly, with a trailing separator. Static
		/// field initialisers rely on it, so it must not depend on instance state.
		/// </summary>
		public static String GetRoot() {
	        Module module = Assembly.GetExecutingAssembly().GetModules()[0];
	        FileInfo fi = new FileInfo(module.FullyQualifiedName);

	        return fi.DirectoryName + Path.DirectorySeparatorChar;
	    }
		
		 /// <summary>
		 /// Returns null for a null bitmap or when no reader succeeds. The first attempt uses the
		 /// source built with false. If the formats table is a different reference from the last
		 /// call, it runs a full decode with those hints and remembers the table; the same
		 /// reference reuses reader state through decodeWithState. After a ReaderException, and
		 /// unless horizontal_only is set, it retries once with the source built with true and a
		 /// plain decode without the display delegate. lastformats is static, so all callers share
		 /// it.
		 /// </summary>
		 public static Result decode(Bitmap bitmap, Hashtable formats, bool horizontal_only, DispDelegate disp) {
            if (bitmap == null)
            {
                return null;
            }
            BufferedImageMonochromeBitmapSource source;
            try {
                source = new BufferedImageMonochromeBitmapSource(bitmap, false);
                if (lastformats != formats) {
                    lastformats = formats;
                    return new MultiFormatReader().decode(source, formats, disp);
                } else {
                    return new MultiFormatReader().decodeWithState(source, disp);
                }
            } catch (ReaderException re) {
                if (!horizontal_only) {
                    try {
                        source = new BufferedImageMonochromeBitmapSource(bitmap, true);
                        return new MultiFormatReader().decode(source, formats);
                    } catch (ReaderException re2) {
                        return null;
                    }
                } else {
                    return null;
                }
            }
		}

		/// <summary>
		/// May be raised on the decoder's thread. Invoke re-dispatches to the UI thread before any
		/// control is touched.
		/// </summary>
		protected void DecodeDoneHandler(object sender, EventArgs e) {
            if (InvokeRequired)
            {
                // we are in the wrong thread - so re-dispatch
                Invoke(new EventHandler(DecodeDoneHandler), new object[] { sender, e });
                return;
            }

			EnableControls(true); // enable the controls
		}
		
		/// <summary>
		/// Disabling also hides the buttons that act on the previous item, because a new scan is
		/// about to replace it. Enabling turns only the grab button back on.
		/// </summary>
		private void EnableControls(bool status) {
			btGrab1.Enabled = status;
			
			if(!status) {
				btEdit.Visible = false;
				btDownload.Visible = false;
    			pbAmazon.Visible = false;
    			pbBrowse.Visible = false;
			}
			
        	Application.DoEvents();
		}
		
		/// <summary>
		/// Builds the POSSIBLE_FORMATS hint from the checked menus. UPC-A adds EAN_13, since UPC-A
		/// codes are read by the EAN-13 reader, and EAN_13 is added once even when both are
		/// checked. With nothing checked an empty list is still passed. bacDecoder is kept so
		/// ShowImage can tell whether the previous image may still be in use.
		/// </summary>
		protected void BeginDecoding(Bitmap bitmap, bool horizontal_only) {
			lbBarcode.Text = _strDecoding;

			Hashtable hints = new Hashtable();
			
			List<BarcodeFormat> vector = new List<BarcodeFormat>(); 
			if (menuEAN8.Checked) vector.Add(BarcodeFormat.EAN_8);
			if (menuEAN13.Checked || menuUPCA.Checked) vector.Add(BarcodeFormat.EAN_13);
			if (menuCODE39.Checked) vector.Add(BarcodeFormat.CODE_39);
			if (menuCODE128.Checked) vector.Add(BarcodeFormat.CODE_128);
			if (menuUPCE.Checked) vector.Add(BarcodeFormat.UPC_E);
			if (menuDM.Checked) vector.Add(BarcodeFormat.DATAMATRIX);
			if (menuQR.Checked) vector.Add(BarcodeFormat.QR_CODE);
			
			hints.Add(DecodeHintType.POSSIBLE_FORMATS, vector);
			
			if(menuTryHard.Checked)
				hints.Add(DecodeHintType.TRY_HARDER, true);
			
			StartTick = Environment.TickCount;
			bacDecoder = new BackgroundDecoder(bitmap, hints, horizontal_only, new DispDelegate(DelegateDisplayResult), new EventHandler(DecodeDoneHandler));
		}
		
		/// <summary>
		/// Reads &lt;assembly path&gt;.config. Only UserCountry and the advanced keys get defaults
		/// here. The format, quality, resolution and live keys are read directly, so a key that
		/// reads as null makes ToString throw, which the caller's catch turns into a partial load.
		/// </summary>
		public void LoadSettings() {
			ConfigurationManager.LoadSettingsFromXML(string.Format("{0}.config", Assembly.GetExecutingAssembly().Location));
			
			// DEFAULT
			if(ConfigurationManager.AppSettings["UserCountry"] == null)
				ConfigurationManager.AppSettings["UserCountry"] = "CH";
			
			// BARCODE FORMATS
			menuEAN8.Checked = (ConfigurationManager.AppSettings["EAN8"].ToString().ToLower() == "true");
			menuEAN13.Checked = (ConfigurationManager.AppSettings["EAN13"].ToString().ToLower() == "true");
			menuCODE39.Checked = (ConfigurationManager.AppSettings["CODE39"].ToString().ToLower() == "true");
			menuCODE128.Checked = (ConfigurationManager.AppSettings["CODE128"].ToString().ToLower() == "true");
			menuUPCA.Checked = (ConfigurationManager.AppSettings["UPCA"].ToString().ToLower() == "true");
			menuUPCE.Checked = (ConfigurationManager.AppSettings["UPCE"].ToString().ToLower() == "true");
			menuDM.Checked = (ConfigurationManager.AppSettings["DM"].ToString().ToLower() == "true");
			menuQR.Checked = (ConfigurationManager.AppSettings["QR"].ToString().ToLower() == "true");
			
			// QUALITY
			menuQL.Checked = (ConfigurationManager.AppSettings["Quality"].ToString().ToLower() == "l");
			menuQM.Checked = (ConfigurationManager.AppSettings["Quality"].ToString().ToLower() == "m");
			menuQH.Checked = (ConfigurationManager.AppSettings["Quality"].ToString().ToLower() == "h");
			
			// OPTIONS
			menuTryHard.Checked = (ConfigurationManager.AppSettings["TryHard"].ToString().ToLower() == "true");
			
			// RESOLUTIONS
			menuRDef.Checked = (ConfigurationManager.AppSettings["Resolution"].ToString().ToLower() == "default");
			menuR320.Checked = (ConfigurationManager.AppSettings["Resolution"].ToString().ToLower() == "320");
			menuR640.Checked = (ConfigurationManager.AppSettings["Resolution"].ToString().ToLower() == "640");
			menuR1024.Checked = (ConfigurationManager.AppSettings["Resolution"].ToString().ToLower() == "1024");
			menuR1280.Checked = (ConfigurationManager.AppSettings["Resolution"].ToString().ToLower() == "1280");
			menuR1600.Checked = (ConfigurationManager.AppSettings["Resolution"].ToString().ToLower() == "1600");
			menuR2048.Checked = (ConfigurationManager.AppSettings["Resolution"].ToString().ToLower() == "2048");
			
			// LIVE MODE
			menuLiveMode.Checked = (ConfigurationManager.AppSettings["LiveMode"].ToString().ToLower() == "true");
			
			// ADVANCED
			if(ConfigurationManager.AppSettings["SaveDecodedImages"] == null)
				ConfigurationManager.AppSettings["SaveDecodedImages"] = "false";

			if(ConfigurationManager.AppSettings["ExportXML"] == null)
				ConfigurationManager.AppSettings["ExportXML"] = "false";
			
			if(ConfigurationManager.AppSettings["ExportFolder"] == null)
				ConfigurationManager.AppSettings["ExportFolder"] = GetRoot() + @"Exports/";
				
			if(ConfigurationManager.AppSettings["SearchUrl"] == null)
				ConfigurationManager.AppSettings["SearchUrl"] = "http://www.google.com/products?q=###&show=dd&scoring=p";
			
			if(ConfigurationManager.AppSettings["MapUrl"] == null)
				ConfigurationManager.AppSettings["MapUrl"] = @"http://maps.google.com/staticmap?center=#geo#&zoom=14&size=512x512&maptype=mobile\";
			
			// ServiceUrl defaults to the client's current endpoint. The endpoint is then always
			// rebuilt from the setting, so a configured URL overrides it.
			if(ConfigurationManager.AppSettings["ServiceUrl"] == null)
				ConfigurationManager.AppSettings["ServiceUrl"] = DaldeViaWCFClient.EndpointAddress.Uri.ToString();
			DaldeViaWCFClient.EndpointAddress = new System.ServiceModel.EndpointAddress(ConfigurationManager.AppSettings["ServiceUrl"].ToString());
		}
		
		/// <summary>
		/// Quality and resolution are written only when one item is checked; if none is checked,
		/// the value loaded earlier is saved unchanged.
		/// </summary>
		public void SaveSettings() {
			
			// barcode formats
			ConfigurationManager.AppSettings["EAN8"] = (menuEAN8.Checked) ? "true" : "false";
			ConfigurationManager.AppSettings["EAN13"] = (menuEAN13.Checked) ? "true" : "false";
			ConfigurationManager.AppSettings["CODE39"] = (menuCODE39.Checked) ? "true" : "false";
			ConfigurationManager.AppSettings["CODE128"] = (menuCODE128.Checked) ? "true" : "false";
			ConfigurationManager.AppSettings["UPCA"] = (menuUPCA.Checked) ? "true" : "false";
			ConfigurationManager.AppSettings["UPCE"] = (menuUPCE.Checked) ? "true" : "false";
			ConfigurationManager.AppSettings["DM"] = (menuDM.Checked) ? "true" : "false";
			ConfigurationManager.AppSettings["QR"] = (menuQR.Checked) ? "true" : "false";
			
			// options
			ConfigurationManager.AppSettings["TryHard"] = (menuTryHard.Checked) ? "true" : "false";
			
			// live mode
			ConfigurationManager.AppSettings["LiveMode"] = (menuLiveMode.Checked) ? "true" : "false";
			
			// quality
			if(menuQL.Checked)
				ConfigurationManager.AppSettings["Quality"] = "l";
			if(menuQM.Checked)
				ConfigurationManager.AppSettings["Quality"] = "m";
			if(menuQH.Checked)
				ConfigurationManager.AppSettings["Quality"] = "h";
			
			// resolution
			if(menuRDef.Checked)
				ConfigurationManager.AppSettings["Resolution"] = "default";
			if(menuR320.Checked)
				ConfigurationManager.AppSettings["Resolution"] = "320";
			if(menuR640.Checked)
				ConfigurationManager.AppSettings["Resolution"] = "640";
			if(menuR1024.Checked)
				ConfigurationManager.AppSettings["Resolution"] = "1024";
			if(menuR1280.Checked)
				ConfigurationManager.AppSettings["Resolution"] = "1280";
			if(menuR1600.Checked)
				ConfigurationManager.AppSettings["Resolution"] = "1600";
			if(menuR2048.Checked)
				ConfigurationManager.AppSettings["Resolution"] = "2048";
			
			ConfigurationManager.SaveSettingsToXML(string.Format("{0}.config", Assembly.GetExecutingAssembly().Location));
		}
		
		/// <summary>
		/// Does nothing when no barcode was decoded in this session. If the configured folder
		/// cannot be created, the Exports folder under the program root is used. Entries are added
		/// to an existing Barcodes.xml when it loads; otherwise a new Export root is created.
		/// </summary>
		public void ExportList() {			
			if(barCodesList.Count <= 0)
				return;
			
			string ExportFolder = ConfigurationManager.AppSettings["ExportFolder"].ToString();
							
			try {
				if(!Directory.Exists(ExportFolder))
					Directory.CreateDirectory(ExportFolder);
			} catch {
				ExportFolder = fGrabber.GetRoot() + @"Exports/";
				
				if(!Directory.Exists(ExportFolder))
					Directory.CreateDirectory(ExportFolder);
			}
			
			XmlDocument doc = new XmlDocument();
			XmlElement root;
			
			try {
				doc.Load(ExportFolder + "Barcodes.xml");
				root = doc.DocumentElement;
			} catch(Exception ex) {
				root = doc.CreateElement("Export");
				doc.AppendChild(root);
			}
			
			int i = 0;
			XmlElement tmp;
			// Each decode becomes one Barcode element with Date (yyyy.MM.dd), Time (HH:mm:ss),
			// Format and BarCode attributes. Entries follow Hashtable key order, which is not
			// guaranteed to be chronological.
			foreach(DateTime dt in barCodesList.Keys) {
				i++;
				
				tmp = doc.CreateElement("Barcode");
				
				tmp.Attributes.Append(doc.CreateAttribute("Date"));
				tmp.Attributes["Date"].Value = dt.ToString("yyyy.MM.dd");
				
				root.AppendChild(tmp);
				
				tmp.Attributes.Append(doc.CreateAttribute("Time"));
				tmp.Attributes["Time"].Value = dt.ToString("HH:mm:ss");
				
				root.AppendChild(tmp);
			                
                tmp.Attributes.Append(doc.CreateAttribute("Format"));
			    tmp.Attributes["Format"].Value = ((Result)barCodesList[dt]).getBarcodeFormat().ToString();
			                
                root.AppendChild(tmp);                
                
                tmp.Attributes.Append(doc.CreateAttribute("BarCode"));
			    tmp.Attributes["BarCode"].Value = ((Result)barCodesList[dt]).getText();
			                
                root.AppendChild(tmp);
			}
			
			doc.Save(ExportFolder + "Barcodes.xml");
			
			// Write CSV
			StreamWriter sw;
			// The CSV is opened for appending, one "text;format;date;time" line per decode, and
			// any write error is ignored.
			try {
				sw = new StreamWriter(ExportFolder + "Barcodes.csv", true);
				foreach(DateTime dt in barCodesList.Keys) {
					sw.WriteLine(((Result)barCodesList[dt]).getText() + ";" + ((Result)barCodesList[dt]).getBarcodeFormat().ToString() + ";" + dt.ToString("yyyy.MM.dd") + ";" + dt.ToString("HH:mm:ss"));
				}
				
				sw.Close();
			} catch(Exception ex) {}
		}
		
		
		/// <summary>
		/// Each resolution handler checks only its own item and closes the camera, so the next live
		/// tick reopens it at the new size. Still capture reads the checked item directly.
		/// </summary>
		void menuR2048_Click(object sender, EventArgs e) {
			menuRDef.Checked = false;
			menuR320.Checked = false;
			menuR640.Checked = false;
			menuR1024.Checked = false;
			menuR1280.Checked = false;
			menuR1600.Checked = false;
        	menuR2048.Checked = true;
        	
        	CloseCamera();
		}
		
		void menuR1600_Click(object sender, EventArgs e) {
			menuRDef.Checked = false;
			menuR320.Checked = false;
			menuR640.Checked = false;
			menuR1024.Checked = false;
			menuR1280.Checked = false;
        	menuR1600.Checked = true;
        	menuR2048.Checked = false;
        	
        	CloseCamera();
		}
		
		void menuR1280_Click(object sender, EventArgs e) {
			menuRDef.Checked = false;
			menuR320.Checked = false;
			menuR640.Checked = false;
			menuR1024.Checked = false;
        	menuR1280.Checked = true;
        	menuR1600.Checked = false;
        	menuR2048.Checked = false;
        	
        	CloseCamera();
		}
		
		void menuR1024_Click(object sender, EventArgs e) {
			menuRDef.Checked = false;
			menuR320.Checked = false;
			menuR640.Checked = false;
        	menuR1024.Checked = true;
        	menuR1280.Checked = false;
        	menuR1600.Checked = false;
        	menuR2048.Checked = false;
        	
        	CloseCamera();
		}
		
		void menuR640_Click(object sender, EventArgs e) {
			menuRDef.Checked = false;
			menuR320.Checked = false;
        	menuR640.Checked = true;
        	menuR1024.Checked = false;
        	menuR1280.Checked = false;
        	menuR1600.Checked = false;
        	menuR2048.Checked = false;
        	
        	CloseCamera();
		}
		
		void menuR320_Click(object sender, EventArgs e) {
			menuRDef.Checked = false;
        	menuR320.Checked = true;
        	menuR640.Checked = false;
        	menuR1024.Checked = false;
        	menuR1280.Checked = false;
        	menuR1600.Checked = false;
        	menuR2048.Checked = false;
        	
        	CloseCamera();
		}
		
		void menuRDef_Click(object sender, EventArgs e) {
        	menuRDef.Checked = true;
        	menuR320.Checked = false;
        	menuR640.Checked = false;
        	menuR1024.Checked = false;
        	menuR1280.Checked = false;
        	menuR1600.Checked = false;
        	menuR2048.Checked = false;
        	
        	CloseCamera();
		}
		
		/// <summary>
		/// The timer is disabled while a frame is taken so 25 ms ticks cannot overlap. It is
		/// re-enabled only if live mode is still on, which ends the loop after the current frame.
		/// Menu choices map to resolution indexes 0 (Default) through 6 (2048x1536), and later
		/// checks override earlier ones.
		/// </summary>
		void tmAutoGrab_Tick(object sender, EventArgs e) {
			tmAutoGrab.Enabled = false;

			if(camera == null) {
				if(resolutions == null)
					resolutions = Camera.GetAvailableResolutions();
				
				// default resolution
				int res = 0;
				
				// custom resolution
				if(menuR320.Checked)
					res = 1;
				if(menuR640.Checked)
					res = 2;
				if(menuR1024.Checked)
					res = 3;
				if(menuR1280.Checked)
					res = 4;
				if(menuR1600.Checked)
					res = 5;
				if(menuR2048.Checked)
					res = 6;
				
				SetCameraResolution(res);
			}
			
			Bitmap tmpBmp = camera.TakePicture();

            if(tmpBmp != null)
                ShowImage(tmpBmp);
            
			tmAutoGrab.Enabled = _isLive;
		}
		
		/// <summary>
		/// One-shot: it disables itself and decodes once, 3500 ms after the autofocus command.
		/// </summary>
		void tmAutoFocus_Tick(object sender, EventArgs e) {
			tmAutoFocus.Enabled = false;
			
			StartDecoding();
		}
		
		void fGrabber_KeyDown(object sender, KeyEventArgs e) {
		}
		
		/// <summary>
		/// Live mode saves the frame on screen to the capture file, sends autofocus and leaves
		/// decoding to tmAutoFocus_Tick. Outside live mode the capture file must already exist.
		/// </summary>
		void btDecode_Click(object sender, System.EventArgs e) {
			if(!File.Exists(_tmpImg) && !_isLive)
				return;
			
			EnableControls(false);
			
			if(_isLive) {
				
				pbImage.Image.Save(_tmpImg, ImageFormat.Jpeg);
				
				lbBarcode.Text = _strAutoFocus;
				
				Camera_AutoFocus();
				
				tmAutoFocus.Enabled = true;
			} else
				StartDecoding();
		}

		/// <summary>
		/// Starting clears the item buttons. Stopping saves the last preview frame to the capture
		/// file so Decode can use it.
		/// </summary>
		void btGrabLive_Click(object sender, System.EventArgs e) {
			btEdit.Visible = false;
			btDownload.Visible = false;

			_isLive = !_isLive;
			tmAutoGrab.Enabled = _isLive;
			
			if(!_isLive)
				pbImage.Image.Save(_tmpImg, ImageFormat.Jpeg);
		}

		/// <summary>
		/// With live mode checked, the first press starts the preview and the next press decodes.
		/// Otherwise a still photo is taken: the old capture file is deleted so that a new file
		/// signals a new photo, and the file is polled every 200 ms until it appears or the camera
		/// dialog ends.
		/// </summary>
		void btGrab1_Click(object sender, System.EventArgs e) {
			if(menuLiveMode.Checked) {
				if(!_isLive)
					btGrabLive_Click(sender, e);
				else
					btDecode_Click(sender, e);
			} else {
				
				EnableControls(false);
				
				CloseCamera();
				
				_isLive = false;
				
				FileInfo fi = new FileInfo(_tmpImg);
				
				if(File.Exists(fi.FullName))
					try {
						fi.Delete();
					} catch{}
				
				// image quality
				CameraCaptureStillQuality iQuality = CameraCaptureStillQuality.Default;
				
				// When several items are checked the last one wins. A Size of 0x0 passes no
				// resolution choice to the dialog.
				if(menuQL.Checked)
					iQuality = CameraCaptureStillQuality.Low;
				if(menuQM.Checked)
					iQuality = CameraCaptureStillQuality.Normal;
				if(menuQH.Checked)
					iQuality = CameraCaptureStillQuality.High;
				
				// image resolution
				Size iRes = new Size(0, 0);
				
				if(menuR320.Checked)
					iRes = new Size(320, 240);
				if(menuR640.Checked)
					iRes = new Size(640, 480);
				if(menuR1024.Checked)
					iRes = new Size(1024, 768);
				if(menuR1280.Checked)
					iRes = new Size(1280, 960);
				if(menuR1600.Checked)
					iRes = new Size(1600, 1200);
				if(menuR2048.Checked)
					iRes = new Size(2048, 1536);
				
				cameraDialoger = new BackgroundDialoger(fi, iQuality, iRes); // create a background thread to show the dialog
				
				Bitmap bmp = null;
				
				bool found = false;
				// A read that throws, such as on a file still being written, is ignored and tried
				// again at the next poll.
				while(!found && !cameraDialoger.IsDone) { // wait while the camera is showing or until aborted
					try{
						if(File.Exists(fi.FullName)) {
							// Read whole, so that the picture shown does not keep the file from the next delete.
							bmp = new Bitmap(new MemoryStream(File.ReadAllBytes(fi.FullName)));
							found = true;
						}
					}catch{}
					
					Thread.Sleep(200);
				}
				
				try {
					cameraDialoger.Dispose(); // dispose the dialog
				} catch {};
				
				// Focus is taken back from the camera dialog before the new picture is shown. With
				// no picture the controls are only re-enabled.
				this.Activate(); // activate this form
				
				if((found == true) && (bmp != null)) {
					ShowImage(bmp);
					Application.DoEvents();
					BeginDecoding(bmp, false);
				} else
					EnableControls(true);
			}
		}

		/// <summary>
		/// Needs an item on display; the shared editor form is re-initialised rather than
		/// recreated.
		/// </summary>
		void btEdit_Click(object sender, EventArgs e) {
			if(currentItem == null) return;
			
			fEdit.Init();
		}

		void pnAbout_Click(object sender, EventArgs e) {
			pnAbout.Hide();
		}

		void menuAbout_Click(object sender, EventArgs e) {
			pnAbout.Show();
		}

		/// <summary>
		/// Uploads every item the local store reports as unsynced, together with its unsynced
		/// prices for the user's country and their vendors. The *Specified flags are set so the
		/// serialiser sends the value fields. Each item starts with a null transaction. Price sync
		/// marks are written into that transaction before the push, so a failed push rolls them
		/// back, and a successful one commits them together with the item's sync time.
		/// </summary>
		void btUpload_Click(object sender, EventArgs e) {
			// get all unsynced items
			BusinessLayer.Interfaces.IItem[] items = BusinessLayer.DAL.dalItem.getUnsyncItems();
			
			int total = 0;
			if(items != null)
				total = items.Length;
			
			if(total <= 0) {
				MessageBox.Show("You have no unsynchronized items to upload.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			
			if(MessageBox.Show("You have " + total.ToString() + " unsynchronized item(s). Upload now ?", "Confirm upload", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
				return;
			Cursor.Current = Cursors.WaitCursor;
			
			int tick = Environment.TickCount;
			
			int OK = 0;
			int NOK = 0;
			
			DaldeViaWCFClient client = new DaldeViaWCFClient();
			
			System.Data.SqlServerCe.SqlCeTransaction transaction;
			
			foreach(BusinessLayer.Interfaces.IItem dataItem in items) {
				 
                transaction = null;
				
				Item WCFitem = new Item();
				BusinessLayer.BLL.Item tmpItem = new BusinessLayer.BLL.Item(dataItem.Barcode, dataItem.BarcodeFormat, ConfigurationManager.AppSettings["UserCountry"].ToString());
				
				// Add current item
				BusinessLayer.DAL.dalItem.loadItem(WCFitem, dataItem.Barcode, dataItem.BarcodeFormat);
				
				WCFitem.ItemTypeIdSpecified = true;
				WCFitem.OwnerIdSpecified = true;
				
				// Add price for this item based on current country
				BusinessLayer.Interfaces.IPrice[] ps = BusinessLayer.DAL.dalPrice.getUnsyncPrices(dataItem.Barcode, dataItem.BarcodeFormat, ConfigurationManager.AppSettings["UserCountry"].ToString());
				if(ps != null) {
					int icount = ps.Length;
					WCFitem.Prices = new Price[icount];
					
					int i = 0;
					foreach(BusinessLayer.Interfaces.IPrice p in ps) {
						WCFitem.Prices[i] = new Price();
						BusinessLayer.DAL.dalPrice.loadPrice(WCFitem.Prices[i], p.PriceId);
						WCFitem.Prices[i].PriceValueSpecified = true;
						WCFitem.Prices[i].OwnerIdSpecified = true;
						
						WCFitem.Prices[i].Vendor = new Vendor();
						BusinessLayer.DAL.dalVendor.loadVendor(WCFitem.Prices[i].Vendor, p.VendorId);
						WCFitem.Prices[i].Vendor.OwnerIdSpecified = true;
						
						i++;
						
						BusinessLayer.BLL.Price prc = new BusinessLayer.BLL.Price(p.Barcode, p.BarcodeFormat, p.VendorId, ref transaction);
						if(prc != null) {
							prc.SyncDateTime = DateTime.Now;
							prc.ApplyDataChange(ref transaction);
						}
					}
				}
				
				try {
					client.PushItem(WCFitem);
					
					// Mark as sync
					tmpItem.SyncDateTime = DateTime.Now;
					tmpItem.ApplyDataChange(ref transaction);
					
					OK++;
					
					if(transaction != null)
                        transaction.Commit();
				} catch(Exception ex) {
					MessageBox.Show("Error while uploading : " + WCFitem.ItemName + " :: " + ex.Message);
					NOK++;
					
					if(transaction != null)
                        transaction.Rollback();
				}
				
				Cursor.Current = Cursors.Default;
			}
			
			// Reports success and failure counts and the elapsed time; for example 2300 ticks
			// shows "2.30 sec.".
			int tick2 = Environment.TickCount - tick;
			
			MessageBox.Show(OK.ToString() + " item(s) successfully uploaded and " + NOK.ToString() + " failure(s).\r\n\r\nThe operation took " + string.Format("{0:0.00} sec.", (tick2 / 1000.0)), "Upload report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Refreshes the labels when the form regains focus, for example after the item editor
		/// closes.
		/// </summary>
		void fGrabber_Activated(object sender, EventArgs e) {
			if(currentItem != null)
				DisplayItem();
		}

		/// <summary>
		/// Asks the service for the item by barcode and country. If the local Item constructor
		/// throws, a new item is built from the service fields instead. The item, vendors and
		/// prices are saved with a sync time in one transaction, which is committed on success and
		/// rolled back on any error. When the service returns null, currentItem stays as it was.
		/// </summary>
		void btDownload_Click(object sender, EventArgs e) {
			if(currentItem == null)
				return;
			
			if(MessageBox.Show("Try to download informations for item " + currentItem.Barcode + " ?", "Confirm download", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
				return;
			
			Cursor.Current = Cursors.WaitCursor;
			
			DaldeViaWCFClient client = new DaldeViaWCFClient();
			System.Data.SqlServerCe.SqlCeTransaction transaction = null;
            
			try {
				Item WCFitem = client.GetItem(currentItem.Barcode, ConfigurationManager.AppSettings["UserCountry"].ToString());
				
				if(WCFitem != null) {
					
					BusinessLayer.BLL.Item newItem = null;
					try {
						newItem = new BusinessLayer.BLL.Item(WCFitem.Barcode, WCFitem.BarcodeFormat, ConfigurationManager.AppSettings["UserCountry"].ToString());
						newItem.CompanyName = WCFitem.CompanyName;
						newItem.ItemName = WCFitem.ItemName;
						newItem.ItemTypeId = WCFitem.ItemTypeId;
						newItem.OwnerId = WCFitem.OwnerId;
					} catch {
						newItem = new BusinessLayer.BLL.Item(WCFitem.Barcode, WCFitem.BarcodeFormat, WCFitem.CompanyName, WCFitem.ItemName, WCFitem.Author, WCFitem.AUrl, WCFitem.AImage, WCFitem.AImageSmall, WCFitem.ItemTypeId, 0);
					}
					newItem.SyncDateTime = DateTime.Now;
					newItem.ApplyDataChange(ref transaction);
					
					if(WCFitem.Prices != null) {
						foreach(Price wcfPrice in WCFitem.Prices) {
							if(wcfPrice.Vendor != null) {
								BusinessLayer.BLL.Vendor newVendor = null;
								try {
									newVendor = new BusinessLayer.BLL.Vendor(wcfPrice.Vendor.VendorName, wcfPrice.Vendor.City, wcfPrice.Vendor.CountryISO, ref transaction);
								} catch(Exception ex) {
									newVendor = new BusinessLayer.BLL.Vendor(wcfPrice.Vendor.VendorName, wcfPrice.Vendor.Address, wcfPrice.Vendor.City, wcfPrice.Vendor.State, wcfPrice.Vendor.CountryISO, WCFitem.OwnerId);
								}
								newVendor.SyncDateTime = DateTime.Now;
								newVendor.ApplyDataChange(ref transaction);
								
								BusinessLayer.BLL.Price newPrice = null;
								try {
									newPrice = new BusinessLayer.BLL.Price(wcfPrice.Barcode, wcfPrice.BarcodeFormat, newVendor.VendorId, ref transaction);
								} catch(Exception ex) {
									newPrice = new BusinessLayer.BLL.Price(wcfPrice.Barcode, wcfPrice.BarcodeFormat, newVendor, wcfPrice.PriceValue, "", wcfPrice.CountryISO, -1);
								}
								newPrice.SyncDateTime = DateTime.Now;
								newPrice.ApplyDataChange(ref transaction);
							}
						}
					}
					
					if(transaction != null) {
                        transaction.Commit();
                        transaction = null;
					}
					
					currentItem = newItem;	
				}
				
				// An empty, non-null company name is filled from a separate company lookup by
				// barcode.
				if((currentItem.CompanyName != null) && (currentItem.CompanyName.Length == 0)) {
					Company WCFcompany = client.GetCompany(currentItem.Barcode);
					
					if(WCFcompany != null)
						currentItem.CompanyName = WCFcompany.CompanyName;
				}
				
				Application.DoEvents();
				
				// image
				if( (currentItem.AImage != null) && (currentItem.AImage.Length > 0) ) {
    				bool downloaded = false;
    				try {
    					downloaded = SharedMethods.downloadFile(currentItem.AImage, _tmpDown);
    				} catch (Exception Ex) {}
    				try {
    					if(downloaded) {
    						Bitmap tmpBmp = new Bitmap(_tmpDown);
                        	ShowImage(tmpBmp);
    					}
    				} catch (Exception Ex) {}
				}
				
				DisplayItem();
				
				
			} catch(Exception ex) {
				MessageBox.Show("Error while downloading: " + ex.Message);
				
				if(transaction != null)
                    transaction.Rollback();
			}

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Opens the item's AUrl through a shell-launched process. The button is shown only when
		/// that URL is non-empty.
		/// </summary>
		void pbAmazon_Click(object sender, EventArgs e) {
			Process process = new Process();
			process.StartInfo.UseShellExecute = true;
			process.StartInfo.FileName = "xdg-open";
			process.StartInfo.Arguments = "\"" + currentItem.AUrl + "\"";
			process.Start();
		}
		
		/// <summary>
		/// Decodes the last saved capture again, for example with other formats checked.
		/// </summary>
		void menuDecode_Click(object sender, EventArgs e) {
			
			if(!File.Exists(_tmpImg)) return;
			
			StartDecoding();
		}
		
		void menuUserSettings_Click(object sender, EventArgs e) {
			fConfig.Show();
		}
		
		/// <summary>
		/// Only changes what the next grab press does; a running preview is not stopped.
		/// </summary>
		void menuLiveMode_Click(object sender, EventArgs e) {
			menuLiveMode.Checked = !menuLiveMode.Checked;
		}
		
		void menuCapture_Click(object sender, EventArgs e) {
			btGrab1_Click(sender, e);
		}
		
		/// <summary>
		/// Every ### in SearchUrl is replaced by the barcode; with the default URL, barcode 123
		/// gives q=123. Needs currentItem set, which is the case whenever this button is shown.
		/// </summary>
		void pbBrowse_Click(object sender, EventArgs e) {
			string strUrl = ConfigurationManager.AppSettings["SearchUrl"].ToString();
        	strUrl = strUrl.Replace("###", currentItem.Barcode);
        	
			Process process = new Process();
			process.StartInfo.UseShellExecute = true;
			process.StartInfo.FileName = "xdg-open";
			process.StartInfo.Arguments = "\"" + strUrl + "\"";
			process.Start();
		}
	}
}
