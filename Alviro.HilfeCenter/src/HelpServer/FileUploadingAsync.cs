/*
 * Sends one local file to a URL as a multipart/form-data POST and reports the outcome through
 * UploadCompleted. UploadFileAsync runs UploadFileEx on a new thread and joins it, so both events
 * fire on that worker thread before the call returns. UploadFileEx builds the URL with
 * AddParamsToUrl, the part header with BuildPostHeader and the closing boundary line, and sets
 * ContentLength from their sizes plus the file size. WriteRequestDataToStream then streams the
 * file and raises FileUploadingProgressChanged. The reply body decides whether the upload counts
 * as a success.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using Alviro.HilfeCenter.HelpServer.ErrorCodes;
using Alviro.HilfeCenter.HelpServer.Enums;

namespace Alviro.HilfeCenter.HelpServer
{
    /// <summary>
    /// This class uploads fileparameter to
    /// site in url. Maybe in future it will upload other data.
    /// Actually this methods uploads file as MultipartForm.
    /// If upload to php script, it must obtain _FILES['file_num'] array
    /// with file params.
    ///@class
    ///@brief Uploader.
    /// </summary>
    class FileUploadingAsync
    {
        #region constants
        public const string DEFAULT_FILE_VARIABLE_NAME = "file";
        public const string DEFAULT_CONTENT_TYPE = "application/octet-stream";
        private const int DATA_BLOCK_SIZE = 4096;
        private const string SUCCESS_FLAG = "Success";
        private const string NEW_LINE = "\r\n";
        #endregion

        #region handlers

        /// <summary>
        /// Both events start with an empty handler, so raising them with no subscriber does nothing
        /// instead of throwing.
        /// </summary>
        public event Action<ServerErrorCodes, string> UploadCompleted = (sec, s) => { };
        public event Action<string, int> FileUploadingProgressChanged = (s, i) => { };

        #endregion handlers

        #region public

        #region UploadFileAsync

        /// <summary>
        /// Uploads file in thread.
        /// </summary>
        public void UploadFileAsync(string uploadfile, string url, string fileFormName = DEFAULT_FILE_VARIABLE_NAME, string contenttype = DEFAULT_CONTENT_TYPE, NameValueCollection querystring = null, CookieContainer cookies = null)
        {
            // A failed connection is reported as a failed upload instead of ending the program.
            var thread = new Thread(() => { try { UploadFileEx(uploadfile, url, fileFormName, contenttype, querystring, cookies); } catch (Exception ex) { UploadCompleted(ServerErrorCodes.FileUploadFailed, ex.ToString()); } });
            thread.Start();

            // Joining makes the call blocking: it returns only after UploadCompleted has been
            // raised, either by UploadFileEx or by the catch above.
            thread.Join();
        }

        #endregion
        #endregion public


        #region internal

        /// <summary>
        /// Uploading method
        /// </summary>
        void UploadFileEx(string uploadfile, string url, string fileFormName, string contenttype, NameValueCollection querystring, CookieContainer cookies)
        {
            // Null or empty form name and content type fall back to the defaults, since the part
            // header needs both.
            if (string.IsNullOrEmpty(fileFormName))
            {
                fileFormName = DEFAULT_FILE_VARIABLE_NAME;
            }
            if (string.IsNullOrEmpty(contenttype))
            {
                contenttype = DEFAULT_CONTENT_TYPE;
            }

            // Create URI. 
            Uri requestUri = new Uri(AddParamsToUrl(url, querystring));
            // The same boundary string is used in the content type, the part header and the
            // closing line, so all three stay in step.
            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
            // Create request and set parameters 
            var request = (HttpWebRequest)WebRequest.Create(requestUri);
            request.CookieContainer = cookies;
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.Method = "POST";

            // Get request stream 
            byte[] postHeaderBytes = BuildPostHeader(uploadfile, fileFormName, contenttype, boundary);
            byte[] boundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + NEW_LINE);
            FileInfo fileInfo = new FileInfo(uploadfile);
            // ContentLength must equal the bytes written later: header, file, closing line; e.g.
            // 150 + 10,000 + 31 gives 10,181. The file size is read here, before streaming starts.
            long contentLength = postHeaderBytes.Length + fileInfo.Length + boundaryBytes.Length;
            request.ContentLength = contentLength;
            WriteRequestDataToStream(uploadfile, postHeaderBytes, boundaryBytes, request.GetRequestStream());
            //Get the response 
            WebResponse webResponse = request.GetResponse();
            using (StreamReader responseReader = new StreamReader(webResponse.GetResponseStream()))
            {
                string responseData = responseReader.ReadToEnd();
                // Only a body exactly equal to "Success" counts; any other text, including one
                // with extra whitespace, is passed on as the failure message.
                if (responseData == SUCCESS_FLAG)
                {
                    UploadCompleted(ServerErrorCodes.Success, string.Empty);
                }
                else
                {
                    UploadCompleted(ServerErrorCodes.FileUploadFailed, responseData);
                }
            }
        }

        /// <summary>
        /// uploads data
        /// </summary>
        void WriteRequestDataToStream(string uploadfile, byte[] postHeaderBytes, byte[] boundaryBytes, Stream requestStream)
        {
            requestStream.Write(postHeaderBytes, 0, postHeaderBytes.Length);

            using (FileStream fileStream = new FileStream(uploadfile, System.IO.FileMode.Open, FileAccess.Read))
            {
                // The buffer is at most 4096 bytes and smaller for short files; an empty file
                // gives a zero-length buffer, the first Read returns 0 and only the header and
                // boundary are sent.
                byte[] buffer = new byte[Math.Min(DATA_BLOCK_SIZE, fileStream.Length)];
                int bytesRead = 0;
                int totalReadBytes = 0;
                while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                {
                    requestStream.Write(buffer, 0, bytesRead);

                    totalReadBytes += bytesRead;
                    // Progress is cumulative: a 10,000-byte file raises 4096, 8192 and then 10000.
                    FileUploadingProgressChanged(uploadfile, totalReadBytes);
                }
                requestStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                fileStream.Close();
            }

            requestStream.Close();
        }

        /// <summary>
        /// builds post header for multipartform
        /// </summary>
        byte[] BuildPostHeader(string uploadfile, string fileFormName, string contenttype, string boundary)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("--");
            sb.Append(boundary);
            sb.Append(NEW_LINE);
            sb.Append("Content-Disposition: form-data; name=\"");
            sb.Append(fileFormName);
            sb.Append("\"; filename=\"");
            sb.Append(Path.GetFileName(uploadfile));
            sb.Append("\"");
            sb.Append(NEW_LINE);
            sb.Append("Content-Type: ");
            sb.Append(contenttype);
            sb.Append(NEW_LINE);
            sb.Append(NEW_LINE);

            return Encoding.UTF8.GetBytes(sb.ToString());
        }

        /// <summary>
        /// adds relative params to uri
        /// </summary>
        string AddParamsToUrl(string url, NameValueCollection querystring)
        {
            string prefix = "";
            // A null collection leaves the URL unchanged; an empty one still adds a lone '?' when
            // the URL had no query, while a lone '&' is trimmed away.
            if (querystring != null)
            {
                // A '?' right after a 2 to 5 character extension, as in "upload.php?id=1", means
                // the URL already has a query, so new pairs are joined with '&'; otherwise the
                // query starts with '?'.
                if (Regex.IsMatch(url, @"(\.[A-Za-z\d]{2,5}\?)"))
                {
                    prefix = "&";
                }
                else
                {
                    prefix = "?";
                }

                foreach (string key in querystring.Keys)
                {
                    // Each pair is appended as given and followed by '&', which TrimEnd removes
                    // from the last one; "upload.php?id=1" with a=1 and b=2 becomes
                    // "upload.php?id=1&a=1&b=2".
                    prefix += (key + "=" + querystring.Get(key) + "&");
                }
                prefix = prefix.TrimEnd('&');
            }
            return url + prefix;
        }

        #endregion internal
    }
}
