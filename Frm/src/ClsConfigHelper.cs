/*
 * Reads and writes appSettings entries of the application configuration through
 * ConfigurationManager. The getters read the loaded settings and fall back to an empty string or
 * to the caller's default when a key is absent. The setters open the executable's configuration
 * file, add missing keys or update existing ones, and save. They report success as a bool and
 * return false on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;

namespace Frm
{
    class ClsConfigHelper
    {

        #region get config value
        /// <summary>
        /// get config by key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetConfig(string key)
        {
            string tempValue = string.Empty;
            // An absent key gives string.Empty rather than null.
            if (ConfigurationManager.AppSettings.AllKeys.Contains(key))
            {
                tempValue = ConfigurationManager.AppSettings[key];
            }
            return tempValue;
        }

        /// <summary>
        /// get all configkeyvalue
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> GetConfig()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
            {
                // AllKeys lists each key once, so Add meets no duplicates here.
                dictionary.Add(key, ConfigurationManager.AppSettings[key]);
            }
            return dictionary;
        }

        /// <summary>
        /// get value by key if empty assin defaultValue value
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetConfig(string key, string defaultValue)
        {
            string resultValue = defaultValue;
            if (ConfigurationManager.AppSettings.AllKeys.Contains(key))
            {
                resultValue = ConfigurationManager.AppSettings[key];
            }
            // Falls back to the default when the looked-up value is null; an empty value is
            // returned unchanged.
            if (resultValue == null)
            {
                resultValue = defaultValue;
            }
            return resultValue;
        }
        #endregion

        #region set value of config
        /// <summary>
        /// save keyvalue into config file,if key exist will update
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool SetConfig(string key, string value)
        {
            try
            {
                // ConfigurationUserLevel.None opens the running executable's own configuration
                // file, not a per-user file.
                Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // A new key is added and an existing key is overwritten, so calling this twice
                // with the same key keeps one entry.
                if (!configFile.AppSettings.Settings.AllKeys.Contains(key))
                {
                    configFile.AppSettings.Settings.Add(key, value);
                }
                else
                {
                    configFile.AppSettings.Settings[key].Value = value;
                }
                configFile.Save();
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// save multiple keyvalues into config file
        /// </summary>
        /// <param name="dict"></param>
        /// <returns></returns>
        public static bool SetConfig(Dictionary<string, string> dict)
        {
            try
            {
                // A null or empty dictionary returns false without opening the file.
                if (dict == null || dict.Count == 0) return false;
                Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                foreach (string key in dict.Keys)
                {
                    if (!configFile.AppSettings.Settings.AllKeys.Contains(key))
                    {
                        configFile.AppSettings.Settings.Add(key, dict[key]);
                    }
                    else
                    {
                        configFile.AppSettings.Settings[key].Value = dict[key];
                    }
                }
                // One Save covers all keys; an exception before this line returns false without
                // saving any of them.
                configFile.Save();
                return true;
            }
            catch { return false; }
        }
        #endregion
    }

}
