/*
 * Lays out the remaining settings tab pages, the top panel, the context menu, timers and workers,
 * with layout taken from resources and click handlers wired up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MinoVo
{
    public partial class Form1 : Form
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));

            this.listView10.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader35,
            this.columnHeader36});
            this.listView10.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources(this.listView10, "listView10");
            this.listView10.Name = "listView10";
            this.listView10.UseCompatibleStateImageBehavior = false;
            this.listView10.View = System.Windows.Forms.View.Details;
            resources.ApplyResources(this.columnHeader35, "columnHeader35");
            resources.ApplyResources(this.columnHeader36, "columnHeader36");

            resources.ApplyResources(this.panel64, "panel64");
            this.panel64.Controls.Add(this.label48);
            this.panel64.Name = "panel64";

            resources.ApplyResources(this.label48, "label48");
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.ForeColor = System.Drawing.Color.White;
            this.label48.Name = "label48";

            this.tabPageMain32.Controls.Add(this.panel80);
            this.tabPageMain32.Controls.Add(this.panel82);
            resources.ApplyResources(this.tabPageMain32, "tabPageMain32");
            this.tabPageMain32.Name = "tabPageMain32";
            this.tabPageMain32.UseVisualStyleBackColor = true;

            this.panel80.BackColor = System.Drawing.Color.White;
            this.panel80.Controls.Add(this.chModem1);
            this.panel80.Controls.Add(this.btnSelNoneModem);
            this.panel80.Controls.Add(this.btnSelAllModem);
            this.panel80.Controls.Add(this.btnCancelModem);
            this.panel80.Controls.Add(this.btnApplyModem);
            resources.ApplyResources(this.panel80, "panel80");
            this.panel80.Name = "panel80";

            resources.ApplyResources(this.chModem1, "chModem1");
            this.chModem1.Name = "chModem1";
            this.chModem1.UseVisualStyleBackColor = true;
            this.chModem1.CheckedChanged += new System.EventHandler(this.chModem1_CheckStateChanged);

            this.btnSelNoneModem.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSelNoneModem, "btnSelNoneModem");
            this.btnSelNoneModem.Name = "btnSelNoneModem";
            this.btnSelNoneModem.UseVisualStyleBackColor = false;
            this.btnSelNoneModem.Click += new System.EventHandler(this.btnSellNoneModem_Click);

            this.btnSelAllModem.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSelAllModem, "btnSelAllModem");
            this.btnSelAllModem.Name = "btnSelAllModem";
            this.btnSelAllModem.UseVisualStyleBackColor = false;
            this.btnSelAllModem.Click += new System.EventHandler(this.btnSelAllModem_Click);

            this.btnCancelModem.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnCancelModem, "btnCancelModem");
            this.btnCancelModem.Name = "btnCancelModem";
            this.btnCancelModem.UseVisualStyleBackColor = false;
            this.btnCancelModem.Click += new System.EventHandler(this.btnCancelModem_Click);

            this.btnApplyModem.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnApplyModem, "btnApplyModem");
            this.btnApplyModem.Name = "btnApplyModem";
            this.btnApplyModem.UseVisualStyleBackColor = false;
            this.btnApplyModem.Click += new System.EventHandler(this.btnApplyModem_Click);

            resources.ApplyResources(this.panel82, "panel82");
            this.panel82.Controls.Add(this.label63);
            this.panel82.Controls.Add(this.label64);
            this.panel82.Name = "panel82";

            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";

            resources.ApplyResources(this.label64, "label64");
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.ForeColor = System.Drawing.Color.White;
            this.label64.Name = "label64";

            this.tabPageMain33.Controls.Add(this.panel79);
            this.tabPageMain33.Controls.Add(this.panel78);
            resources.ApplyResources(this.tabPageMain33, "tabPageMain33");
            this.tabPageMain33.Name = "tabPageMain33";
            this.tabPageMain33.UseVisualStyleBackColor = true;

            this.panel79.BackColor = System.Drawing.Color.White;
            this.panel79.Controls.Add(this.ch1Web);
            this.panel79.Controls.Add(this.btnSelNoneWebCam);
            this.panel79.Controls.Add(this.btnSelAllWebCam);
            this.panel79.Controls.Add(this.btnCancelWebCam);
            this.panel79.Controls.Add(this.btnApplyWebCam);
            resources.ApplyResources(this.panel79, "panel79");
            this.panel79.Name = "panel79";

            resources.ApplyResources(this.ch1Web, "ch1Web");
            this.ch1Web.Name = "ch1Web";
            this.ch1Web.UseVisualStyleBackColor = true;
            this.ch1Web.CheckedChanged += new System.EventHandler(this.ch1Web_CheckStateChanged);

            this.btnSelNoneWebCam.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSelNoneWebCam, "btnSelNoneWebCam");
            this.btnSelNoneWebCam.Name = "btnSelNoneWebCam";
            this.btnSelNoneWebCam.UseVisualStyleBackColor = false;
            this.btnSelNoneWebCam.Click += new System.EventHandler(this.btnSelNoneWebCam_Click);

            this.btnSelAllWebCam.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSelAllWebCam, "btnSelAllWebCam");
            this.btnSelAllWebCam.Name = "btnSelAllWebCam";
            this.btnSelAllWebCam.UseVisualStyleBackColor = false;
            this.btnSelAllWebCam.Click += new System.EventHandler(this.btnSelAllWebCam_Click);

            this.btnCancelWebCam.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnCancelWebCam, "btnCancelWebCam");
            this.btnCancelWebCam.Name = "btnCancelWebCam";
            this.btnCancelWebCam.UseVisualStyleBackColor = false;
            this.btnCancelWebCam.Click += new System.EventHandler(this.btnCancelWebCam_Click);

            this.btnApplyWebCam.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnApplyWebCam, "btnApplyWebCam");
            this.btnApplyWebCam.Name = "btnApplyWebCam";
            this.btnApplyWebCam.UseVisualStyleBackColor = false;
            this.btnApplyWebCam.Click += new System.EventHandler(this.btnApplyWebCam_Click);

            resources.ApplyResources(this.panel78, "panel78");
            this.panel78.Controls.Add(this.label65);
            this.panel78.Controls.Add(this.label66);
            this.panel78.Name = "panel78";

            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";

            resources.ApplyResources(this.label66, "label66");
            this.label66.BackColor = System.Drawing.Color.Transparent;
            this.label66.ForeColor = System.Drawing.Color.White;
            this.label66.Name = "label66";

            this.tabPageMain34.Controls.Add(this.panel81);
            this.tabPageMain34.Controls.Add(this.panel83);
            resources.ApplyResources(this.tabPageMain34, "tabPageMain34");
            this.tabPageMain34.Name = "tabPageMain34";
            this.tabPageMain34.UseVisualStyleBackColor = true;

            this.panel81.BackColor = System.Drawing.Color.White;
            this.panel81.Controls.Add(this.panel84);
            this.panel81.Controls.Add(this.ch2KB);
            this.panel81.Controls.Add(this.ch1KB);
            this.panel81.Controls.Add(this.btnSelNoneKB);
            this.panel81.Controls.Add(this.btnSelAllKB);
            this.panel81.Controls.Add(this.btnCancelKB);
            this.panel81.Controls.Add(this.btnApplyKB);
            resources.ApplyResources(this.panel81, "panel81");
            this.panel81.Name = "panel81";

            this.panel84.Controls.Add(this.rb3KB);
            this.panel84.Controls.Add(this.rb2KB);
            this.panel84.Controls.Add(this.rb1KB);
            resources.ApplyResources(this.panel84, "panel84");
            this.panel84.Name = "panel84";

            resources.ApplyResources(this.rb3KB, "rb3KB");
            this.rb3KB.Name = "rb3KB";
            this.rb3KB.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.rb2KB, "rb2KB");
            this.rb2KB.Checked = true;
            this.rb2KB.Name = "rb2KB";
            this.rb2KB.TabStop = true;
            this.rb2KB.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.rb1KB, "rb1KB");
            this.rb1KB.Name = "rb1KB";
            this.rb1KB.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.ch2KB, "ch2KB");
            this.ch2KB.Name = "ch2KB";
            this.ch2KB.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.ch1KB, "ch1KB");
            this.ch1KB.Name = "ch1KB";
            this.ch1KB.UseVisualStyleBackColor = true;

            this.btnSelNoneKB.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSelNoneKB, "btnSelNoneKB");
            this.btnSelNoneKB.Name = "btnSelNoneKB";
            this.btnSelNoneKB.UseVisualStyleBackColor = false;
            this.btnSelNoneKB.Click += new System.EventHandler(this.btnSelNoneKB_Click);

            this.btnSelAllKB.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSelAllKB, "btnSelAllKB");
            this.btnSelAllKB.Name = "btnSelAllKB";
            this.btnSelAllKB.UseVisualStyleBackColor = false;
            this.btnSelAllKB.Click += new System.EventHandler(this.btnSelAllKB_Click);

            this.btnCancelKB.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnCancelKB, "btnCancelKB");
            this.btnCancelKB.Name = "btnCancelKB";
            this.btnCancelKB.UseVisualStyleBackColor = false;
            this.btnCancelKB.Click += new System.EventHandler(this.btnCancelKB_Click);

            this.btnApplyKB.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnApplyKB, "btnApplyKB");
            this.btnApplyKB.Name = "btnApplyKB";
            this.btnApplyKB.UseVisualStyleBackColor = false;
            this.btnApplyKB.Click += new System.EventHandler(this.btnApplyKB_Click);

            resources.ApplyResources(this.panel83, "panel83");
            this.panel83.Controls.Add(this.label67);
            this.panel83.Controls.Add(this.label68);
            this.panel83.Name = "panel83";

            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";

            resources.ApplyResources(this.label68, "label68");
            this.label68.BackColor = System.Drawing.Color.Transparent;
            this.label68.ForeColor = System.Drawing.Color.White;
            this.label68.Name = "label68";

            this.tabPageMain35.Controls.Add(this.panel85);
            this.tabPageMain35.Controls.Add(this.panel87);
            resources.ApplyResources(this.tabPageMain35, "tabPageMain35");
            this.tabPageMain35.Name = "tabPageMain35";
            this.tabPageMain35.UseVisualStyleBackColor = true;

            this.panel85.BackColor = System.Drawing.Color.White;
            this.panel85.Controls.Add(this.panel100);
            this.panel85.Controls.Add(this.panel95);
            this.panel85.Controls.Add(this.panel94);
            this.panel85.Controls.Add(this.btnSelNoneWiFi);
            this.panel85.Controls.Add(this.btnSelAllWiFi);
            this.panel85.Controls.Add(this.btnCancelWiFi);
            this.panel85.Controls.Add(this.btnApplyWiFi);
            resources.ApplyResources(this.panel85, "panel85");
            this.panel85.Name = "panel85";

            this.panel100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel100.Controls.Add(this.btnBrowseNetWiFi);
            this.panel100.Controls.Add(this.txtBxNetPathWiFi);
            this.panel100.Controls.Add(this.cmbTransSizeWiFi);
            this.panel100.Controls.Add(this.label78);
            this.panel100.Controls.Add(this.label79);
            this.panel100.Controls.Add(this.ch5WiFi);
            this.panel100.Controls.Add(this.ch4WiFi);
            this.panel100.Controls.Add(this.ch3WiFi);
            resources.ApplyResources(this.panel100, "panel100");
            this.panel100.Name = "panel100";

            this.btnBrowseNetWiFi.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnBrowseNetWiFi, "btnBrowseNetWiFi");
            this.btnBrowseNetWiFi.Name = "btnBrowseNetWiFi";
            this.btnBrowseNetWiFi.UseVisualStyleBackColor = false;
            this.btnBrowseNetWiFi.Click += new System.EventHandler(this.btnBrowseNetWiFi_Click);

            resources.ApplyResources(this.txtBxNetPathWiFi, "txtBxNetPathWiFi");
            this.txtBxNetPathWiFi.Name = "txtBxNetPathWiFi";

            this.cmbTransSizeWiFi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransSizeWiFi.FormattingEnabled = true;
            this.cmbTransSizeWiFi.Items.AddRange(new object[] {
            resources.GetString("cmbTransSizeWiFi.Items"),
            resources.GetString("cmbTransSizeWiFi.Items1")});
            resources.ApplyResources(this.cmbTransSizeWiFi, "cmbTransSizeWiFi");
            this.cmbTransSizeWiFi.Name = "cmbTransSizeWiFi";

            resources.ApplyResources(this.label78, "label78");
            this.label78.Name = "label78";

            resources.ApplyResources(this.label79, "label79");
            this.label79.Name = "label79";

            resources.ApplyResources(this.ch5WiFi, "ch5WiFi");
            this.ch5WiFi.Name = "ch5WiFi";
            this.ch5WiFi.UseVisualStyleBackColor = true;
            this.ch5WiFi.CheckedChanged += new System.EventHandler(this.ch1WiFi_CheckStateChanged);

            resources.ApplyResources(this.ch4WiFi, "ch4WiFi");
            this.ch4WiFi.Name = "ch4WiFi";
            this.ch4WiFi.UseVisualStyleBackColor = true;
            this.ch4WiFi.CheckedChanged += new System.EventHandler(this.ch1WiFi_CheckStateChanged);

            resources.ApplyResources(this.ch3WiFi, "ch3WiFi");
            this.ch3WiFi.Name = "ch3WiFi";
            this.ch3WiFi.UseVisualStyleBackColor = true;
            this.ch3WiFi.CheckedChanged += new System.EventHandler(this.ch1WiFi_CheckStateChanged);

            this.panel95.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel95.Controls.Add(this.label74);
            this.panel95.Controls.Add(this.label73);
            this.panel95.Controls.Add(this.nuWiFiPwrSignal);
            this.panel95.Controls.Add(this.txtWiFiSSIDsignal);
            this.panel95.Controls.Add(this.chWiFiIgnorSSIDsignal);
            this.panel95.Controls.Add(this.ch2WiFi);
            resources.ApplyResources(this.panel95, "panel95");
            this.panel95.Name = "panel95";

            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";

            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";

            resources.ApplyResources(this.nuWiFiPwrSignal, "nuWiFiPwrSignal");
            this.nuWiFiPwrSignal.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nuWiFiPwrSignal.Name = "nuWiFiPwrSignal";
            this.nuWiFiPwrSignal.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});

            resources.ApplyResources(this.txtWiFiSSIDsignal, "txtWiFiSSIDsignal");
            this.txtWiFiSSIDsignal.Name = "txtWiFiSSIDsignal";

            resources.ApplyResources(this.chWiFiIgnorSSIDsignal, "chWiFiIgnorSSIDsignal");
            this.chWiFiIgnorSSIDsignal.Name = "chWiFiIgnorSSIDsignal";
            this.chWiFiIgnorSSIDsignal.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.ch2WiFi, "ch2WiFi");
            this.ch2WiFi.Name = "ch2WiFi";
            this.ch2WiFi.UseVisualStyleBackColor = true;
            this.ch2WiFi.CheckedChanged += new System.EventHandler(this.ch1WiFi_CheckStateChanged);

            this.panel94.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel94.Controls.Add(this.ch1WiFi);
            resources.ApplyResources(this.panel94, "panel94");
            this.panel94.Name = "panel94";

            resources.ApplyResources(this.ch1WiFi, "ch1WiFi");
            this.ch1WiFi.Name = "ch1WiFi";
            this.ch1WiFi.UseVisualStyleBackColor = true;
            this.ch1WiFi.CheckedChanged += new System.EventHandler(this.ch1WiFi_CheckStateChanged);

            this.btnSelNoneWiFi.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSelNoneWiFi, "btnSelNoneWiFi");
            this.btnSelNoneWiFi.Name = "btnSelNoneWiFi";
            this.btnSelNoneWiFi.UseVisualStyleBackColor = false;
            this.btnSelNoneWiFi.Click += new System.EventHandler(this.btnSelNoneWiFi_Click);

            this.btnSelAllWiFi.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSelAllWiFi, "btnSelAllWiFi");
            this.btnSelAllWiFi.Name = "btnSelAllWiFi";
            this.btnSelAllWiFi.UseVisualStyleBackColor = false;
            this.btnSelAllWiFi.Click += new System.EventHandler(this.btnSelAllWiFi_Click);

            this.btnCancelWiFi.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnCancelWiFi, "btnCancelWiFi");
            this.btnCancelWiFi.Name = "btnCancelWiFi";
            this.btnCancelWiFi.UseVisualStyleBackColor = false;
            this.btnCancelWiFi.Click += new System.EventHandler(this.btnCancelWiFi_Click);

            this.btnApplyWiFi.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnApplyWiFi, "btnApplyWiFi");
            this.btnApplyWiFi.Name = "btnApplyWiFi";
            this.btnApplyWiFi.UseVisualStyleBackColor = false;
            this.btnApplyWiFi.Click += new System.EventHandler(this.btnApplyWiFi_Click);

            resources.ApplyResources(this.panel87, "panel87");
            this.panel87.Controls.Add(this.label69);
            this.panel87.Controls.Add(this.label70);
            this.panel87.Name = "panel87";

            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";

            resources.ApplyResources(this.label70, "label70");
            this.label70.BackColor = System.Drawing.Color.Transparent;
            this.label70.ForeColor = System.Drawing.Color.White;
            this.label70.Name = "label70";

            this.tabPageMain36.Controls.Add(this.panel86);
            resources.ApplyResources(this.tabPageMain36, "tabPageMain36");
            this.tabPageMain36.Name = "tabPageMain36";
            this.tabPageMain36.UseVisualStyleBackColor = true;

            this.panel86.BackColor = System.Drawing.Color.White;
            this.panel86.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel86.Controls.Add(this.lstBattInfo);
            this.panel86.Controls.Add(this.panel88);
            resources.ApplyResources(this.panel86, "panel86");
            this.panel86.Name = "panel86";

            this.lstBattInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstBattInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader58,
            this.columnHeader59});
            this.lstBattInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.lstBattInfo, "lstBattInfo");
            this.lstBattInfo.Name = "lstBattInfo";
            this.lstBattInfo.UseCompatibleStateImageBehavior = false;
            this.lstBattInfo.View = System.Windows.Forms.View.Details;
            resources.ApplyResources(this.columnHeader58, "columnHeader58");
            resources.ApplyResources(this.columnHeader59, "columnHeader59");

            resources.ApplyResources(this.panel88, "panel88");
            this.panel88.Controls.Add(this.label71);
            this.panel88.Name = "panel88";

            resources.ApplyResources(this.label71, "label71");
            this.label71.BackColor = System.Drawing.Color.Transparent;
            this.label71.ForeColor = System.Drawing.Color.White;
            this.label71.Name = "label71";

            this.tabPageMain37.Controls.Add(this.panel89);
            resources.ApplyResources(this.tabPageMain37, "tabPageMain37");
            this.tabPageMain37.Name = "tabPageMain37";
            this.tabPageMain37.UseVisualStyleBackColor = true;

            this.panel89.BackColor = System.Drawing.Color.White;
            this.panel89.Controls.Add(this.panel90);
            this.panel89.Controls.Add(this.panel91);
            resources.ApplyResources(this.panel89, "panel89");
            this.panel89.Name = "panel89";

            resources.ApplyResources(this.panel90, "panel90");
            this.panel90.Controls.Add(this.label72);
            this.panel90.Controls.Add(this.checkBox9);
            this.panel90.Name = "panel90";

            resources.ApplyResources(this.label72, "label72");
            this.label72.BackColor = System.Drawing.Color.Transparent;
            this.label72.ForeColor = System.Drawing.Color.White;
            this.label72.Name = "label72";

            resources.ApplyResources(this.checkBox9, "checkBox9");
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.UseVisualStyleBackColor = true;

            this.panel91.BackColor = System.Drawing.Color.White;
            this.panel91.Controls.Add(this.ch2Batt);
            this.panel91.Controls.Add(this.ch1Batt);
            this.panel91.Controls.Add(this.btnSelAllBatt);
            this.panel91.Controls.Add(this.btnSelNoneBatt);
            this.panel91.Controls.Add(this.btnCancelBatt);
            this.panel91.Controls.Add(this.btnApplyBatt);
            resources.ApplyResources(this.panel91, "panel91");
            this.panel91.Name = "panel91";

            resources.ApplyResources(this.ch2Batt, "ch2Batt");
            this.ch2Batt.Name = "ch2Batt";
            this.ch2Batt.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.ch1Batt, "ch1Batt");
            this.ch1Batt.Name = "ch1Batt";
            this.ch1Batt.UseVisualStyleBackColor = true;

            this.btnSelAllBatt.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSelAllBatt, "btnSelAllBatt");
            this.btnSelAllBatt.Name = "btnSelAllBatt";
            this.btnSelAllBatt.UseVisualStyleBackColor = false;

            this.btnSelNoneBatt.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSelNoneBatt, "btnSelNoneBatt");
            this.btnSelNoneBatt.Name = "btnSelNoneBatt";
            this.btnSelNoneBatt.UseVisualStyleBackColor = false;

            this.btnCancelBatt.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnCancelBatt, "btnCancelBatt");
            this.btnCancelBatt.Name = "btnCancelBatt";
            this.btnCancelBatt.UseVisualStyleBackColor = false;
            this.btnCancelBatt.Click += new System.EventHandler(this.btnCancelBatt_Click);

            this.btnApplyBatt.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnApplyBatt, "btnApplyBatt");
            this.btnApplyBatt.Name = "btnApplyBatt";
            this.btnApplyBatt.UseVisualStyleBackColor = false;
            this.btnApplyBatt.Click += new System.EventHandler(this.btnApplyBatt_Click);

            this.tabPageMain38.Controls.Add(this.panel101);
            this.tabPageMain38.Controls.Add(this.panel102);
            resources.ApplyResources(this.tabPageMain38, "tabPageMain38");
            this.tabPageMain38.Name = "tabPageMain38";
            this.tabPageMain38.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.panel101, "panel101");
            this.panel101.Controls.Add(this.label80);
            this.panel101.Controls.Add(this.checkBox11);
            this.panel101.Name = "panel101";

            resources.ApplyResources(this.label80, "label80");
            this.label80.BackColor = System.Drawing.Color.Transparent;
            this.label80.ForeColor = System.Drawing.Color.White;
            this.label80.Name = "label80";

            resources.ApplyResources(this.checkBox11, "checkBox11");
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.UseVisualStyleBackColor = true;

            this.panel102.BackColor = System.Drawing.Color.White;
            this.panel102.Controls.Add(this.btnSelAllNET2);
            this.panel102.Controls.Add(this.btnSelNoneNET2);
            this.panel102.Controls.Add(this.panel103);
            this.panel102.Controls.Add(this.groupBox6);
            this.panel102.Controls.Add(this.groupBox7);
            this.panel102.Controls.Add(this.btnConcelEthNet2);
            this.panel102.Controls.Add(this.btnApplyEthNet2);
            resources.ApplyResources(this.panel102, "panel102");
            this.panel102.Name = "panel102";

            this.btnSelAllNET2.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSelAllNET2, "btnSelAllNET2");
            this.btnSelAllNET2.Name = "btnSelAllNET2";
            this.btnSelAllNET2.UseVisualStyleBackColor = false;
            this.btnSelAllNET2.Click += new System.EventHandler(this.btnSelAllNET2_Click);

            this.btnSelNoneNET2.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSelNoneNET2, "btnSelNoneNET2");
            this.btnSelNoneNET2.Name = "btnSelNoneNET2";
            this.btnSelNoneNET2.UseVisualStyleBackColor = false;
            this.btnSelNoneNET2.Click += new System.EventHandler(this.btnSelNoneNET2_Click);

            this.panel103.BackColor = System.Drawing.Color.Gainsboro;
            this.panel103.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel103.Controls.Add(this.lblMAC2);
            this.panel103.Controls.Add(this.lblIP2);
            this.panel103.Controls.Add(this.label83);
            this.panel103.Controls.Add(this.label84);
            resources.ApplyResources(this.panel103, "panel103");
            this.panel103.Name = "panel103";

            resources.ApplyResources(this.lblMAC2, "lblMAC2");
            this.lblMAC2.Name = "lblMAC2";

            resources.ApplyResources(this.lblIP2, "lblIP2");
            this.lblIP2.Name = "lblIP2";

            resources.ApplyResources(this.label83, "label83");
            this.label83.Name = "label83";

            resources.ApplyResources(this.label84, "label84");
            this.label84.Name = "label84";

            this.groupBox6.Controls.Add(this.ch4Net2);
            this.groupBox6.Controls.Add(this.ch3Net2);
            this.groupBox6.Controls.Add(this.ch2Net2);
            this.groupBox6.Controls.Add(this.ch1Net2);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;

            resources.ApplyResources(this.ch4Net2, "ch4Net2");
            this.ch4Net2.Name = "ch4Net2";
            this.ch4Net2.UseVisualStyleBackColor = true;
            this.ch4Net2.CheckedChanged += new System.EventHandler(this.ch1Net2_CheckStateChanged);

            resources.ApplyResources(this.ch3Net2, "ch3Net2");
            this.ch3Net2.Name = "ch3Net2";
            this.ch3Net2.UseVisualStyleBackColor = true;
            this.ch3Net2.CheckedChanged += new System.EventHandler(this.ch1Net2_CheckStateChanged);

            resources.ApplyResources(this.ch2Net2, "ch2Net2");
            this.ch2Net2.Name = "ch2Net2";
            this.ch2Net2.UseVisualStyleBackColor = true;
            this.ch2Net2.CheckedChanged += new System.EventHandler(this.ch1Net2_CheckStateChanged);

            resources.ApplyResources(this.ch1Net2, "ch1Net2");
            this.ch1Net2.Name = "ch1Net2";
            this.ch1Net2.UseVisualStyleBackColor = true;
            this.ch1Net2.CheckedChanged += new System.EventHandler(this.ch1Net2_CheckStateChanged);

            this.groupBox7.Controls.Add(this.btnNetBrowse2);
            this.groupBox7.Controls.Add(this.txtBxNetPath2);
            this.groupBox7.Controls.Add(this.cmbTransSize2);
            this.groupBox7.Controls.Add(this.label85);
            this.groupBox7.Controls.Add(this.label86);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;

            this.btnNetBrowse2.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnNetBrowse2, "btnNetBrowse2");
            this.btnNetBrowse2.Name = "btnNetBrowse2";
            this.btnNetBrowse2.UseVisualStyleBackColor = false;
            this.btnNetBrowse2.Click += new System.EventHandler(this.btnNetBrowse2_Click);

            resources.ApplyResources(this.txtBxNetPath2, "txtBxNetPath2");
            this.txtBxNetPath2.Name = "txtBxNetPath2";

            this.cmbTransSize2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransSize2.FormattingEnabled = true;
            this.cmbTransSize2.Items.AddRange(new object[] {
            resources.GetString("cmbTransSize2.Items"),
            resources.GetString("cmbTransSize2.Items1")});
            resources.ApplyResources(this.cmbTransSize2, "cmbTransSize2");
            this.cmbTransSize2.Name = "cmbTransSize2";

            resources.ApplyResources(this.label85, "label85");
            this.label85.Name = "label85";

            resources.ApplyResources(this.label86, "label86");
            this.label86.Name = "label86";

            this.btnConcelEthNet2.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnConcelEthNet2, "btnConcelEthNet2");
            this.btnConcelEthNet2.Name = "btnConcelEthNet2";
            this.btnConcelEthNet2.UseVisualStyleBackColor = false;
            this.btnConcelEthNet2.Click += new System.EventHandler(this.btnConcelEthNet2_Click);

            this.btnApplyEthNet2.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnApplyEthNet2, "btnApplyEthNet2");
            this.btnApplyEthNet2.Name = "btnApplyEthNet2";
            this.btnApplyEthNet2.UseVisualStyleBackColor = false;
            this.btnApplyEthNet2.Click += new System.EventHandler(this.btnApplyEthNet2_Click);

            this.tabPageMain39.Controls.Add(this.panel104);
            resources.ApplyResources(this.tabPageMain39, "tabPageMain39");
            this.tabPageMain39.Name = "tabPageMain39";
            this.tabPageMain39.UseVisualStyleBackColor = true;

            this.panel104.BackColor = System.Drawing.Color.White;
            this.panel104.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel104.Controls.Add(this.listvNet2);
            this.panel104.Controls.Add(this.panel105);
            resources.ApplyResources(this.panel104, "panel104");
            this.panel104.Name = "panel104";

            this.listvNet2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listvNet2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader62,
            this.columnHeader63});
            this.listvNet2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.listvNet2, "listvNet2");
            this.listvNet2.Name = "listvNet2";
            this.listvNet2.UseCompatibleStateImageBehavior = false;
            this.listvNet2.View = System.Windows.Forms.View.Details;
            resources.ApplyResources(this.columnHeader62, "columnHeader62");
            resources.ApplyResources(this.columnHeader63, "columnHeader63");

            resources.ApplyResources(this.panel105, "panel105");
            this.panel105.Controls.Add(this.label81);
            this.panel105.Name = "panel105";

            resources.ApplyResources(this.label81, "label81");
            this.label81.BackColor = System.Drawing.Color.Transparent;
            this.label81.ForeColor = System.Drawing.Color.White;
            this.label81.Name = "label81";

            this.tabPageMain40.Controls.Add(this.panel106);
            resources.ApplyResources(this.tabPageMain40, "tabPageMain40");
            this.tabPageMain40.Name = "tabPageMain40";
            this.tabPageMain40.UseVisualStyleBackColor = true;

            this.panel106.BackColor = System.Drawing.Color.White;
            this.panel106.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel106.Controls.Add(this.tabControlRaid);
            this.panel106.Controls.Add(this.panel107);
            resources.ApplyResources(this.panel106, "panel106");
            this.panel106.Name = "panel106";

            this.tabControlRaid.Controls.Add(this.tabPage9);
            this.tabControlRaid.Controls.Add(this.tabPage10);
            resources.ApplyResources(this.tabControlRaid, "tabControlRaid");
            this.tabControlRaid.Name = "tabControlRaid";
            this.tabControlRaid.SelectedIndex = 0;

            this.tabPage9.Controls.Add(this.lstRaidInfo);
            resources.ApplyResources(this.tabPage9, "tabPage9");
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.UseVisualStyleBackColor = true;

            this.lstRaidInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstRaidInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader64,
            this.columnHeader65});
            resources.ApplyResources(this.lstRaidInfo, "lstRaidInfo");
            this.lstRaidInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstRaidInfo.Name = "lstRaidInfo";
            this.lstRaidInfo.UseCompatibleStateImageBehavior = false;
            this.lstRaidInfo.View = System.Windows.Forms.View.Details;
            resources.ApplyResources(this.columnHeader64, "columnHeader64");
            resources.ApplyResources(this.columnHeader65, "columnHeader65");

            resources.ApplyResources(this.tabPage10, "tabPage10");
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.panel107, "panel107");
            this.panel107.Controls.Add(this.label88);
            this.panel107.Name = "panel107";

            resources.ApplyResources(this.label88, "label88");
            this.label88.BackColor = System.Drawing.Color.Transparent;
            this.label88.ForeColor = System.Drawing.Color.White;
            this.label88.Name = "label88";

            this.tabPageMain41.Controls.Add(this.panel108);
            resources.ApplyResources(this.tabPageMain41, "tabPageMain41");
            this.tabPageMain41.Name = "tabPageMain41";
            this.tabPageMain41.UseVisualStyleBackColor = true;

            this.panel108.BackColor = System.Drawing.Color.White;
            this.panel108.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel108.Controls.Add(this.panel109);
            this.panel108.Controls.Add(this.panel110);
            resources.ApplyResources(this.panel108, "panel108");
            this.panel108.Name = "panel108";

            resources.ApplyResources(this.panel109, "panel109");
            this.panel109.Controls.Add(this.label89);
            this.panel109.Controls.Add(this.checkBox12);
            this.panel109.Name = "panel109";

            resources.ApplyResources(this.label89, "label89");
            this.label89.BackColor = System.Drawing.Color.Transparent;
            this.label89.ForeColor = System.Drawing.Color.White;
            this.label89.Name = "label89";

            resources.ApplyResources(this.checkBox12, "checkBox12");
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.UseVisualStyleBackColor = true;

            this.panel110.BackColor = System.Drawing.Color.White;
            this.panel110.Controls.Add(this.btnApplyRaid);
            this.panel110.Controls.Add(this.btnConcelRaid);
            this.panel110.Controls.Add(this.ch1Raid);
            this.panel110.Controls.Add(this.btnSelAllRAID);
            this.panel110.Controls.Add(this.button7);
            resources.ApplyResources(this.panel110, "panel110");
            this.panel110.Name = "panel110";

            this.btnApplyRaid.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnApplyRaid, "btnApplyRaid");
            this.btnApplyRaid.Name = "btnApplyRaid";
            this.btnApplyRaid.UseVisualStyleBackColor = false;
            this.btnApplyRaid.Click += new System.EventHandler(this.btnApplyRaid_Click);

            this.btnConcelRaid.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnConcelRaid, "btnConcelRaid");
            this.btnConcelRaid.Name = "btnConcelRaid";
            this.btnConcelRaid.UseVisualStyleBackColor = false;
            this.btnConcelRaid.Click += new System.EventHandler(this.btnConcelRaid_Click);

            resources.ApplyResources(this.ch1Raid, "ch1Raid");
            this.ch1Raid.Name = "ch1Raid";
            this.ch1Raid.UseVisualStyleBackColor = true;

            this.btnSelAllRAID.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnSelAllRAID, "btnSelAllRAID");
            this.btnSelAllRAID.Name = "btnSelAllRAID";
            this.btnSelAllRAID.UseVisualStyleBackColor = false;

            this.button7.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.button7, "button7");
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = false;

            resources.ApplyResources(this.tabPageMain42, "tabPageMain42");
            this.tabPageMain42.Name = "tabPageMain42";
            this.tabPageMain42.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.pictTCtop, "pictTCtop");
            this.pictTCtop.Name = "pictTCtop";
            this.pictTCtop.TabStop = false;

            resources.ApplyResources(this.pictTCbot, "pictTCbot");
            this.pictTCbot.Name = "pictTCbot";
            this.pictTCbot.TabStop = false;

            resources.ApplyResources(this.pictTCright, "pictTCright");
            this.pictTCright.Name = "pictTCright";
            this.pictTCright.TabStop = false;

            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.MediumSpringGreen;
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.BackColor = System.Drawing.Color.Black;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.White;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);

            this.myLabel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.myLabel1, "myLabel1");
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Text2 = "";

            resources.ApplyResources(this.panTop, "panTop");
            this.panTop.Controls.Add(this.label87);
            this.panTop.Controls.Add(this.btnLAbout);
            this.panTop.Controls.Add(this.btnForTests);
            this.panTop.Controls.Add(this.pictureBox24);
            this.panTop.Controls.Add(this.lvSMARTrep);
            this.panTop.Controls.Add(this.btnSMARTtoFile);
            this.panTop.Controls.Add(this.lvWinEvents);
            this.panTop.Controls.Add(this.linkLabel4);
            this.panTop.Controls.Add(this.btnResume);
            this.panTop.Controls.Add(this.btnSleep);
            this.panTop.Controls.Add(this.lstTmp);
            this.panTop.Controls.Add(this.picUX);
            this.panTop.Controls.Add(this.linkLabel3);
            this.panTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panTop.Name = "panTop";
            this.panTop.Paint += new System.Windows.Forms.PaintEventHandler(this.panTop_Paint);
            this.panTop.Click += new System.EventHandler(this.panTop_Click);

            resources.ApplyResources(this.label87, "label87");
            this.label87.BackColor = System.Drawing.Color.Black;
            this.label87.ForeColor = System.Drawing.Color.White;
            this.label87.Name = "label87";

            resources.ApplyResources(this.btnLAbout, "btnLAbout");
            this.btnLAbout.Name = "btnLAbout";
            this.btnLAbout.UseVisualStyleBackColor = true;
            this.btnLAbout.Click += new System.EventHandler(this.btnLAbout_Click);

            resources.ApplyResources(this.btnForTests, "btnForTests");
            this.btnForTests.Name = "btnForTests";
            this.btnForTests.UseVisualStyleBackColor = true;
            this.btnForTests.Click += new System.EventHandler(this.btnForTests_Click);

            this.pictureBox24.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox24, "pictureBox24");
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.TabStop = false;

            this.lvSMARTrep.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader56,
            this.columnHeader57});
            resources.ApplyResources(this.lvSMARTrep, "lvSMARTrep");
            this.lvSMARTrep.Name = "lvSMARTrep";
            this.lvSMARTrep.UseCompatibleStateImageBehavior = false;
            this.lvSMARTrep.View = System.Windows.Forms.View.Details;

            resources.ApplyResources(this.btnSMARTtoFile, "btnSMARTtoFile");
            this.btnSMARTtoFile.Name = "btnSMARTtoFile";
            this.btnSMARTtoFile.UseVisualStyleBackColor = true;
            this.btnSMARTtoFile.Click += new System.EventHandler(this.btnSMARTtoFile_Click);

            this.lvWinEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader54,
            this.columnHeader55});
            resources.ApplyResources(this.lvWinEvents, "lvWinEvents");
            this.lvWinEvents.Name = "lvWinEvents";
            this.lvWinEvents.UseCompatibleStateImageBehavior = false;
            this.lvWinEvents.View = System.Windows.Forms.View.Details;
            resources.ApplyResources(this.columnHeader17, "columnHeader17");
            resources.ApplyResources(this.columnHeader18, "columnHeader18");
            resources.ApplyResources(this.columnHeader54, "columnHeader54");
            resources.ApplyResources(this.columnHeader55, "columnHeader55");

            resources.ApplyResources(this.linkLabel4, "linkLabel4");
            this.linkLabel4.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel4.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel4.LinkColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.TabStop = true;
            this.linkLabel4.UseCompatibleTextRendering = true;
            this.linkLabel4.Click += new System.EventHandler(this.linkLabel4_Click);

            resources.ApplyResources(this.btnResume, "btnResume");
            this.btnResume.Name = "btnResume";
            this.btnResume.UseVisualStyleBackColor = true;
            this.btnResume.Click += new System.EventHandler(this.btnResume_Click);

            resources.ApplyResources(this.btnSleep, "btnSleep");
            this.btnSleep.Name = "btnSleep";
            this.btnSleep.UseVisualStyleBackColor = true;
            this.btnSleep.Click += new System.EventHandler(this.btnSleep_Click);

            this.lstTmp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader31,
            this.columnHeader32});
            resources.ApplyResources(this.lstTmp, "lstTmp");
            this.lstTmp.Name = "lstTmp";
            this.lstTmp.UseCompatibleStateImageBehavior = false;
            this.lstTmp.View = System.Windows.Forms.View.Details;

            this.picUX.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picUX, "picUX");
            this.picUX.Name = "picUX";
            this.picUX.TabStop = false;
            this.picUX.Click += new System.EventHandler(this.picUX_Click);

            this.linkLabel3.ActiveLinkColor = System.Drawing.Color.MediumSpringGreen;
            resources.ApplyResources(this.linkLabel3, "linkLabel3");
            this.linkLabel3.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel3.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel3.LinkColor = System.Drawing.Color.White;
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.TabStop = true;
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);

            this.cntMenuGen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.selectNoneToolStripMenuItem,
            this.inversSelectionToolStripMenuItem,
            this.toolStripSeparator1,
            this.rescanDevicesToolStripMenuItem});
            this.cntMenuGen.Name = "cntMenuGen";
            this.cntMenuGen.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cntMenuGen.ShowImageMargin = false;
            resources.ApplyResources(this.cntMenuGen, "cntMenuGen");

            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);

            this.selectNoneToolStripMenuItem.Name = "selectNoneToolStripMenuItem";
            resources.ApplyResources(this.selectNoneToolStripMenuItem, "selectNoneToolStripMenuItem");
            this.selectNoneToolStripMenuItem.Click += new System.EventHandler(this.selectNoneToolStripMenuItem_Click);

            this.inversSelectionToolStripMenuItem.Name = "inversSelectionToolStripMenuItem";
            resources.ApplyResources(this.inversSelectionToolStripMenuItem, "inversSelectionToolStripMenuItem");
            this.inversSelectionToolStripMenuItem.Click += new System.EventHandler(this.inversSelectionToolStripMenuItem_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");

            this.rescanDevicesToolStripMenuItem.Name = "rescanDevicesToolStripMenuItem";
            resources.ApplyResources(this.rescanDevicesToolStripMenuItem, "rescanDevicesToolStripMenuItem");
            this.rescanDevicesToolStripMenuItem.Click += new System.EventHandler(this.rescanDevicesToolStripMenuItem_Click);

            this.xpProgressBar1.ColorBackGround = System.Drawing.Color.White;
            this.xpProgressBar1.ColorBarBorder = System.Drawing.Color.FromArgb(205, 197, 35);
            this.xpProgressBar1.ColorBarCenter = System.Drawing.Color.FromArgb(205, 197, 35);
            this.xpProgressBar1.ColorText = System.Drawing.Color.Black;
            resources.ApplyResources(this.xpProgressBar1, "xpProgressBar1");
            this.xpProgressBar1.GradientStyle = Framework.Controls.GradientMode.Diagonal;
            this.xpProgressBar1.Name = "xpProgressBar1";
            this.xpProgressBar1.Position = 0;
            this.xpProgressBar1.PositionMax = 100;
            this.xpProgressBar1.PositionMin = 0;
            this.xpProgressBar1.SteepDistance = 0;
            this.xpProgressBar1.TextShadow = false;

            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);

            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);

            this.toolTip2.AutoPopDelay = 5000;
            this.toolTip2.InitialDelay = 500;
            this.toolTip2.ReshowDelay = 50;

            this.bgwMemInfo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwMemInfo_DoWork);

            resources.ApplyResources(this.openSoundFileDlg, "openSoundFileDlg");

            this.odialgRep.CheckFileExists = false;
            this.odialgRep.DefaultExt = "html";
            this.odialgRep.FileName = "QTWreport";

            this.folderBrowser1.OnlyFilesystem = false;
            this.folderBrowser1.SelectComputer = true;
            this.folderBrowser1.StartLocation = Microsoft.Samples.WinForms.Extras.FolderBrowser.FolderID.NetworkNeighborhood;

            this.timerStart.Interval = 50;
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);

            this.timerOneSec.Interval = 1000;
            this.timerOneSec.Tick += new System.EventHandler(this.timerOneSec_Tick);

            resources.ApplyResources(this.openDialogVideoF, "openDialogVideoF");

            this.timerStop.Interval = 5000;
            this.timerStop.Tick += new System.EventHandler(this.timerStop_Tick);

            this.backgroundWorker4.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker4_DoWork);
            this.backgroundWorker4.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker4_RunWorkerCompleted);

            this.bgwEvInfo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwEvInfo_DoWork);

            this.nticonPwr.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            resources.ApplyResources(this.nticonPwr, "nticonPwr");

            this.pBotton.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pBotton, "pBotton");
            this.pBotton.ForeColor = System.Drawing.Color.White;
            this.pBotton.Name = "pBotton";

            resources.ApplyResources(this.pictTCleft, "pictTCleft");
            this.pictTCleft.Name = "pictTCleft";
            this.pictTCleft.TabStop = false;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pBotton);
            this.Controls.Add(this.panLabel);
            this.Controls.Add(this.xpProgressBar1);
            this.Controls.Add(this.panTop);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.btnCfg);
            this.Controls.Add(this.btnLog);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.pictTCtop);
        }
    }
}
