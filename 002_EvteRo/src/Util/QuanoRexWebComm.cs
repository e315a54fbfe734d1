using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Globalization;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Timers;
using System.Web;
using EvteRo.GUI.Util;


namespace EvteRo.Util
{
    /// 
    /// This class provides functionality for file transfer and web accesses. Most of the 
    /// webinterface functions are contained in this class.
    /// 
    internal class QuanoRexWebComm
    {
	private System.Net.WebClient downloader = new System.Net.WebClient();
	private bool p_downloading = false;
	private string p_tempfile;
	private string p_base_web_page = "";
	private CRC32Util crcUtil = new CRC32Util();
	
	private Timer timer = new Timer(60*10000); // Ten minute timer

	internal enum VoucherStatus {INVALID = 0, OK_NOT_USED = 1, OK_USED = 2 };

        /// 
        /// The async event of DownloadFileCompleted is forwarded via this event
        /// 
        public event AsyncCompletedEventHandler DownloadFileCompleted;

        /// 
        /// The async event of DownloadProgressChanged is forwarded via this event
        /// 
        public event DownloadProgressChangedEventHandler DownloadProgressChanged;

        public event System.Timers.ElapsedEventHandler DownloadTimeout;
	
	/// 
	/// Constructor
	/// 
        public QuanoRexWebComm(System.ComponentModel.ISynchronizeInvoke obj)
	{
	    downloader.DownloadFileCompleted += 
		new AsyncCompletedEventHandler(downloader_DownloadFileCompleted);

            downloader.DownloadProgressChanged += 
                new DownloadProgressChangedEventHandler(downloader_DownloadProgressChanged);
            
            timer.Elapsed += new ElapsedEventHandler(timer_TimedEvent);

	    timer.Enabled = false;
	    timer.AutoReset = false;

	    // Set object required for synch of timer along with app's UI
	    timer.SynchronizingObject = obj;

	    p_base_web_page = AppSettings.GetAppSettings().URLBase;
	}

	/// 
	/// Simple check of webinterface availability!
	/// 
	/// @return trues if server responds OK, otherwise false is returned
	/// 
	internal bool PingQuanoRexWebServer()
	{
	    bool result = false;
	    string webPage = p_base_web_page + "/webif/status.php";
	    
	    IList<string> parameterList = new List<string>();
	    
	    parameterList.Add("chk=" + GenerateChkParameter(null));
	    
	    XmlDocument resultDoc = PostWebRequest(webPage, parameterList);
	    
	    XmlNode node = resultDoc.SelectSingleNode("/reply/status");

	    if (node != null && node.InnerText != null && node.InnerText.Length > 0)
	    {
		if ("OK".Equals(node.InnerText.ToUpper(CultureInfo.InvariantCulture)))
		{
		    result = true;
		}
	    }

	    return result;
	}
	
	/// 
	/// Check if a voucher exists and if it is used or not.
	/// 
	/// @param QuanoRex voucher as a string.
	/// @return the status of the voucher as a VoucherStatus object
	/// 
	internal VoucherStatus CheckVoucher(string voucherId)
	{
	    VoucherStatus result = VoucherStatus.INVALID;
	    string webPage = p_base_web_page + "/webif/validatevoucher.php";

	    IList<string> parameterList = new List<string>();
	    
            parameterList.Add("chk=" + GenerateChkParameter(voucherId));
	    parameterList.Add("vn=" + HttpUtility.UrlEncode(voucherId, GetEncoding()));
	    
	    XmlDocument resultDoc = PostWebRequest(webPage, parameterList);
	    
	    XmlNode node = resultDoc.SelectSingleNode("/reply/voucherstatus");

	    if (node != null && node.InnerText != null && node.InnerText.Length > 0)
	    {
		string status = node.InnerText.ToUpper(CultureInfo.InvariantCulture);

		if ("OK_NOT_USED".Equals(status))
		{
		    result = VoucherStatus.OK_NOT_USED;
		}
		else if ("OK_USED".Equals(status))
		{
		    result = VoucherStatus.OK_USED;
		}
	    }

	    return result;
	}
	
	
	/// 
	/// Start the download process. The DownloadFileCompleted event is forwarded when
	/// the download is completed.
	/// 
	/// @param uri is the URI of the file that shall be downloaded
	/// @param localFilename is the name of the file stored in the tempfile location
	/// @return the location of the temp file is returned
	///         
	internal string StartDownloadFile(string uri, string localFilename)
	{
	    p_downloading = true;
	    
            p_tempfile = System.IO.Path.GetTempPath() + localFilename;
	    
	    if (AppSettings.GetAppSettings().EnableDebugOutput)
            {
                Trace.WriteLine("Temporary download file: " + p_tempfile, "QuanoRexWebComm");
	    }
	    
	    Uri uriObj = new Uri(uri);
	    
	    downloader.DownloadFileAsync(uriObj, p_tempfile);
	    
	    timer.Start();
	    return p_tempfile;
	}

	/// 
	/// Return true if a file is currently being downloaded
	/// 
	/// @return true if a file is being downloaded, otherwise return false
	/// 
	internal bool IsDownloadingFile()
	{
	    return p_downloading;
	}

        private void downloader_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
	    p_downloading = false;
	    timer.Stop();	

	    if (DownloadFileCompleted != null && !e.Cancelled)
            {
                this.DownloadFileCompleted(sender, e);
            }
        }

        private void downloader_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (DownloadProgressChanged != null)
            {
		timer.Stop();
		timer.Start();
                this.DownloadProgressChanged(sender, e);
            }
        }

        private void timer_TimedEvent(Object source, ElapsedEventArgs e) 
	{
	    timer.Stop();
	    if (p_downloading)
	    {
		if (downloader != null)
		{
		    downloader.CancelAsync();
		    if (DownloadTimeout != null)
		    {
			this.DownloadTimeout(source, e);
		    }
		}
	    }
	}

	/// 
	/// Cancel ongoing download.
	/// 
        /// @return true if a download was ongoing  otherwise false.
	/// 
	internal bool CancelDownload()
	{
	    bool result = false;
		
	    if (downloader != null && p_downloading)
	    {
		timer.Stop();
		result = true;
		downloader.CancelAsync();
	    }
	    return result;
	}
	
	

	/// 
	/// Query for available dictionaries. A list of available dictionaries and their context are returned.
	/// 
	/// @return a list of available dictionaries
	/// 
	internal IList<DictionaryDownloadObject> GetAvailableDictionaryPackages()
	{
	    IList<DictionaryDownloadObject> result = new List<DictionaryDownloadObject>();
	    string webPage = p_base_web_page + "/webif/listdictionaries.php";
	    
	    IList<string> parameterList = new List<string>();
	    
	    
	    parameterList.Add("chk=" + GenerateChkParameter("ALL"));
	    parameterList.Add("id=ALL");
	    
	    XmlDocument resultDoc = PostWebRequest(webPage, parameterList);

	    XmlNodeList nodeList = resultDoc.SelectNodes("/reply/dictionary");
	    
	    if (nodeList != null && nodeList.Count > 0)
	    {
		foreach (XmlNode xmlNode in nodeList)
		{
		    DictionaryDownloadObject ddo = new DictionaryDownloadObject();
		    
		    ddo.Name = HttpUtility.HtmlDecode(xmlNode.SelectSingleNode("name").InnerText);
		    ddo.Name_en = HttpUtility.HtmlDecode(xmlNode.SelectSingleNode("name_en").InnerText);
		    ddo.Name_de = HttpUtility.HtmlDecode(xmlNode.SelectSingleNode("name_de").InnerText);
		    ddo.Name_sv = HttpUtility.HtmlDecode(xmlNode.SelectSingleNode("name_sv").InnerText);
		    ddo.Name_es = HttpUtility.HtmlDecode(xmlNode.SelectSingleNode("name_es").InnerText);
		    ddo.Name_it = HttpUtility.HtmlDecode(xmlNode.SelectSingleNode("name_it").InnerText);
		    ddo.Name_fr = HttpUtility.HtmlDecode(xmlNode.SelectSingleNode("name_fr").InnerText);

		    ddo.LicenseId = HttpUtility.HtmlDecode(xmlNode.SelectSingleNode("licenseid").InnerText);
		    ddo.Provider = HttpUtility.HtmlDecode(xmlNode.SelectSingleNode("provider").InnerText);
		    ddo.Version = HttpUtility.HtmlDecode(xmlNode.SelectSingleNode("version").InnerText);
		    ddo.Filename = HttpUtility.HtmlDecode(xmlNode.SelectSingleNode("filename").InnerText);
		    ddo.DownloadURI = HttpUtility.HtmlDecode(xmlNode.SelectSingleNode("downloadURI").InnerText);
		    ddo.InfoURI = HttpUtility.HtmlDecode(xmlNode.SelectSingleNode("infoURI").InnerText);
		    
		    foreach(XmlAttribute xmlAttribute in xmlNode.Attributes)
		    {
			if ("id".Equals(xmlAttribute.Name))
			{
			    ddo.WebLicId = Convert.ToInt32(xmlAttribute.InnerText);
			}
		    }
		    result.Add(ddo);
		}	
	    }
	    return result;
	}

	private int FindWebDictionaryId(InstallDictionaryWizDataModel dm)
	{
	    string licId = "";
	    int retVal = -1;

	    if (dm.DownloadObj != null)
	    {
		licId = dm.DownloadObj.LicenseId;
	    }
	    else if (dm.LicenseObj != null)
	    {
		licId = dm.LicenseObj.LicenseId;
	    }

	    if (dm.ListOfAvailableDictionaryLicenses != null && dm.ListOfAvailableDictionaryLicenses.Count > 0)
	    {
		foreach (DictionaryDownloadObject ddo in dm.ListOfAvailableDictionaryLicenses)
		{
		    if (licId.Equals(ddo.LicenseId))
		    {
			retVal = ddo.WebLicId;
			break;
		    }
		}
	    }		

	    return retVal;
	}

	internal string RegisterVoucher(InstallDictionaryWizDataModel dm)
	{
	    string retVal = null;

	    string webPage = p_base_web_page + "/webif/registervoucher.php";
	    int dictionaryId = FindWebDictionaryId(dm);
	    IList<string> parameterList = new List<string>();
	    
	    if (dictionaryId != -1)
	    {
		parameterList.Add("chk=" + GenerateChkParameter(dm.Email));
	    
		parameterList.Add("dictid=" + Convert.ToString(dictionaryId));
		parameterList.Add("name=" + HttpUtility.UrlEncode(dm.Name, GetEncoding()));
		parameterList.Add("email=" + HttpUtility.UrlEncode(dm.Email, GetEncoding()));
		parameterList.Add("company=" + HttpUtility.UrlEncode(dm.Company, GetEncoding()));
		parameterList.Add("address=" + HttpUtility.UrlEncode(dm.Adress, GetEncoding()));
		parameterList.Add("address2=");
		parameterList.Add("postcode=" + HttpUtility.UrlEncode(dm.Zip, GetEncoding()));
		parameterList.Add("town=" + HttpUtility.UrlEncode(dm.City, GetEncoding()));
		parameterList.Add("country=" + HttpUtility.UrlEncode(dm.Country, GetEncoding()));
		parameterList.Add("serial=" + HttpUtility.UrlEncode(dm.QuanoRexSerialNbr, GetEncoding()));
		parameterList.Add("vn=" + HttpUtility.UrlEncode(dm.VoucherNbr, GetEncoding()));
	    
		XmlDocument resultDoc = PostWebRequest(webPage, parameterList);
	    
		XmlNode node = resultDoc.SelectSingleNode("/reply/dictionarylicense");

		if (node != null && node.InnerText != null && node.InnerText.Length > 0)
		{
		    retVal = node.InnerText;
		}
	    }
	    return retVal;
	}
	
	internal LatestVersionInfoData GetLatestVersionInfo()
	{
	    string webPage = p_base_web_page + "/webif/latestversion.php";
	    
	    IList<string> parameterList = new List<string>();
	    
            parameterList.Add("chk=" + GenerateChkParameter(null));
	    
	    XmlDocument resultDoc = PostWebRequest(webPage, parameterList);
	    
	    XmlNode versionNode = resultDoc.SelectSingleNode("/reply/latestversion");
	    XmlNode infoNode = resultDoc.SelectSingleNode("/reply/infourl");
	    XmlNode downloadNode = resultDoc.SelectSingleNode("/reply/downloadurl");

	    LatestVersionInfoData result = new LatestVersionInfoData();

	    if (downloadNode != null && downloadNode.InnerText != null && downloadNode.InnerText.Length > 0)
	    {
		result.DownloadUrl = downloadNode.InnerText;
	    }

	    if (infoNode != null && infoNode.InnerText != null && infoNode.InnerText.Length > 0)
	    {
		result.InfoUrl = infoNode.InnerText;
	    }

	    if (versionNode != null && versionNode.InnerText != null && versionNode.InnerText.Length > 0)
	    {
		result.LatestVersion = versionNode.InnerText;
	    }

	    return result;
	}

	/// 
        /// Handling web requests via HTTP POST. List of parameters is supplied via
	/// a list. The parameterlist will be formatted in the following way:
	///
	/// parameter0&parameter1&parameter2 ...&parameterN
	/// 
	/// parameterX is a list element.
	/// 
	/// The return document is a an XML object.
	/// 
	/// @param strPage is the page-part of the webinterface to send the request to
	/// @param bufferList is a list of key-value pairs for the http post body
	/// @return the return document from HTTP POST  
	///        
        protected XmlDocument PostWebRequest(string strPage, IList<string> bufferList)
        {
	    XmlDocument resultDoc = new XmlDocument();

            try
            {
		bool firstTime = false;

		// Setup the web request.                
		
		if (AppSettings.GetAppSettings().EnableDebugOutput) 
		{
		    Trace.WriteLine("Webrequest: " + strPage, "QuanoRexWebComm");
		    Trace.Flush();
		}

		// Attach POST parameter list to Web Request buffer.
		StringBuilder strBuffer = new StringBuilder();
		
		if (bufferList != null && bufferList.Count > 0)
		{
		    foreach (string parameter in bufferList)
		    {
			if (firstTime) 
			{
			    strBuffer.Append("&");
			}
			else 
			{
			    firstTime = true;
			}
			
			strBuffer.Append(parameter);
		    }
		}
		
		HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(strPage);
		objRequest.Method = "POST";
		objRequest.ContentType = "application/x-www-form-urlencoded";

		byte[] buffer = GetEncoding().GetBytes(strBuffer.ToString());

		// Set content length
		objRequest.ContentLength = buffer.Length;

		// Get request stream and write buffer to to it.
		using (Stream postDataStream = objRequest.GetRequestStream())
		    postDataStream.Write(buffer, 0, buffer.Length);
		
		// Get the response from the server
		using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
		using (Stream stream = objResponse.GetResponseStream())
		using (StreamReader reader = new StreamReader(stream, GetEncoding()))
		{
		    resultDoc.Load(reader);
		}
	    }
	    catch (Exception e)
	    {
		if (AppSettings.GetAppSettings().EnableDebugOutput) 
		{
		    Trace.WriteLine("Ignored exception: " + e.Message, "QuanoRexWebComm");
		    Trace.Flush();
		}
	    }

	    return resultDoc;
        }

	private Encoding GetEncoding()
	{
	    return Encoding.GetEncoding("ISO-8859-1");
	}

        private string GenerateChkParameter(string seedValue)
        {
            string quanorexWebchkValue = "CHK_SECRET_PLACEHOLDER";

            if (seedValue == null)
            {
                seedValue = "";
            }

            string concatSeedValue = seedValue + quanorexWebchkValue;
            
            string val = Convert.ToString(crcUtil.Compute(concatSeedValue));
	    return val;
        }
    }
}
