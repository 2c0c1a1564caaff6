/*
 * Reads and writes the config files as JSON through SimpleJson. The reader replaces data only on
 * success, so a caller's default object survives a failed read.
 */
using System;
using System.IO;

namespace AssetBundleBrowser.AssetBundlePacker
{
    public static class SimpleJsonReader
    {
        /// <summary>
        /// On failure (missing file, bad JSON) data is left as it was and false returned.
        /// </summary>
        public static bool ReadFromFile<T>(ref T data, string file_name)
        {
            try
            {
                if (!File.Exists(file_name))
                {
                    return false;
                }
                T result = SimpleJson.SimpleJson.DeserializeObject<T>(File.ReadAllText(file_name));
                // A document that deserializes to null counts as a failure, so data keeps its old
                // value.
                if (result == null)
                {
                    return false;
                }
                data = result;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public static class SimpleJsonWriter
    {
        public static bool WriteToFile<T>(T data, string file_name)
        {
            // Writing goes through FileHelper, so the folder is created and any write error gives
            // false instead of throwing.
            return FileHelper.WriteTextToFile(file_name, SimpleJson.SimpleJson.SerializeObject(data));
        }
    }
}
