/*
 * Plain property bag for ini settings, filled by SettingLoader and written back under a [game]
 * section. Every property is marked IniEntry, so each one is saved under its own name.
 */
namespace Config
{
    public class SettingData
    {
        [IniEntry]
        public string title { get; set; }
        [IniEntry]
        public string title2 { get; set; }
        [IniEntry]
        public int patch { get; set; }
        [IniEntry]
        public int out_log { get; set; }
        [IniEntry]
        public int debug_print { get; set; }
        /// <summary>
        /// Stored in the file as 1 or 0; on load, only the exact text 1 counts as true.
        /// </summary>
        [IniEntry]
        public bool enable_bgm { get; set; }
        [IniEntry]
        public int full_screen { get; set; }
        [IniEntry]
        public int bgm_volume { get; set; }
        [IniEntry]
        public int se_volume { get; set; }
        /// <summary>
        /// Kept as text rather than parsed as numbers, so whatever the file holds is written back
        /// unchanged.
        /// </summary>
        [IniEntry]
        public string screen_rate_w { get; set; }
        [IniEntry]
        public string screen_rate_h { get; set; }
        [IniEntry]
        public int enable_shader { get; set; }
        /// <summary>
        /// Whole-number codes; SettingLoader replaces a value that fails to parse as an int with
        /// its default.
        /// </summary>
        [IniEntry]
        public int joy_a { get; set; }
        [IniEntry]
        public int joy_b { get; set; }
        [IniEntry]
        public int joy_c { get; set; }
        [IniEntry]
        public int joy_up { get; set; }
        [IniEntry]
        public int joy_down { get; set; }
        [IniEntry]
        public int joy_left { get; set; }
        [IniEntry]
        public int joy_right { get; set; }
        [IniEntry]
        public int kb_a { get; set; }
        [IniEntry]
        public int kb_b { get; set; }
        [IniEntry]
        public int kb_c { get; set; }
        [IniEntry]
        public int kb_up { get; set; }
        [IniEntry]
        public int kb_down { get; set; }
        [IniEntry]
        public int kb_left { get; set; }
        [IniEntry]
        public int kb_right { get; set; }
        [IniEntry]
        public string patch_url { get; set; }
        [IniEntry]
        public string font_name { get; set; }
        [IniEntry]
        public int joy_num { get; set; }
    }
}
