/*
 * Turns an ini file into SettingData and writes it back. Load reads the file through
 * Util.LoadIniFile into _dict, and CreateData fills each property from it, using a built-in
 * default when a key is missing or unparsable. GetDefaultValues clears _dict so that only defaults
 * apply. SaveToFile emits a timestamp comment, a [game] header and one "name = value" line per
 * IniEntry property, a layout LoadIniFile reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Config
{
    public class SettingLoader
    {
        /// <summary>
        /// State shared between Load or GetDefaultValues and the Get*Value helpers. It must be set
        /// before CreateData runs, and null makes every lookup return its default.
        /// </summary>
        private Dictionary<string, string> _dict;

        public SettingData Load(string iniFilePath)
        {
            _dict = Util.LoadIniFile(iniFilePath);
            
            return CreateData();
        }

        public SettingData GetDefaultValues()
        {
            _dict = null;
            return CreateData();
        }
        
        /// <summary>
        /// All lookup keys are lowercase, matching the lowercased keys that LoadIniFile produces; a
        /// key written here with capitals would never be found.
        /// </summary>
        private SettingData CreateData()
        {
            SettingData data = new SettingData()
            {
                title = GetStringValue("title", "murasaki"),
                title2 = GetStringValue("title2", "murasaki"),
                patch = GetIntValue("patch", 0),
                patch_url = GetStringValue("patch_url", "http://patch.example/mu/patch/"),
                font_name = GetStringValue("font_name", ""),
                out_log = GetIntValue("out_log", 0),
                debug_print = GetIntValue("debug_print", 0),
                enable_bgm = GetBooleanValue("enable_bgm", true),
                full_screen = GetIntValue("full_screen", 0),
                bgm_volume = GetIntValue("bgm_volume", 255),
                se_volume = GetIntValue("se_volume", 200),
                screen_rate_w = GetStringValue("screen_rate_w", "1.0"),
                screen_rate_h = GetStringValue("screen_rate_h", "1.0"),
                enable_shader = GetIntValue("enable_shader", 1),
                joy_a = GetIntValue("joy_a", 16),
                joy_b = GetIntValue("joy_b", 32),
                joy_c = GetIntValue("joy_c", 64),
                joy_up = GetIntValue("joy_up", 8),
                joy_down = GetIntValue("joy_down", 1),
                joy_left = GetIntValue("joy_left", 2),
                joy_right = GetIntValue("joy_right", 4),
                kb_a = GetIntValue("kb_a", 44),
                kb_b = GetIntValue("kb_b", 45),
                kb_c = GetIntValue("kb_c", 1),
                kb_up = GetIntValue("kb_up", 200),
                kb_down = GetIntValue("kb_down", 208),
                kb_left = GetIntValue("kb_left", 203),
                kb_right = GetIntValue("kb_right", 205),
                joy_num = GetIntValue("joy_num", 1)
            };            
            return data;
        }

        public void SaveToFile(SettingData data, string filePath)
        {
            using (StreamWriter wr = new StreamWriter(filePath))
            {
                // The leading semicolon line holds no '=', so LoadIniFile skips it on reload.
                wr.WriteLine("; {0:yyyy/MM/dd HH:mm:ss}", DateTime.Now);
                wr.WriteLine("[game]");
                // Reflection lists properties in no guaranteed order, so line order in the file
                // can vary; loading looks keys up by name, so the order does not matter.
                PropertyInfo[] props = data.GetType().GetProperties();
                foreach (PropertyInfo p in props)
                {
                    object[] attributes = p.GetCustomAttributes(typeof(IniEntryAttribute), true);
                    if (attributes != null && attributes.Length >= 1)
                    {
                        object value = p.GetValue(data, null);
                        string text;
                        // Booleans are written as 1 or 0 to match GetBooleanValue, which treats
                        // only 1 as true; writing True would read back as false.
                        if(value != null && value.GetType() == typeof(bool)){
                            string b = (bool)value ? "1" : "0";
                            text = string.Format("{0} = {1}", p.Name, b);
                        }else{
                            // A null string formats as empty, giving a line such as "font_name =
                            // ", which reloads as an empty string rather than the default.
                            text = string.Format("{0} = {1}", p.Name, value);
                        }

                        wr.WriteLine(text);
                    }
                }
            }
        }
        
        private int GetIntValue(string key, int defaultValue)
        {
            int result;
            string v;
            if (_dict != null && _dict.TryGetValue(key, out v))
            {
                // A value that is present but non-numeric or out of range, such as "abc" or
                // "99999999999", falls back to the default instead of throwing.
                if(!int.TryParse(v, out result)){
                    result = defaultValue;
                }
            }
            else
            {
                result = defaultValue;
            }
            return result;
        }
        private bool GetBooleanValue(string key, bool defaultValue)
        {
            bool result;
            string v;
            if (_dict != null && _dict.TryGetValue(key, out v))
            {
                // Only the exact text 1 is true, so "true", "yes" or "2" all read as false; a
                // missing key uses the default.
                result = v == "1";
            }
            else
            {
                result = defaultValue;
            }
            return result;
        }
        private string GetStringValue(string key, string defaultValue)
        {         
            string result;
            string v;
            if (_dict != null && _dict.TryGetValue(key, out v))
            {
                // A key present with an empty value returns the empty string, not the default.
                result = v;
            }
            else
            {
                result = defaultValue;
            }
            return result;
        }
    }
}
