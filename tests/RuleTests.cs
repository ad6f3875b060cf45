/*
 * Checks the parsing and defaulting rules below the form: reading ini files, reading tab-separated
 * language text, falling back to defaults, writing enable_bgm as a number, and the key map lookup.
 */
using System.IO;
using Xunit;

namespace Config.Tests
{
    public class RuleTests
    {
        [Fact]
        public void LoadIniFileSkipsSectionsAndCommentsKeepsLastValueAndValuesWhole()
        {
            string path = Path.GetTempFileName();
            // The input holds a comment line, a section header, one key given twice with different
            // case and spacing, and a value that contains '=' and '?'.
            File.WriteAllText(path, "; 2026/12/13 10:00:00\n[game]\nTitle = first\n title =  Murasaki \npatch_url = http://host/p/?v=1\n");
            var ini = Util.LoadIniFile(path);
            File.Delete(path);

            // Only two entries remain: the comment and the header are skipped, and Title and title
            // count as one lower-case key whose last value wins.
            Assert.Equal(2, ini.Count);
            Assert.Equal("Murasaki", ini["title"]);
            // The value is split off at the first '=' only, so the query string stays whole.
            Assert.Equal("http://host/p/?v=1", ini["patch_url"]);
        }

        [Fact]
        public void ParseTsvStreamTakesOptionalTooltipAndIgnoresShortLines()
        {
            // Two columns give text without a tooltip, three give a tooltip, and a line with no
            // tab is dropped.
            var map = Util.ParseTsvStream(new StringReader("Update\tUpdate\nPadNum\tPad number\tWhich pad\nnotext\n"));

            Assert.Equal(2, map.Count);
            Assert.Null(map["Update"].Tooltip);
            Assert.Equal("Pad number", map["PadNum"].Text);
            Assert.Equal("Which pad", map["PadNum"].Tooltip);
        }

        [Fact]
        public void MissingOrUnparsableKeyTakesDefault()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "[game]\nbgm_volume = loud\nse_volume = 7\n");
            SettingData data = new SettingLoader().Load(path);
            File.Delete(path);

            // "loud" is not a number, so bgm_volume takes its default of 255, while the missing
            // joy_a and enable_bgm take 16 and true.
            Assert.Equal(255, data.bgm_volume);
            Assert.Equal(7, data.se_volume);
            Assert.Equal(16, data.joy_a);
            Assert.True(data.enable_bgm);
        }

        [Fact]
        public void EnableBgmIsWrittenAsOneOrZeroAndReadsBack()
        {
            string path = Path.GetTempFileName();
            var loader = new SettingLoader();
            foreach (bool enabled in new[] { false, true })
            {
                SettingData data = loader.GetDefaultValues();
                data.enable_bgm = enabled;
                loader.SaveToFile(data, path);

                // The saved line has spaces around '=', and the same file is then read back to the
                // same flag.
                Assert.Contains("enable_bgm = " + (enabled ? "1" : "0"), File.ReadAllLines(path));
                Assert.Equal(enabled, loader.Load(path).enable_bgm);
            }
            File.Delete(path);
        }

        [Fact]
        public void KeyMapGivesScanCodeOrNull()
        {
            Assert.Equal(0xcb, KeyMap.Get(37));
            // An unknown code gives null rather than throwing.
            Assert.Null(KeyMap.Get(1000));
        }
    }
}
