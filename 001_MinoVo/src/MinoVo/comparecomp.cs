/*
 * Lists how this computer's hardware differs from the configuration saved at the previous run,
 * then saves the current configuration in its place. The owner must hand in the hardware-query and
 * settings-file delegates through InitF1 to InitF6 and pass a GeneralCfg to the constructor before
 * the form loads, because Compare calls every one of them without checking. On Load, ThisComputer
 * gathers setting/value pairs and Compare checks each against Computer.xml through the read
 * delegates and writes it back. The resulting lines fill a ListBox built at runtime.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.Data.SqlClient;
using System.ServiceProcess;
using System.Management;
using System.IO.Ports;

#endregion

namespace MinoVo
{
    /// <summary>
    /// Defines the fields and behaviors of a 'comparecomp' form.
    /// </summary>

    public class comparecomp : System.Windows.Forms.Form
    {
        #region Declarations

      private IContainer components;
        #endregion

        #region 'comparecomp' constructors and destructor

        /// <summary>
        /// Initializes a new instance of the 'comparecomp' class.
        /// </summary>
        public comparecomp()
            : base()
        {
            // If InitializeComponent throws, initialized stays false and the finally disposes the
            // half-built form before the exception leaves the constructor.
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The finally makes sure base disposal still runs if disposing the designer container
            // throws.
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
        #endregion
        /// <summary>
        /// Sets the designer defaults and hooks Load; comparecomp_Load later replaces the caption
        /// and the 292x273 size.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(292, 273);
            base.Name = "comparecomp";
            this.Text = "comparecomp";
            base.Load += new System.EventHandler(this.comparecomp_Load);
            base.ResumeLayout(false);
        }

        #region Settings and Module1 functions it compares with
        /// <summary>
        /// Supplies strWriteablePath to Compare, and stays null when only the parameterless
        /// constructor is used.
        /// </summary>
        private GeneralCfg _gCfg;
        private Func<string, string> _getNameByVol;
        private Func<string, string> _getDeviceInfo;
        private Func<int, string> _getMBInfo;
        private Action<string> _init;
        private Action _init2;
        private Action<string, string, string> _writeString;
        private Func<string, string, string, string> _readString;
        private Func<string, string, bool, bool> _readBool;
        private Action<string, string, bool> _writeBool;
        private Func<string, string, int, int> _readInteger;
        private Action<string, string, int> _writeInteger;
        private Func<string, string, float, float> _readFloat;
        private Action<string, string, float> _writeFloat;
        private Func<int, string> _getTestInfo;
        private Func<int, string> _getCpuInfo;
        private Func<int> _getCpuSpeed;
        private Func<string> _getCpuName;
        private Func<int, string> _getVideoInfo;

        /// <summary>
        /// Chaining to this() runs the designer setup before the configuration is stored.
        /// </summary>
        public comparecomp(GeneralCfg gCfg)
            : this()
        {
            _gCfg = gCfg;
        }

        public void InitF1(Func<string, string> getNameByVol) { _getNameByVol = getNameByVol; }

        public void InitF2(Func<string, string> getDeviceInfo) { _getDeviceInfo = getDeviceInfo; }

        public void InitF3(Func<int, string> getMBInfo) { _getMBInfo = getMBInfo; }

        /// <summary>
        /// Compare uses the init, string, bool and integer delegates, and ThisComputer uses
        /// getTestInfo for the memory entry.
        /// </summary>
        public void InitF4(Action<string> init, Action init2, Action<string, string, string> writeString,
            Func<string, string, string, string> readString, Func<string, string, bool, bool> readBool,
            Action<string, string, bool> writeBool, Func<string, string, int, int> readInteger,
            Action<string, string, int> writeInteger, Func<string, string, float, float> readFloat,
            Action<string, string, float> writeFloat, Func<int, string> getTestInfo)
        {
            _init = init;
            _init2 = init2;
            _writeString = writeString;
            _readString = readString;
            _readBool = readBool;
            _writeBool = writeBool;
            _readInteger = readInteger;
            _writeInteger = writeInteger;
            _readFloat = readFloat;
            _writeFloat = writeFloat;
            _getTestInfo = getTestInfo;
        }

        public void InitF5(Func<int, string> getCpuInfo, Func<int> getCpuSpeed, Func<string> getCpuName)
        {
            _getCpuInfo = getCpuInfo;
            _getCpuSpeed = getCpuSpeed;
            _getCpuName = getCpuName;
        }

        public void InitF6(Func<int, string> getVideoInfo) { _getVideoInfo = getVideoInfo; }
        #endregion

        /// <summary>
        /// Lists what changed since the previous start and saves this computer for the next.
        /// </summary>
        private void comparecomp_Load(object sender, EventArgs e)
        {
            // Compare runs here, so every load of the form overwrites the saved configuration.
            Text = "Configuration changes";
            ListBox list = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };
            list.Items.AddRange(Compare().ToArray());
            // Together with AcceptButton, this lets both a click and Enter close a modally shown
            // form with OK.
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(list);
            Controls.Add(ok);
            AcceptButton = ok;
            ClientSize = new System.Drawing.Size(560, 300);
        }

        /// <summary>
        /// This computer as the handed functions give it, by the setting each is saved under.
        /// </summary>
        private List<KeyValuePair<string, string>> ThisComputer()
        {
            List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
            items.Add(new KeyValuePair<string, string>("Processor", _getCpuName()));
            items.Add(new KeyValuePair<string, string>("ProcessorSpeed", _getCpuSpeed() + " MHz"));
            items.Add(new KeyValuePair<string, string>("Memory", _getTestInfo(enTypeTest.enMEM)));
            // Each function is paired by position with the name at the same index, which becomes
            // the key prefix.
            Func<int, string>[] infos = { _getCpuInfo, _getMBInfo, _getVideoInfo };
            string[] names = { "Processor", "Board", "Video" };
            for (int j = 0; j < infos.Length; j++)
            {
                string str;
                // Stops at the first null or empty result or after 32 entries. For example, if
                // _getCpuInfo returns text for 0 and 1 but empty for 2, only ProcessorInfo0 and
                // ProcessorInfo1 are added, and no later index is asked for.
                for (int i = 0; i < 32 && !string.IsNullOrEmpty(str = infos[j](i)); i++)
                    items.Add(new KeyValuePair<string, string>(names[j] + "Info" + i, str));
            }
            // Multi-line device text is joined with ", " so it fits one setting and one list row.
            foreach (string strClass in new string[] { "DiskDrive", "CDROM", "SoundDevice", "NetworkAdapter" })
                items.Add(new KeyValuePair<string, string>(strClass, _getDeviceInfo(strClass).Replace("\n", ", ")));
            // Volumes are numbered in the order ready fixed drives are enumerated. A drive that
            // appears earlier in that order shifts the numbers and reports changes on the
            // following Volume keys.
            int iVol = 0;
            foreach (System.IO.DriveInfo drive in System.IO.DriveInfo.GetDrives())
                if (drive.IsReady && drive.DriveType == System.IO.DriveType.Fixed)
                    items.Add(new KeyValuePair<string, string>("Volume" + iVol++, drive.Name + " " + _getNameByVol(drive.Name)));
            return items;
        }

        /// <summary>
        /// Compares this computer with the one saved at the previous start in Computer.xml of the
        /// writable folder, saves it in its place and returns the changes, one line each.
        /// </summary>
        internal List<string> Compare()
        {
            // Must precede every read and write, since it is handed the path of the file they work
            // on.
            _init(System.IO.Path.Combine(_gCfg.strWriteablePath, "Computer.xml"));
            // False on the first run, which suppresses all change lines below.
            bool bSaved = _readBool("Computer", "Saved", false);
            List<KeyValuePair<string, string>> items = ThisComputer();
            List<string> changes = new List<string>();
            // Read before the loop rewrites the file, so it still holds the previous item count.
            int iCount = _readInteger("Computer", "Count", 0);
            foreach (KeyValuePair<string, string> item in items)
            {
                // The null default tells a key never saved apart from one saved empty. For
                // example, Memory saved as "2048 MB" and now "4096 MB" gives "Memory: 2048 MB ->
                // 4096 MB".
                string strOld = _readString("Computer", item.Key, null);
                if (bSaved && strOld != item.Value)
                    changes.Add(strOld == null ? item.Key + " added: " + item.Value : item.Key + ": " + strOld + " -> " + item.Value);
                // Every item is written whether or not it changed, so the file ends up describing
                // this computer.
                _writeString("Computer", item.Key, item.Value);
            }
            // Removed keys are only counted, never named, and added keys can hide removed ones.
            // For example, a saved Count of 12 and 10 items now gives "2 item(s) ... gone". Keys
            // that are no longer present stay in the file because nothing deletes them.
            if (bSaved && iCount > items.Count)
                changes.Add((iCount - items.Count) + " item(s) of the previous configuration are gone");
            _writeInteger("Computer", "Count", items.Count);
            _writeBool("Computer", "Saved", true);
            // Called only after all writes are done.
            _init2();
            // Ensures the list always shows at least one line.
            if (!bSaved)
                changes.Add("No configuration was saved at a previous start: this one is saved for the next comparison.");
            else if (changes.Count == 0)
                changes.Add("Nothing changed since the previous start.");
            return changes;
        }
    }
}
