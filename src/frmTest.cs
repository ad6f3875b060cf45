/*
 * Runs a configuration window that reads mu.ini from the executable's folder into a SettingData,
 * loads display text for the installed patch, fills the combo boxes from display-name-to-code
 * dictionaries and selects the stored values. Saving reads the controls back into that same
 * SettingData object and writes it to the ini. At startup a BackgroundWorker fetches the latest
 * patch number from the server; if it is newer, the update button downloads and unzips that patch,
 * then records the new number and saves the ini. WorkAsync runs both background jobs and hands any
 * exception to a completion callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using System.Net;


namespace Config
{
    public partial class frmTest : Form
    {
        /// <summary>
        /// The one settings object for the form's lifetime; GetValues writes into it and returns
        /// it, and the revert button replaces it.
        /// </summary>
        private SettingData _settingData;
        /// <summary>
        /// Each dictionary below maps the text shown in a combo box (Key) to the code string stored
        /// in settings (Value), matching the DisplayMember/ValueMember set in the designer.
        /// </summary>
        private Dictionary<string, string> _screenMode;
        private Dictionary<string, string> _resolutionMapping;
        private Dictionary<string, string> _padMapping;
        private Dictionary<string, string> _keyMapping;
        /// <summary>
        /// Display text for labels and buttons, loaded for the patch number recorded in the ini.
        /// </summary>
        private Resource _resource;
        private string IniFilePath;

        public frmTest()
        {
            // オートビルドのexeだとうまくパスが取れなかった
            string path = Path.GetDirectoryName(Application.ExecutablePath); 

            // The ini must exist before anything else is built; without it the constructor throws
            // and the form is never shown.
            IniFilePath = string.Format("{0}\\mu.ini", path);
            if ( ! File.Exists(IniFilePath))
            {
                throw new ConfigException("File not found:" + IniFilePath);
            }

            // Controls only exist after InitializeComponent, so SetResource and the DataSource
            // bindings must come after it.
            InitializeComponent();
            var loader = new SettingLoader();
            _settingData = loader.Load(IniFilePath);
            _resource = Resource.LoadFromFile( _settingData.patch );





            SetResource(_resource);
            // Dictionaries must be built before the DataSource lines below convert them.
            InitializeDictionaries(_resource);

            cbScreenMode.DataSource = ConvertDictionaryToKeyValueList(_screenMode);

            cbResolution.DataSource = ConvertDictionaryToKeyValueList(_resolutionMapping);
            // Each combo gets its own list from a separate call; if several combo boxes on one
            // form were bound to the same list instance they would share one currency position and
            // change selection together.
            cbKeyShot.DataSource = ConvertDictionaryToKeyValueList(_keyMapping);
            cbKeyCancel.DataSource = ConvertDictionaryToKeyValueList(_keyMapping);
            cbKeyPause.DataSource = ConvertDictionaryToKeyValueList(_keyMapping);
            cbPadShot.DataSource = ConvertDictionaryToKeyValueList(_padMapping);
            cbPadCancel.DataSource = ConvertDictionaryToKeyValueList(_padMapping);
            cbPadPause.DataSource = ConvertDictionaryToKeyValueList(_padMapping);
            // Joystick numbers 1 to 9, where shown text and stored value are the same, e.g. "3"
            // stores 3.
            var padNumList = new List<KeyValuePair<string, string>>();
            for (int i = 1; i <= 9; i++ )
            {
                padNumList.Add( new KeyValuePair<string, string>(i.ToString(), i.ToString()) );
            }
            cbPadNum.DataSource = padNumList;

        


            lblCurrentVersion.Text = string.Format("{0}{1}", _resource.CurrentVersion.Text, _settingData.patch);
            // Until the server check finishes, the latest-version label shows the resource's
            // Processing text.
            lblLatestVersion.Text = string.Format("{0}{1}", _resource.LatestVersion.Text, _resource.Processing.Text);

            // Setting cbScreenMode here can raise SelectedIndexChanged, which enables or disables
            // the resolution box to match.
            SetInitialValues(_settingData);

            // The server lookup runs off the UI thread; its result arrives in
            // checkServerInfoCompleted.
            WorkAsync(checkServerInfo, checkServerInfoCompleted);
        }

        private void SaveIniFile()
        {
            var loader = new SettingLoader();
            // GetValues writes the controls into _settingData, so fields with no control, such as
            // patch and patch_url, are saved unchanged.
            var data = GetValues();
            loader.SaveToFile(data, this.IniFilePath);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The progress bar is reset and shown, and the button is disabled so the download
            // cannot be started twice; it is enabled again only if the update fails.
            progressBar1.Value = 0;
            progressBar1.Visible = true;
            btnUpdate.Enabled = false;

            // コールバック関数を指定して、スレッド化する
            WorkAsync(this.GetAndExtractPatch, this.GetAndExtractPatchCompleted);

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveIniFile();
            this.Close();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            KeyMap.Get( e.KeyValue );
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRevertoDefault_Click(object sender, EventArgs e)
        {
            var loader = new SettingLoader();
            // Replaces the held settings object, so a later save writes the default object's
            // values for every field, including those with no control.
            _settingData = loader.GetDefaultValues();

            SetInitialValues(_settingData);
            // Called explicitly so the resolution box matches the default screen mode even when no
            // selection event fires.
            RefreshEnableAndDisable();
        }

        private void checkServerInfo(BackgroundWorker mainWork)
        {
            // patch_url is used directly as a prefix, so it must end with a separator, e.g.
            // "base/" gives "base/info.txt".
            var infoUrl = string.Format("{0}info.txt", _settingData.patch_url);
            string body;
            using (var client = new WebClient())
            {
                body = client.DownloadString(infoUrl);
            }

            Dictionary<string, string> dict;
            using (StringReader reader = new StringReader(body))
            {
                // The downloaded body is parsed into key/value pairs; only the "latest" entry is
                // read.
                dict = Util.ParseTsvStream2(reader);
            }

            string latestStr;
            dict.TryGetValue("latest", out latestStr);

            int latest;
            // If "latest" is missing or not a number, TryParse leaves 0, so after a successful
            // download _latestVersion is 0 rather than null.
            int.TryParse(latestStr, out latest);

            _latestVersion = latest;
        }
        /// <summary>
        /// Null until checkServerInfo succeeds; the patch download and extraction use it to build
        /// the zip name and version folder.
        /// </summary>
        private int? _latestVersion = null;

        private void checkServerInfoCompleted(Exception ex)
        {
            if (ex == null)
            {
                lblLatestVersion.Text = string.Format("{0}{1}", _resource.LatestVersion.Text, _latestVersion);

                // The button appears only when the server number is higher, e.g. patch 3 and
                // latest 5 shows it, while latest 0 never does; a null value compares as false.
                if (_settingData.patch < _latestVersion && _latestVersion.HasValue)
                {
                    btnUpdate.Visible = true;
                }
            }
            else
            {
                // On any failure the label shows "????", and a balloon tooltip on it carries the
                // exception message.
                lblLatestVersion.Text = string.Format("{0}????", _resource.LatestVersion.Text);
                var tooltip = new ToolTip();
                tooltip.IsBalloon = true;
                tooltip.SetToolTip(lblLatestVersion, ex.Message);
            }
        }
       

        /// <summary>
        /// Copies the pairs into a new list each call, in the dictionary's enumeration order,
        /// giving each combo box its own data source.
        /// </summary>
        private IList < KeyValuePair < string, string >> ConvertDictionaryToKeyValueList(Dictionary<string, string> dict)
        {
            List < KeyValuePair < string, string >> list = new List < KeyValuePair < string, string >>();
            foreach (var pair in dict)
            {
                list.Add(pair);
            }
            return list;
        }

        /// <summary>
        /// コンボボックス用、コードと文字列対応のデータ
        /// </summary>
        private void InitializeDictionaries(Resource resource)
        {
            _screenMode = new Dictionary<string, string>();

            // Falls back to a fixed English name when the resource entry or its text is missing.
            string screenModeWindow = resource.ScreenModeWindow != null && resource.ScreenModeWindow.Text != null ? 
                resource.ScreenModeWindow.Text : 
                "Window";
            string screenModeFullScreen1 = resource.ScreenModeFullScreen1 != null && resource.ScreenModeFullScreen1.Text != null ?
                resource.ScreenModeFullScreen1.Text :
                "FullScreen1";
            string screenModeFullScreen2 = resource.ScreenModeFullScreen2 != null && resource.ScreenModeFullScreen2.Text != null ?
    resource.ScreenModeFullScreen2.Text :
    "FullScreen2";

            if (screenModeWindow == null) throw new ApplicationException("screenModeWindow is null");
            if (screenModeFullScreen1 == null) throw new ApplicationException("screenModeFullScreen1 is null");
            if (screenModeFullScreen2 == null) throw new ApplicationException("screenModeFullScreen2 is null");

            // Display text is the key, so if two resource texts are equal the later assignment
            // overwrites the earlier one, e.g. both full-screen names alike leaves one entry with
            // code "2" and only two choices.
            _screenMode[screenModeWindow] = "0";
            _screenMode[screenModeFullScreen1]    = "1";
            _screenMode[screenModeFullScreen2]    = "2";







            // コード対応表　設定値は-inに従って、配列に格納しなければいけない
            _keyMapping = new Dictionary<string, string>()
	        {
		        {"A",         "30" },
                {"B",         "48" },
                {"C",         "46" },
                {"D",         "32" },
                {"E",         "18" },
                {"F",         "33" },
                {"G",         "34" },
                {"H",         "35" },
                {"I",         "23" },
                {"J",         "36" },
                {"K",         "37" },
                {"L",         "38" },
                {"M",         "50" },
                {"N",         "49" },
                {"O",         "24" },
                {"P",         "25" },
                {"Q",         "16" },
                {"R",         "19" },
                {"S",         "31" },
                {"T",         "20" },
                {"U",         "22" },
                {"V",         "47" },
                {"W",         "17" },
                {"X",         "45" },
                {"Y",         "21" },
                {"Z",         "44" },
                {"0",         "11" },
                {"1",         "2" },
                {"2",         "3" },
                {"3",         "4" },
                {"4",         "5" },
                {"5",         "6" },
                {"6",         "7" },
                {"7",         "8" },
                {"8",         "9" },
                {"9",         "10" },
                {"BACK",      "14" },
                {"TAB",       "15" },
                {"RETURN",    "28" },
                {"SHIFTKEY",  "42" },
                {"CONTROLKEY","29" },
                {"PAUSE",     "197" },
                {"CAPITAL",   "58" },
                {"ESCAPE",    "1" },
                {"SPACE",     "57" },
                {"PRIOR",     "201" },
                {"NEXT",      "209" },
                {"END",       "207" },
                {"HOME",      "199" },
                {"LEFT",      "203" },
                {"UP",        "200" },
                {"RIGHT",     "205" },
                {"DOWN",      "208" },
                {"INSERT",    "210" },
                {"DELETE",    "211" },
            };


            // 解像度
            _resolutionMapping = new Dictionary<string, string>()
	        {
		        {"1280 x 960",  "2.0"},
                {"800 x 600",   "1.25"},
                {"640 x 480",  "1.0"},
                {"320 x 240",   "0.5"},
                {"160 x 120",  "0.25"},
            };



            // コード対応表　設定値は-inに従って、配列に格納しなければいけない
            _padMapping = new Dictionary<string, string>()
	        {
                {"1",         "16" },
                {"2",         "32" },
                {"3",         "64" },
                {"4",         "128" },
                {"5",         "256" },
                {"6",         "512" },
                {"7",         "1024" },
                {"8",         "2048" },
                {"9",         "4096" },
                {"10",         "8192" },
                {"11",         "16384" },
                {"12",         "32768" },
            };


        }

        private void SetResource(Resource res)
        {
            SetControlResource(this.lblScreenMode,   res.ScreenMode);
            SetControlResource(this.lblResolution,   res.Resolution);
            SetControlResource(this.lblBgmVolume,    res.BgmVolume);
            SetControlResource(this.lblSeVolume,     res.SeVolume);
            // The same Button1 to Button3 entries label both the keyboard and the pad rows.
            SetControlResource(this.lblKeyShot,      res.Button1);
            SetControlResource(this.lblKeyCancel,    res.Button2);
            SetControlResource(this.lblKeyPause,     res.Button3);
 
            SetControlResource(this.lblPadShot,      res.Button1);
            SetControlResource(this.lblPadCancel,    res.Button2);
            SetControlResource(this.lblPadPause,     res.Button3);
            SetControlResource(this.lblPadNum,       res.JoyNum);



            SetControlResource(this.gbKey,           res.KeyMapping);
            SetControlResource(this.gbPad,           res.PadMapping);
            SetControlResource(this.btnSaveAndExit,  res.SaveAndExit);
            SetControlResource(this.btnCancelAndExit,res.CancelAndExit);
            SetControlResource(this.btnRevertoDefault, res.RevertToDefault);
            SetControlResource(this.btnUpdate,       res.Update);


        }

        /// <summary>
        /// A null entry or null text leaves the designer's bracketed placeholder, such as
        /// "[KeyShot]", on the control.
        /// </summary>
        private void SetControlResource(Control control, ResourceEntry entry)
        {
            if (entry != null)
            {
                if (entry.Text != null)
                {
                    control.Text = entry.Text;
                }
                if (entry.Tooltip != null)
                {
                    // All delays are zero, and the title repeats the entry text, so it is empty
                    // when only a tooltip is given.
                    var toolTip = new ToolTip() 
                    {
                        AutomaticDelay = 0,
                        AutoPopDelay = 0,
                        InitialDelay = 0,
                        ReshowDelay = 0,
                        IsBalloon = true,
                        ToolTipTitle = entry.Text,
                        ToolTipIcon = ToolTipIcon.Info
                    };
                    toolTip.SetToolTip(control, entry.Tooltip);
                }
            }
        }

        private void SetInitialValues(SettingData data)
        {

            nudBgmVolum.Value = data.bgm_volume;
            nudSeVolum.Value = data.se_volume;
            cbScreenMode.SelectedValue = data.full_screen.ToString();
            // Matched against the resolution strings exactly, so "1.0" selects 640 x 480 but a
            // value written differently matches no item.
            cbResolution.SelectedValue = data.screen_rate_w;
            cbKeyShot.SelectedValue = data.kb_a.ToString();
            cbKeyCancel.SelectedValue = data.kb_b.ToString();
            cbKeyPause.SelectedValue = data.kb_c.ToString();
            cbPadShot.SelectedValue = data.joy_a.ToString();
            cbPadCancel.SelectedValue = data.joy_b.ToString();
            cbPadPause.SelectedValue = data.joy_c.ToString();
            cbResolution.SelectedValue = data.screen_rate_w;

            cbPadNum.SelectedValue = data.joy_num.ToString();
            
        }

        private SettingData GetValues()
        {
            // If the selected resolution value does not parse as a float, both screen rates keep
            // their previous values.
            string screenRate = "1.0";
            KeyValuePair<string, string> selectedResolution = (KeyValuePair<string, string>)cbResolution.SelectedItem;
            float screenrate;
            if (float.TryParse(selectedResolution.Value, out screenrate))
            {
                screenRate = selectedResolution.Value;
                _settingData.screen_rate_w = screenRate;
                _settingData.screen_rate_h = screenRate;
            }
      
            // The screen mode codes are "0", "1" and "2", so this parse gives 0 to 2.
            _settingData.full_screen    = int.Parse((string)cbScreenMode.SelectedValue);
            _settingData.bgm_volume     = (int)nudBgmVolum.Value;
            _settingData.se_volume      = (int)nudSeVolum.Value;
            _settingData.kb_a           = GetValueFromUiControl(cbKeyShot.SelectedItem,   _settingData.kb_a);
            _settingData.kb_b           = GetValueFromUiControl(cbKeyCancel.SelectedItem, _settingData.kb_b);
            _settingData.kb_c           = GetValueFromUiControl(cbKeyPause.SelectedItem,  _settingData.kb_c);
            _settingData.joy_a          = GetValueFromUiControl(cbPadShot.SelectedItem,   _settingData.joy_a);
            _settingData.joy_b          = GetValueFromUiControl(cbPadCancel.SelectedItem, _settingData.joy_b);
            _settingData.joy_c          = GetValueFromUiControl(cbPadPause.SelectedItem,  _settingData.joy_c);
            _settingData.joy_num        = GetValueFromUiControl(cbPadNum.SelectedItem,    _settingData.joy_num);
            
                          
         
            // Returns the same object held in _settingData, not a copy.
            return _settingData;
        
        }

        /// <summary>
        /// Reads the integer code of the selected pair, e.g. "16" gives 16; text that does not
        /// parse falls back to defaultValue, the current setting.
        /// </summary>
        private int GetValueFromUiControl( object selectedItem, int defaultValue)
        {
            var keyValuePair = (KeyValuePair<string, string>)selectedItem;
            int tmp;
            if (int.TryParse(keyValuePair.Value, out tmp))
            {
                return tmp;
            }
            return defaultValue;
        }

        private void GetAndExtractPatch(BackgroundWorker worker)
        {

            // Resolved against the process's current working directory; the zip is downloaded
            // there and then extracted.
            var tmpPatchFile = string.Format( @"{0}\data\patch.zip", Directory.GetCurrentDirectory() );

            //設定に記載されているURLからパッチをダウンロードする
            DownloadPatch(worker, tmpPatchFile); 
          
            //パッチを展開する
            ExtractPatch(worker, tmpPatchFile);

        }

        private void DownloadPatch(BackgroundWorker worker, string zipFileLocalPath)
        {
            var patchUrl = _settingData.patch_url;
            // Unlike the info lookup, a slash is inserted here, e.g. patch_url "base" and latest 5
            // gives "base/5.zip".
            var zipFileUrl = string.Format("{0}/{1}.zip", patchUrl, _latestVersion);
 
            using (var client = new WebClient())
            {
                client.DownloadFile(zipFileUrl, zipFileLocalPath);
            }

        }

        private void ExtractPatch(BackgroundWorker worker, string zipFileLocalPath)
        {
            // A file that is not a zip stops the update with an exception, reported through
            // GetAndExtractPatchCompleted.
            if (!UnzipUtil.IsZipFile(zipFileLocalPath))
            {
                throw new ApplicationException("errro!");
            }

            string destination_dir = string.Format(@"{0}\patch", Directory.GetCurrentDirectory());
            // Any earlier copy of this version's folder is removed recursively before unzipping
            // into the patch folder.
            string dirToBeDeleted = string.Format(@"{0}\patch\{1}", Directory.GetCurrentDirectory(), _latestVersion);

            if (System.IO.Directory.Exists(dirToBeDeleted))
            {
                System.IO.Directory.Delete(dirToBeDeleted, true);
            }
            UnzipUtil.Unzip(zipFileLocalPath, destination_dir);
        }

        private void GetAndExtractPatchCompleted(Exception ex)
        {
            // On failure the progress bar stays visible, showing 100 from the worker's error
            // report.
            if (ex == null)
            {
                progressBar1.Visible = false;

                //現在のパッチバージョンを更新する
                _settingData.patch = _latestVersion.Value;
                // The new number is shown before saving, and SaveIniFile also writes the current
                // values of every control.
                lblCurrentVersion.Text = string.Format("{0}{1}", _resource.CurrentVersion.Text, _settingData.patch);

                //ini更新
                SaveIniFile();

                // The button stays disabled after success, so the update cannot run again in this
                // session.
                btnUpdate.Text = _resource.UpdateCompleted.Text;
                btnUpdate.Enabled = false;
            }
            else
            {
                // Re-enabled so the user can retry the update.
                btnUpdate.Enabled = true;
                MessageBox.Show(ex.Message);
            } 
        }

        private void WorkAsync(Action<BackgroundWorker> mainWork, Action<Exception> completed)
        {
            /* フォーム作成のデフォルトのスレッドでサイト取りにいくと固まるので BackgroundWorker に書いた、
    * https://msdn.microsoft.com/ja-jp/library/system.componentmodel.backgroundworker.aspx    */
            var bgworker = new BackgroundWorker();
            // Shared by the DoWork and ProgressChanged handlers and passed to completed; it stays
            // null when mainWork returns normally.
            Exception mainworkException = null;
            // Needed for the ReportProgress calls; without it ReportProgress throws
            // InvalidOperationException.
            bgworker.WorkerReportsProgress = true;
            bgworker.DoWork += (senderS, evS) =>
            {
                try
                {
                    mainWork(bgworker);
                }
                catch (Exception ex)
                {
                    // Storing the exception here already ensures completed receives it, whatever
                    // the ProgressChanged check decides.
                    mainworkException = ex;
                    // ブロックしている単一プロセスをUIから再び開始する場合は、
                    // 代わりに非同期プログラミングを使うことを勧める  （MSDN）
                    // なので、エラーがあったときは強制的に終了する
                    bgworker.ReportProgress(100, ex);
                }
            };
            // ProgressChanged and RunWorkerCompleted run on the thread that started the worker, so
            // these handlers and the completed callback may update controls.
            bgworker.ProgressChanged += (o, evC) =>
            {
                progressBar1.Value = evC.ProgressPercentage;

                // エラーあったら、 終了
                if (evC.UserState != null
                    && evC.UserState.GetType().IsSubclassOf(typeof(Exception)))
                {
                    mainworkException = evC.UserState as Exception;
                }
            };
            bgworker.RunWorkerCompleted += (s, ev) =>
            {
                // Called once the work finishes, with null on success or the exception mainWork
                // threw.
                completed(mainworkException);
            };

            // 非同期を開始
            bgworker.RunWorkerAsync();
        }

        private void cbScreenMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshEnableAndDisable();
        }

        private void RefreshEnableAndDisable()
        {
            var selectedScreenMode = (KeyValuePair<string, string>)cbScreenMode.SelectedItem;
            // Resolution can only be changed in window mode, code "0"; both full-screen modes
            // disable it.
            if (selectedScreenMode.Value == "0")
            {
                cbResolution.Enabled = true;
            }
            else
            {
                cbResolution.Enabled = false;
            }
        }
    }


}
