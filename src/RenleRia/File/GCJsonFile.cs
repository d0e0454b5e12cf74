using System;
using System.Collections;
using System.IO;
using System.Text;

namespace RenleRia.File
{
    public class GCJsonFile
    {
        protected bool m_dirty;
        protected bool m_encrypted;
        protected string m_file_path = string.Empty;
        protected string m_key = string.Empty;

        protected Hashtable m_settings = new Hashtable();

        #region Constructors

        public GCJsonFile()
        {
        }

        public GCJsonFile(string file_path, bool encrypted = false, string key = null)
        {
            m_settings = new Hashtable();
            m_dirty = false;

            load_file(file_path, encrypted, key);
        }

        #endregion

        //Retrieves all data from a specified file.
        protected bool read_settings()
        {
            try
            {
                FileStream file = System.IO.File.OpenRead(m_file_path);
                byte[] b = new byte[file.Length];
                int ret = file.Read(b, 0, (int)file.Length);

                Utility.GCLogging.log_trace("Read Bytes:" + Encoding.UTF8.GetString(b));

                file.Close();
                // validate the file read correctly.
                if (ret != b.Length)
                    return false;

                string json_str = Encoding.UTF8.GetString(b);

                // if we are encrypting we need to decrypt the json to use the data.
                if (m_encrypted)
                    json_str = Crypto.gc_rc4_decrypt(json_str, m_key);

                Utility.GCLogging.log_trace("Read JSON:" + json_str);

                // the data comes back as a hashtable.
                m_settings = (Hashtable)MiniJSON.jsonDecode(json_str);

                if(m_settings == null)
                {
                    Utility.GCLogging.log_debug("Failed to decode json data into objects.");
                    return false;
                }

                return true;
            }
            catch(Exception ex)
            {
                Utility.GCLogging.log_error("Exception returned:" + ex.ToString());
                return false;
            }
        }

        protected bool write_settings()
        {
            string json_str = MiniJSON.jsonEncode(m_settings);

            Utility.GCLogging.log_trace("JSON:" + json_str);

            if(String.IsNullOrEmpty(json_str))
            {
                Utility.GCLogging.log_debug("failed to encode data to json.");
                return false;
            }

            // if we are encrypting we need to encrypt the json before writing it.
            if (m_encrypted)
                json_str = Crypto.gc_rc4_encrypt(json_str, m_key);

            // we need to open for writing or create a file with this path.
            try
            {
                using FileStream file = System.IO.File.Create(m_file_path);

                if (file == null)
                    return false;

                byte[] b = Encoding.UTF8.GetBytes(json_str);
                Utility.GCLogging.log_trace("bytes:" + Encoding.UTF8.GetString(b));
                file.Write(b, 0, b.Length);
                file.Close();

                m_dirty = false;

                return true;
            }
            catch(Exception ex)
            {
                Utility.GCLogging.log_error("Exception returned:" + ex.ToString());
                return false;
            }
        }

        #region File Management

        //Creates and empties a new file.
        public bool create_file(string file_path)
        {
            return create_file(file_path, false, null);
        }

        public bool create_file(string file_path, bool encrypted, string key)
        {
            // shortcut a special case
            if (System.IO.File.Exists(file_path))
            {
                Utility.GCLogging.log_debug("File exists already during creation. Path:" + file_path);
                return false;
            }

            // If we have any unsaved settings, throw a warning
            // and clear out the current settings.
            if (m_settings == null || m_settings.Count != 0)
            {
                if (m_dirty)
                    Utility.GCLogging.log_warning("Unsaved settings for " + file_path + " were destroyed");

                m_settings = new Hashtable();
                m_dirty = false;
            }

            m_file_path = file_path;
            m_encrypted = encrypted;
            m_key = key;

            try
            {
                FileStream f = System.IO.File.Create(m_file_path);
                f.Close();
            }
            catch(Exception ex)
            {
                Utility.GCLogging.log_error("Failed to create GCJsonFile, Exception thrown:" + ex.ToString());
                return false;
            }

            return write_settings();

        }

        public bool load_file(string file_path)
        {
            return load_file(file_path, false, null);
        }

        //Loads the files information into memory and sets the path of the file.
        //While loading a file, if encrypted is true then we decrypt the file data.
        //Clears out any current settings data and gives a warning if it had changed.
        //Warns if the file does not exist. user sets the path via this function.
        public bool load_file(string file_path, bool encrypted, string key)
        {
            // check if the file is real to load.
            if (!System.IO.File.Exists(file_path))
            {
                Utility.GCLogging.log_debug("File does not exists already during load_file. Path:" + file_path);
                return false;
            }

            if (Directory.Exists(file_path))
            {
                Utility.GCLogging.log_error("Specified settings file '" + file_path + "' is a directory and not a file.");
                return false;
            }

            // If we have any unsaved settings, throw a warning
            // and clear out the current settings.
            if(m_settings == null || m_settings.Count != 0)
            {
                if (m_dirty)
                    Utility.GCLogging.log_warning("Unsaved settings for " + file_path + " were destroyed");

                m_settings = new Hashtable();
                m_dirty = false;
            }

            m_file_path = file_path;
            m_encrypted = encrypted;
            m_key = key;

            return read_settings();
        }

        public bool save_file_as(string file_path)
        {
            return save_file_as(file_path, false, null);
        }

        //Saves the current setting data to specified filename path.
        public bool save_file_as(string file_path, bool encrypted, string key)
        {

            // check that the target path is free.
            if (System.IO.File.Exists(file_path))
            {
                Utility.GCLogging.log_debug("File exists already during save_file_as. Path:" + file_path);
                return false;
            }

            if (Directory.Exists(file_path))
            {
                Utility.GCLogging.log_error("Specified settings file '" + file_path + "' is a directory and not a file.");
                return false;
            }

            m_file_path = file_path;
            m_encrypted = encrypted;
            m_key = key;

            // force us to save.
            m_dirty = true;

            if (m_key == null)
                m_encrypted = false;

            return save_file();

        }

        //Saves the file. If the file is not dirty, return true immediately.
        public bool save_file()
        {
            // shortcut! if nothing has changed, let the caller know that the operation to save
            // has succeeded (because the goal was to have a saved file when we're done)
            if (!m_dirty)
                return true;

            return write_settings();

        }
        #endregion

        #region Setting Management

        //Sets a setting in memory with the specified key and 
        //data to save to the json file.
        public void set_setting(string key, object the_value)
        {
            // if our settings object has not been created, create it.
            if (m_settings == null)
                m_settings = new Hashtable();

            m_dirty = true;

            if (m_settings.ContainsKey(key))
                m_settings[key] = the_value;
            else
                m_settings.Add(key, the_value);

        }

        //Retrieves a setting from the memory store with a given
        //key, and default value if one does not exist.
        //Everything in the json file is stored as a strings, floats, ints, or hashtables.
        public object get_setting(string key, object default_value)
        {


            // If settings are null, not loaded, or non existant
            // Return the default value for the parameter
            if (m_settings == null)
                return default_value;

            if (m_settings.ContainsKey(key))
                return m_settings[key];
            else
                return default_value;
        }

        //Removes the setting given the specified key.
        public void clear_setting(string key)
        {
            // If settings are null, not loaded, or non existant
            // return as nothing to do.
            if (m_settings == null)
                return;

            m_dirty = true;

            if (m_settings.ContainsKey(key))
                m_settings.Remove(key);
        }

        //Returns the set of setting names with which you 
        //can retrieve the stored setting
        public ICollection get_keys()
        {

            // If settings are null, not loaded, or non existant
            // return as nothing to do.
            if (m_settings == null)
                return null;

            return m_settings.Keys;
        }

        #endregion

    }
}
