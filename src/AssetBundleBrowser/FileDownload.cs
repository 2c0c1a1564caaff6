/*
 * Downloads one file with UnityWebRequest into a memory buffer and writes it to disk from inside
 * the IsDone getter.
 */
using System.IO;
using UnityEngine.Networking;

namespace AssetBundleBrowser
{
    /// <summary>
    /// Downloads url_folder + file_name into local_folder without blocking. Poll IsDone, then
    /// IsFailed: the file is written before IsDone turns true, and only when the download worked.
    /// </summary>
    public class FileDownload
    {
        public string URL { get; private set; }

        private string file_;
        private UnityWebRequest request_;
        private bool saved_;

        public FileDownload(string url_folder, string local_folder, string file_name)
        {
            // Plain concatenation, so url_folder must end with its separator: "folder/" + "a.cfg"
            // gives "folder/a.cfg".
            URL = url_folder + file_name;
            file_ = Path.Combine(local_folder, file_name);
        }

        public void Start()
        {
            // Until Start has run, request_ is null, so IsDone and IsFailed both read false.
            request_ = new UnityWebRequest(URL);
            request_.downloadHandler = new DownloadHandlerBuffer();
            request_.SendWebRequest();
        }

        public bool IsDone
        {
            get
            {
                if (request_ == null || !request_.isDone)
                {
                    return false;
                }
                // saved_ makes the write happen once across repeated polls; a failed request is
                // marked saved without writing anything.
                if (!saved_ && !IsFailed)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file_));
                    File.WriteAllBytes(file_, request_.downloadHandler.data);
                }
                saved_ = true;
                return true;
            }
        }

        public bool IsFailed { get { return request_ != null && request_.isDone && (request_.isNetworkError || request_.isHttpError); } }
    }
}
