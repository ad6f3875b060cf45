/*
 * Loads text and tooltip entries from a tab-separated config.txt. LoadFromFile picks the file
 * through FindLatestResourceFile, parses it with Util.ParseTsvFile, and copies each known key into
 * its matching ResourceEntry property through TryGet. A key absent from the file still yields a
 * non-null entry whose Text and Tooltip are null, so every property set here is non-null.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace Config
{
    public class Resource
    {
        public ResourceEntry ScreenMode { get; set; }
        public ResourceEntry ScreenModeWindow { get; set; }
        public ResourceEntry ScreenModeFullScreen1 { get; set; }
        public ResourceEntry ScreenModeFullScreen2 { get; set; }
        public ResourceEntry Resolution { get; set; }
        public ResourceEntry BgmVolume { get; set; }
        public ResourceEntry SeVolume { get; set; }
        public ResourceEntry Button1 { get; set; }
        public ResourceEntry Button2 { get; set; }
        public ResourceEntry Button3 { get; set; }
        public ResourceEntry KeyMapping { get; set; }
        public ResourceEntry PadMapping { get; set; }
        public ResourceEntry JoyNum { get; set; }
        public ResourceEntry SaveAndExit { get; set; }
        public ResourceEntry CancelAndExit { get; set; }
        public ResourceEntry CurrentVersion { get; set; }
        public ResourceEntry LatestVersion { get; set; }
        public ResourceEntry Processing { get; set; }
        public ResourceEntry RevertToDefault { get; set; }
        public ResourceEntry Update { get; set; }
        public ResourceEntry UpdateCompleted { get; set; }

        /// <summary>
        /// Throws ConfigException when no candidate file exists; otherwise every property below is
        /// assigned from the parsed map.
        /// </summary>
        public static Resource LoadFromFile(int patchLevel)
        {
            Resource result = new Resource();


            string resourceFilePath = FindLatestResourceFile(patchLevel);

            // Returns null if the file has vanished since the existence check; TryGet treats a
            // null map as empty.
            Dictionary<string, ResourceEntry> map = Util.ParseTsvFile(resourceFilePath);

            result.ScreenMode = TryGet(map, "ScreenMode");
            result.ScreenModeWindow = TryGet(map, "ScreenModeWindow");
            result.ScreenModeFullScreen1 = TryGet(map, "ScreenModeFullScreen1");
            result.ScreenModeFullScreen2 = TryGet(map, "ScreenModeFullScreen2");
            result.Resolution = TryGet(map, "Resolution");
            result.BgmVolume = TryGet(map, "BgmVolume");
            result.SeVolume = TryGet(map, "SeVolume");
            result.Button1 = TryGet(map, "Button1");
            result.Button2 = TryGet(map, "Button2");
            result.Button3 = TryGet(map, "Button3");
            result.KeyMapping = TryGet(map, "KeyMapping");
            result.PadMapping = TryGet(map, "PadMapping");
            result.SaveAndExit = TryGet(map, "SaveAndExit");
            result.CancelAndExit = TryGet(map, "CancelAndExit");
            result.CurrentVersion = TryGet(map, "CurrentVersion");
            result.LatestVersion = TryGet(map, "LatestVersion");
            result.Processing = TryGet(map, "Processing");
            result.RevertToDefault = TryGet(map, "RevertToDefault");
            result.Update = TryGet(map, "Update");
            result.UpdateCompleted = TryGet(map, "UpdateCompleted");
            // JoyNum reads the file key PadNum rather than JoyNum, so the resource file must use
            // that name.
            result.JoyNum = TryGet(map, "PadNum");


            return result;
        }
        /// <summary>
        /// Looks up the key case-sensitively, exactly as written in the file's first column. A null
        /// dictionary or a missing key gives a fresh empty entry rather than null.
        /// </summary>
        private static ResourceEntry TryGet(Dictionary<string, ResourceEntry> dict, string key)
        {
            ResourceEntry entry;
            if (dict != null)
            {
                if (dict.TryGetValue(key, out entry))
                {
                    return entry;
                }
            }
            return new ResourceEntry();
        }


        /// <summary>
        /// Probes three folders under the executable's directory in order (lang, then data, then
        /// the directory itself) and returns the first config.txt it finds.
        /// </summary>
        private static string FindLatestResourceFile(int patchLevel)
        {
            string baseDir = Path.GetDirectoryName(Application.ExecutablePath);

            string rfile = "config.txt";

            string p1 = string.Format("{0}\\lang\\{1}", baseDir, rfile);
            if (File.Exists(p1))
            {
                return p1;
            }

            string p = string.Format("{0}\\data\\{1}", baseDir, rfile);
            if (File.Exists(p))
            {
                return p;
            }
            p = string.Format("{0}\\{1}", baseDir, rfile);
            if (File.Exists(p))
            {
                return p;
            }
            // The message names only the last candidate, the config.txt beside the executable.
            throw new ConfigException("File not found:" + p);
        }
    }
    /// <summary>
    /// Holds the second and third tab-separated columns of a resource line; Tooltip stays null when
    /// a line has only two columns.
    /// </summary>
    public class ResourceEntry
    {
        public string Text { get; set; }
        public string Tooltip { get; set; }
    }
}
