/*
 * Builds the controls of further tab pages: nested panels holding checkboxes, numeric spinners,
 * list views and buttons, with click and checked-changed events wired to Form1 handler methods.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Management;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

using Microsoft.SqlServer.Server;
using Microsoft.Win32.SafeHandles;
using System.Security;
using System.Security.Permissions;
using System.ServiceProcess;
using System.IO.Ports;


namespace MinoVo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each ApplyResources call loads that control's layout and text from form resources keyed
        /// by its name, so renaming a control needs matching resource keys; checkbox groups share
        /// one CheckedChanged handler.
        /// </summary>
        private void InitializeComponentPart3()
        {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			
        this.tabPageMain5.Controls.Add(this.panDvdCfg);
        resources.ApplyResources(this.tabPageMain5, "tabPageMain5");
        this.tabPageMain5.Name = "tabPageMain5";
        this.tabPageMain5.UseVisualStyleBackColor = true;
        this.panDvdCfg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panDvdCfg.Controls.Add(this.panel14);
        this.panDvdCfg.Controls.Add(this.panel13);
        resources.ApplyResources(this.panDvdCfg, "panDvdCfg");
        this.panDvdCfg.Name = "panDvdCfg";
        // 
        // panel14
        // 
        resources.ApplyResources(this.panel14, "panel14");
        this.panel14.Controls.Add(this.label9);
        this.panel14.Controls.Add(this.label16);
        this.panel14.Name = "panel14";
        // 
        // label9
        // 
        resources.ApplyResources(this.label9, "label9");
        this.label9.Name = "label9";
        // 
        // label16
        // 
        resources.ApplyResources(this.label16, "label16");
        this.label16.BackColor = System.Drawing.Color.Transparent;
        this.label16.ForeColor = System.Drawing.Color.White;
        this.label16.Name = "label16";
        // 
        // panel13
        // 
        this.panel13.BackColor = System.Drawing.Color.White;
        this.panel13.Controls.Add(this.ch5DVD);
        this.panel13.Controls.Add(this.btnSelCDfile);
        this.panel13.Controls.Add(this.txtBoxCDburnPath);
        this.panel13.Controls.Add(this.ch4DVD);
        this.panel13.Controls.Add(this.btnSelNoneDVD);
        this.panel13.Controls.Add(this.btnSelAllDVD);
        this.panel13.Controls.Add(this.ch3DVD);
        this.panel13.Controls.Add(this.ch2DVD);
        this.panel13.Controls.Add(this.ch1DVD);
        this.panel13.Controls.Add(this.label24);
        this.panel13.Controls.Add(this.label23);
        this.panel13.Controls.Add(this.numericUpDownDvd);
        this.panel13.Controls.Add(this.btnCancelDvdConf);
        this.panel13.Controls.Add(this.btnApplyDvdConf);
        resources.ApplyResources(this.panel13, "panel13");
        this.panel13.Name = "panel13";
        // 
        // ch5DVD
        // 
        resources.ApplyResources(this.ch5DVD, "ch5DVD");
        this.ch5DVD.Name = "ch5DVD";
        this.ch5DVD.UseVisualStyleBackColor = true;
        // 
        // btnSelCDfile
        // 
        this.btnSelCDfile.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelCDfile, "btnSelCDfile");
        this.btnSelCDfile.Name = "btnSelCDfile";
        this.btnSelCDfile.UseVisualStyleBackColor = false;
        this.btnSelCDfile.Click += new System.EventHandler(this.btnSelCDfile_Click);
        // 
        // txtBoxCDburnPath
        // 
        resources.ApplyResources(this.txtBoxCDburnPath, "txtBoxCDburnPath");
        this.txtBoxCDburnPath.Name = "txtBoxCDburnPath";
        this.txtBoxCDburnPath.ReadOnly = true;
        // 
        // ch4DVD
        // 
        resources.ApplyResources(this.ch4DVD, "ch4DVD");
        this.ch4DVD.Name = "ch4DVD";
        this.ch4DVD.UseVisualStyleBackColor = true;
        // 
        // btnSelNoneDVD
        // 
        this.btnSelNoneDVD.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelNoneDVD, "btnSelNoneDVD");
        this.btnSelNoneDVD.Name = "btnSelNoneDVD";
        this.btnSelNoneDVD.UseVisualStyleBackColor = false;
        this.btnSelNoneDVD.Click += new System.EventHandler(this.btnSelNoneDVD_Click);
        // 
        // btnSelAllDVD
        // 
        this.btnSelAllDVD.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelAllDVD, "btnSelAllDVD");
        this.btnSelAllDVD.Name = "btnSelAllDVD";
        this.btnSelAllDVD.UseVisualStyleBackColor = false;
        this.btnSelAllDVD.Click += new System.EventHandler(this.btnSelAllDVD_Click);
        // 
        // ch3DVD
        // 
        resources.ApplyResources(this.ch3DVD, "ch3DVD");
        this.ch3DVD.Name = "ch3DVD";
        this.ch3DVD.UseVisualStyleBackColor = true;
        this.ch3DVD.CheckedChanged += new System.EventHandler(this.ch1DVD_CheckStateChanged);
        // 
        // ch2DVD
        // 
        resources.ApplyResources(this.ch2DVD, "ch2DVD");
        this.ch2DVD.Name = "ch2DVD";
        this.ch2DVD.UseVisualStyleBackColor = true;
        this.ch2DVD.CheckedChanged += new System.EventHandler(this.ch1DVD_CheckStateChanged);
        // 
        // ch1DVD
        // 
        resources.ApplyResources(this.ch1DVD, "ch1DVD");
        this.ch1DVD.Name = "ch1DVD";
        this.ch1DVD.UseVisualStyleBackColor = true;
        this.ch1DVD.CheckedChanged += new System.EventHandler(this.ch1DVD_CheckStateChanged);
        // 
        // label24
        // 
        resources.ApplyResources(this.label24, "label24");
        this.label24.Name = "label24";
        // 
        // label23
        // 
        resources.ApplyResources(this.label23, "label23");
        this.label23.Name = "label23";
        // 
        // numericUpDownDvd
        // 
        resources.ApplyResources(this.numericUpDownDvd, "numericUpDownDvd");
        this.numericUpDownDvd.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.numericUpDownDvd.Name = "numericUpDownDvd";
        this.numericUpDownDvd.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // btnCancelDvdConf
        // 
        this.btnCancelDvdConf.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnCancelDvdConf, "btnCancelDvdConf");
        this.btnCancelDvdConf.Name = "btnCancelDvdConf";
        this.btnCancelDvdConf.UseVisualStyleBackColor = false;
        this.btnCancelDvdConf.Click += new System.EventHandler(this.btnCancelDvdConf_Click);
        // 
        // btnApplyDvdConf
        // 
        this.btnApplyDvdConf.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnApplyDvdConf, "btnApplyDvdConf");
        this.btnApplyDvdConf.Name = "btnApplyDvdConf";
        this.btnApplyDvdConf.UseVisualStyleBackColor = false;
        this.btnApplyDvdConf.Click += new System.EventHandler(this.btnApplyDvdConf_Click);
        // 
        // tabPageMain6
        // 
        this.tabPageMain6.Controls.Add(this.panRemCfg);
        resources.ApplyResources(this.tabPageMain6, "tabPageMain6");
        this.tabPageMain6.Name = "tabPageMain6";
        this.tabPageMain6.UseVisualStyleBackColor = true;
        // 
        // panRemCfg
        // 
        this.panRemCfg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panRemCfg.Controls.Add(this.panel3);
        this.panRemCfg.Controls.Add(this.panel4);
        resources.ApplyResources(this.panRemCfg, "panRemCfg");
        this.panRemCfg.Name = "panRemCfg";
        // 
        // panel3
        // 
        resources.ApplyResources(this.panel3, "panel3");
        this.panel3.Controls.Add(this.label17);
        this.panel3.Controls.Add(this.ch1Rem);
        this.panel3.Name = "panel3";
        // 
        // label17
        // 
        resources.ApplyResources(this.label17, "label17");
        this.label17.BackColor = System.Drawing.Color.Transparent;
        this.label17.ForeColor = System.Drawing.Color.White;
        this.label17.Name = "label17";
        // 
        // ch1Rem
        // 
        resources.ApplyResources(this.ch1Rem, "ch1Rem");
        this.ch1Rem.Name = "ch1Rem";
        this.ch1Rem.UseVisualStyleBackColor = true;
        // 
        // panel4
        // 
        this.panel4.BackColor = System.Drawing.Color.White;
        this.panel4.Controls.Add(this.btnSelNoneREM);
        this.panel4.Controls.Add(this.btnSelAllREM);
        this.panel4.Controls.Add(this.label26);
        this.panel4.Controls.Add(this.label27);
        this.panel4.Controls.Add(this.numUpDownRem);
        this.panel4.Controls.Add(this.btnCancelRemConf);
        this.panel4.Controls.Add(this.btnApplyRemConf);
        resources.ApplyResources(this.panel4, "panel4");
        this.panel4.Name = "panel4";
        // 
        // btnSelNoneREM
        // 
        this.btnSelNoneREM.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelNoneREM, "btnSelNoneREM");
        this.btnSelNoneREM.Name = "btnSelNoneREM";
        this.btnSelNoneREM.UseVisualStyleBackColor = false;
        // 
        // btnSelAllREM
        // 
        this.btnSelAllREM.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelAllREM, "btnSelAllREM");
        this.btnSelAllREM.Name = "btnSelAllREM";
        this.btnSelAllREM.UseVisualStyleBackColor = false;
        // 
        // label26
        // 
        resources.ApplyResources(this.label26, "label26");
        this.label26.Name = "label26";
        // 
        // label27
        // 
        resources.ApplyResources(this.label27, "label27");
        this.label27.Name = "label27";
        // 
        // numUpDownRem
        // 
        resources.ApplyResources(this.numUpDownRem, "numUpDownRem");
        this.numUpDownRem.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.numUpDownRem.Name = "numUpDownRem";
        this.numUpDownRem.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // btnCancelRemConf
        // 
        this.btnCancelRemConf.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnCancelRemConf, "btnCancelRemConf");
        this.btnCancelRemConf.Name = "btnCancelRemConf";
        this.btnCancelRemConf.UseVisualStyleBackColor = false;
        this.btnCancelRemConf.Click += new System.EventHandler(this.btnCancelRemConf_Click);
        // 
        // btnApplyRemConf
        // 
        this.btnApplyRemConf.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnApplyRemConf, "btnApplyRemConf");
        this.btnApplyRemConf.Name = "btnApplyRemConf";
        this.btnApplyRemConf.UseVisualStyleBackColor = false;
        this.btnApplyRemConf.Click += new System.EventHandler(this.btnApplyRemConf_Click);
        // 
        // tabPageMain7
        // 
        this.tabPageMain7.Controls.Add(this.panMBCfg);
        resources.ApplyResources(this.tabPageMain7, "tabPageMain7");
        this.tabPageMain7.Name = "tabPageMain7";
        this.tabPageMain7.UseVisualStyleBackColor = true;
        // 
        // panMBCfg
        // 
        this.panMBCfg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panMBCfg.Controls.Add(this.panel15);
        this.panMBCfg.Controls.Add(this.panel5);
        resources.ApplyResources(this.panMBCfg, "panMBCfg");
        this.panMBCfg.Name = "panMBCfg";
        // 
        // panel15
        // 
        resources.ApplyResources(this.panel15, "panel15");
        this.panel15.Controls.Add(this.label18);
        this.panel15.Name = "panel15";
        // 
        // label18
        // 
        resources.ApplyResources(this.label18, "label18");
        this.label18.BackColor = System.Drawing.Color.Transparent;
        this.label18.ForeColor = System.Drawing.Color.White;
        this.label18.Name = "label18";
        // 
        // panel5
        // 
        this.panel5.BackColor = System.Drawing.Color.White;
        resources.ApplyResources(this.panel5, "panel5");
        this.panel5.Controls.Add(this.chMB7);
        this.panel5.Controls.Add(this.btnSelNoneMB);
        this.panel5.Controls.Add(this.btnSelAllMB);
        this.panel5.Controls.Add(this.lblBiosDat);
        this.panel5.Controls.Add(this.lblBiosVer);
        this.panel5.Controls.Add(this.lblBiosVen);
        this.panel5.Controls.Add(this.lblMBsysSer);
        this.panel5.Controls.Add(this.lblMBsysMod);
        this.panel5.Controls.Add(this.lblMBman);
        this.panel5.Controls.Add(this.chMB6);
        this.panel5.Controls.Add(this.chMB5);
        this.panel5.Controls.Add(this.chMB4);
        this.panel5.Controls.Add(this.btnCancelMBConf);
        this.panel5.Controls.Add(this.btnApplyMBConf);
        this.panel5.Controls.Add(this.ch3MB);
        this.panel5.Controls.Add(this.ch2MB);
        this.panel5.Controls.Add(this.ch1MB);
        this.panel5.Name = "panel5";
        // 
        // chMB7
        // 
        resources.ApplyResources(this.chMB7, "chMB7");
        this.chMB7.Name = "chMB7";
        this.chMB7.UseVisualStyleBackColor = true;
        this.chMB7.CheckedChanged += new System.EventHandler(this.ch1MB_CheckStateChanged);
        // 
        // btnSelNoneMB
        // 
        this.btnSelNoneMB.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelNoneMB, "btnSelNoneMB");
        this.btnSelNoneMB.Name = "btnSelNoneMB";
        this.btnSelNoneMB.UseVisualStyleBackColor = false;
        this.btnSelNoneMB.Click += new System.EventHandler(this.btnSelNoneMB_Click);
        // 
        // btnSelAllMB
        // 
        this.btnSelAllMB.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelAllMB, "btnSelAllMB");
        this.btnSelAllMB.Name = "btnSelAllMB";
        this.btnSelAllMB.UseVisualStyleBackColor = false;
        this.btnSelAllMB.Click += new System.EventHandler(this.btnSelAllMB_Click);
        // 
        // lblBiosDat
        // 
        resources.ApplyResources(this.lblBiosDat, "lblBiosDat");
        this.lblBiosDat.BackColor = System.Drawing.Color.Transparent;
        this.lblBiosDat.ForeColor = System.Drawing.Color.Blue;
        this.lblBiosDat.MaximumSize = new System.Drawing.Size(90, 13);
        this.lblBiosDat.Name = "lblBiosDat";
        // 
        // lblBiosVer
        // 
        resources.ApplyResources(this.lblBiosVer, "lblBiosVer");
        this.lblBiosVer.BackColor = System.Drawing.Color.Transparent;
        this.lblBiosVer.ForeColor = System.Drawing.Color.Blue;
        this.lblBiosVer.MaximumSize = new System.Drawing.Size(90, 13);
        this.lblBiosVer.Name = "lblBiosVer";
        // 
        // lblBiosVen
        // 
        resources.ApplyResources(this.lblBiosVen, "lblBiosVen");
        this.lblBiosVen.BackColor = System.Drawing.Color.Transparent;
        this.lblBiosVen.ForeColor = System.Drawing.Color.Blue;
        this.lblBiosVen.MaximumSize = new System.Drawing.Size(90, 13);
        this.lblBiosVen.Name = "lblBiosVen";
        // 
        // lblMBsysSer
        // 
        resources.ApplyResources(this.lblMBsysSer, "lblMBsysSer");
        this.lblMBsysSer.BackColor = System.Drawing.Color.Transparent;
        this.lblMBsysSer.ForeColor = System.Drawing.Color.Blue;
        this.lblMBsysSer.MaximumSize = new System.Drawing.Size(150, 13);
        this.lblMBsysSer.Name = "lblMBsysSer";
        // 
        // lblMBsysMod
        // 
        resources.ApplyResources(this.lblMBsysMod, "lblMBsysMod");
        this.lblMBsysMod.BackColor = System.Drawing.Color.Transparent;
        this.lblMBsysMod.ForeColor = System.Drawing.Color.Blue;
        this.lblMBsysMod.MaximumSize = new System.Drawing.Size(125, 13);
        this.lblMBsysMod.Name = "lblMBsysMod";
        // 
        // lblMBman
        // 
        resources.ApplyResources(this.lblMBman, "lblMBman");
        this.lblMBman.BackColor = System.Drawing.Color.Transparent;
        this.lblMBman.ForeColor = System.Drawing.Color.Blue;
        this.lblMBman.MaximumSize = new System.Drawing.Size(132, 13);
        this.lblMBman.Name = "lblMBman";
        // 
        // chMB6
        // 
        resources.ApplyResources(this.chMB6, "chMB6");
        this.chMB6.Name = "chMB6";
        this.chMB6.UseVisualStyleBackColor = true;
        this.chMB6.CheckedChanged += new System.EventHandler(this.ch1MB_CheckStateChanged);
        // 
        // chMB5
        // 
        resources.ApplyResources(this.chMB5, "chMB5");
        this.chMB5.Name = "chMB5";
        this.chMB5.UseVisualStyleBackColor = true;
        this.chMB5.CheckedChanged += new System.EventHandler(this.ch1MB_CheckStateChanged);
        // 
        // chMB4
        // 
        resources.ApplyResources(this.chMB4, "chMB4");
        this.chMB4.Name = "chMB4";
        this.chMB4.UseVisualStyleBackColor = true;
        this.chMB4.CheckedChanged += new System.EventHandler(this.ch1MB_CheckStateChanged);
        // 
        // btnCancelMBConf
        // 
        this.btnCancelMBConf.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnCancelMBConf, "btnCancelMBConf");
        this.btnCancelMBConf.Name = "btnCancelMBConf";
        this.btnCancelMBConf.UseVisualStyleBackColor = false;
        this.btnCancelMBConf.Click += new System.EventHandler(this.btnCancelMBConf_Click);
        // 
        // btnApplyMBConf
        // 
        this.btnApplyMBConf.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnApplyMBConf, "btnApplyMBConf");
        this.btnApplyMBConf.Name = "btnApplyMBConf";
        this.btnApplyMBConf.UseVisualStyleBackColor = false;
        this.btnApplyMBConf.Click += new System.EventHandler(this.btnApplyMBConf_Click);
        // 
        // ch3MB
        // 
        resources.ApplyResources(this.ch3MB, "ch3MB");
        this.ch3MB.Name = "ch3MB";
        this.ch3MB.UseVisualStyleBackColor = true;
        this.ch3MB.CheckedChanged += new System.EventHandler(this.ch1MB_CheckStateChanged);
        // 
        // ch2MB
        // 
        resources.ApplyResources(this.ch2MB, "ch2MB");
        this.ch2MB.Name = "ch2MB";
        this.ch2MB.UseVisualStyleBackColor = true;
        this.ch2MB.CheckedChanged += new System.EventHandler(this.ch1MB_CheckStateChanged);
        // 
        // ch1MB
        // 
        resources.ApplyResources(this.ch1MB, "ch1MB");
        this.ch1MB.Name = "ch1MB";
        this.ch1MB.UseVisualStyleBackColor = true;
        this.ch1MB.CheckedChanged += new System.EventHandler(this.ch1MB_CheckStateChanged);
        // 
        // tabPageMain8
        // 
        this.tabPageMain8.Controls.Add(this.panDispCfg);
        resources.ApplyResources(this.tabPageMain8, "tabPageMain8");
        this.tabPageMain8.Name = "tabPageMain8";
        this.tabPageMain8.UseVisualStyleBackColor = true;
        this.tabPageMain8.Leave += new System.EventHandler(this.tabPage8_Leave);
        // 
        // panDispCfg
        // 
        this.panDispCfg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panDispCfg.Controls.Add(this.panel16);
        this.panDispCfg.Controls.Add(this.panel6);
        resources.ApplyResources(this.panDispCfg, "panDispCfg");
        this.panDispCfg.Name = "panDispCfg";
        // 
        // panel16
        // 
        resources.ApplyResources(this.panel16, "panel16");
        this.panel16.Controls.Add(this.label19);
        this.panel16.Controls.Add(this.ch1Disp);
        this.panel16.Name = "panel16";
        // 
        // label19
        // 
        resources.ApplyResources(this.label19, "label19");
        this.label19.BackColor = System.Drawing.Color.Transparent;
        this.label19.ForeColor = System.Drawing.Color.White;
        this.label19.Name = "label19";
        // 
        // ch1Disp
        // 
        resources.ApplyResources(this.ch1Disp, "ch1Disp");
        this.ch1Disp.Name = "ch1Disp";
        this.ch1Disp.UseVisualStyleBackColor = true;
        // 
        // panel6
        // 
        this.panel6.BackColor = System.Drawing.Color.White;
        this.panel6.Controls.Add(this.panel98);
        this.panel6.Controls.Add(this.btnSelNoneMON);
        this.panel6.Controls.Add(this.btnSelAllMON);
        this.panel6.Controls.Add(this.btnCancelDislConf);
        this.panel6.Controls.Add(this.btnApplyDispConf);
        resources.ApplyResources(this.panel6, "panel6");
        this.panel6.Name = "panel6";
        // 
        // panel98
        // 
        resources.ApplyResources(this.panel98, "panel98");
        this.panel98.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel98.Controls.Add(this.label76);
        this.panel98.Controls.Add(this.panel71);
        this.panel98.Controls.Add(this.label75);
        this.panel98.Controls.Add(this.panel97);
        this.panel98.Controls.Add(this.label11);
        this.panel98.Controls.Add(this.panel67);
        this.panel98.Name = "panel98";
        // 
        // label76
        // 
        resources.ApplyResources(this.label76, "label76");
        this.label76.Name = "label76";
        // 
        // panel71
        // 
        this.panel71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel71.Controls.Add(this.ch8Mon);
        this.panel71.Controls.Add(this.panel99);
        this.panel71.Controls.Add(this.ch13Mon);
        this.panel71.Controls.Add(this.pictureBox23);
        this.panel71.Controls.Add(this.ch12Mon);
        this.panel71.Controls.Add(this.pictureBox22);
        this.panel71.Controls.Add(this.ch10Mon);
        this.panel71.Controls.Add(this.ch11Mon);
        this.panel71.Controls.Add(this.pictureBox20);
        this.panel71.Controls.Add(this.pictureBox19);
        this.panel71.Controls.Add(this.ch9Mon);
        this.panel71.Controls.Add(this.ch7Mon);
        this.panel71.Controls.Add(this.pictureBox18);
        this.panel71.Controls.Add(this.pictureBox17);
        this.panel71.Controls.Add(this.pictureBox16);
        resources.ApplyResources(this.panel71, "panel71");
        this.panel71.Name = "panel71";
        // 
        // ch8Mon
        // 
        resources.ApplyResources(this.ch8Mon, "ch8Mon");
        this.ch8Mon.Name = "ch8Mon";
        this.ch8Mon.UseVisualStyleBackColor = true;
        // 
        // panel99
        // 
        this.panel99.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel99.Controls.Add(this.label77);
        this.panel99.Controls.Add(this.numUpDownDisplLong);
        resources.ApplyResources(this.panel99, "panel99");
        this.panel99.Name = "panel99";
        // 
        // label77
        // 
        resources.ApplyResources(this.label77, "label77");
        this.label77.Name = "label77";
        // 
        // numUpDownDisplLong
        // 
        resources.ApplyResources(this.numUpDownDisplLong, "numUpDownDisplLong");
        this.numUpDownDisplLong.Maximum = new decimal(new int[] {
        60,
        0,
        0,
        0});
        this.numUpDownDisplLong.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.numUpDownDisplLong.Name = "numUpDownDisplLong";
        this.numUpDownDisplLong.Value = new decimal(new int[] {
        3,
        0,
        0,
        0});
        // 
        // ch13Mon
        // 
        resources.ApplyResources(this.ch13Mon, "ch13Mon");
        this.ch13Mon.Name = "ch13Mon";
        this.ch13Mon.UseVisualStyleBackColor = true;
        // 
        // pictureBox23
        // 
        resources.ApplyResources(this.pictureBox23, "pictureBox23");
        this.pictureBox23.Name = "pictureBox23";
        this.pictureBox23.TabStop = false;
        // 
        // ch12Mon
        // 
        resources.ApplyResources(this.ch12Mon, "ch12Mon");
        this.ch12Mon.Name = "ch12Mon";
        this.ch12Mon.UseVisualStyleBackColor = true;
        // 
        // pictureBox22
        // 
        resources.ApplyResources(this.pictureBox22, "pictureBox22");
        this.pictureBox22.Name = "pictureBox22";
        this.pictureBox22.TabStop = false;
        // 
        // ch10Mon
        // 
        resources.ApplyResources(this.ch10Mon, "ch10Mon");
        this.ch10Mon.Name = "ch10Mon";
        this.ch10Mon.UseVisualStyleBackColor = true;
        // 
        // ch11Mon
        // 
        resources.ApplyResources(this.ch11Mon, "ch11Mon");
        this.ch11Mon.Name = "ch11Mon";
        this.ch11Mon.UseVisualStyleBackColor = true;
        // 
        // pictureBox20
        // 
        resources.ApplyResources(this.pictureBox20, "pictureBox20");
        this.pictureBox20.Name = "pictureBox20";
        this.pictureBox20.TabStop = false;
        // 
        // pictureBox19
        // 
        resources.ApplyResources(this.pictureBox19, "pictureBox19");
        this.pictureBox19.Name = "pictureBox19";
        this.pictureBox19.TabStop = false;
        // 
        // ch9Mon
        // 
        resources.ApplyResources(this.ch9Mon, "ch9Mon");
        this.ch9Mon.Name = "ch9Mon";
        this.ch9Mon.UseVisualStyleBackColor = true;
        // 
        // ch7Mon
        // 
        resources.ApplyResources(this.ch7Mon, "ch7Mon");
        this.ch7Mon.Name = "ch7Mon";
        this.ch7Mon.UseVisualStyleBackColor = true;
        // 
        // pictureBox18
        // 
        resources.ApplyResources(this.pictureBox18, "pictureBox18");
        this.pictureBox18.Name = "pictureBox18";
        this.pictureBox18.TabStop = false;
        // 
        // pictureBox17
        // 
        resources.ApplyResources(this.pictureBox17, "pictureBox17");
        this.pictureBox17.Name = "pictureBox17";
        this.pictureBox17.TabStop = false;
        // 
        // pictureBox16
        // 
        resources.ApplyResources(this.pictureBox16, "pictureBox16");
        this.pictureBox16.Name = "pictureBox16";
        this.pictureBox16.TabStop = false;
        // 
        // label75
        // 
        resources.ApplyResources(this.label75, "label75");
        this.label75.Name = "label75";
        // 
        // panel97
        // 
        this.panel97.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel97.Controls.Add(this.ch6Mon);
        this.panel97.Controls.Add(this.panel92);
        resources.ApplyResources(this.panel97, "panel97");
        this.panel97.Name = "panel97";
        // 
        // ch6Mon
        // 
        resources.ApplyResources(this.ch6Mon, "ch6Mon");
        this.ch6Mon.Name = "ch6Mon";
        this.ch6Mon.UseVisualStyleBackColor = true;
        // 
        // panel92
        // 
        this.panel92.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel92.Controls.Add(this.btnSelVF);
        this.panel92.Controls.Add(this.txtBxVideoF);
        this.panel92.Controls.Add(this.label60);
        resources.ApplyResources(this.panel92, "panel92");
        this.panel92.Name = "panel92";
        // 
        // btnSelVF
        // 
        this.btnSelVF.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelVF, "btnSelVF");
        this.btnSelVF.Name = "btnSelVF";
        this.btnSelVF.UseCompatibleTextRendering = true;
        this.btnSelVF.UseMnemonic = false;
        this.btnSelVF.UseVisualStyleBackColor = false;
        this.btnSelVF.Click += new System.EventHandler(this.btnSelVF_Click);
        // 
        // txtBxVideoF
        // 
        resources.ApplyResources(this.txtBxVideoF, "txtBxVideoF");
        this.txtBxVideoF.Name = "txtBxVideoF";
        // 
        // label60
        // 
        resources.ApplyResources(this.label60, "label60");
        this.label60.Name = "label60";
        // 
        // label11
        // 
        resources.ApplyResources(this.label11, "label11");
        this.label11.Name = "label11";
        // 
        // panel67
        // 
        this.panel67.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel67.Controls.Add(this.panel96);
        this.panel67.Controls.Add(this.label10);
        this.panel67.Controls.Add(this.numUpDownDisplShort);
        resources.ApplyResources(this.panel67, "panel67");
        this.panel67.Name = "panel67";
        // 
        // panel96
        // 
        this.panel96.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel96.Controls.Add(this.pictureBox8);
        this.panel96.Controls.Add(this.pictureBox9);
        this.panel96.Controls.Add(this.pictureBox7);
        this.panel96.Controls.Add(this.pictureBox6);
        this.panel96.Controls.Add(this.pictureBox5);
        this.panel96.Controls.Add(this.ch5Mon);
        this.panel96.Controls.Add(this.ch4Mon);
        this.panel96.Controls.Add(this.ch3Mon);
        this.panel96.Controls.Add(this.ch2Mon);
        this.panel96.Controls.Add(this.ch1Mon);
        resources.ApplyResources(this.panel96, "panel96");
        this.panel96.Name = "panel96";
        // 
        // pictureBox8
        // 
        resources.ApplyResources(this.pictureBox8, "pictureBox8");
        this.pictureBox8.Name = "pictureBox8";
        this.pictureBox8.TabStop = false;
        // 
        // pictureBox9
        // 
        resources.ApplyResources(this.pictureBox9, "pictureBox9");
        this.pictureBox9.Name = "pictureBox9";
        this.pictureBox9.TabStop = false;
        // 
        // pictureBox7
        // 
        resources.ApplyResources(this.pictureBox7, "pictureBox7");
        this.pictureBox7.Name = "pictureBox7";
        this.pictureBox7.TabStop = false;
        // 
        // pictureBox6
        // 
        resources.ApplyResources(this.pictureBox6, "pictureBox6");
        this.pictureBox6.Name = "pictureBox6";
        this.pictureBox6.TabStop = false;
        // 
        // pictureBox5
        // 
        resources.ApplyResources(this.pictureBox5, "pictureBox5");
        this.pictureBox5.Name = "pictureBox5";
        this.pictureBox5.TabStop = false;
        // 
        // ch5Mon
        // 
        resources.ApplyResources(this.ch5Mon, "ch5Mon");
        this.ch5Mon.Name = "ch5Mon";
        this.ch5Mon.UseVisualStyleBackColor = true;
        // 
        // ch4Mon
        // 
        resources.ApplyResources(this.ch4Mon, "ch4Mon");
        this.ch4Mon.Name = "ch4Mon";
        this.ch4Mon.UseVisualStyleBackColor = true;
        // 
        // ch3Mon
        // 
        resources.ApplyResources(this.ch3Mon, "ch3Mon");
        this.ch3Mon.Name = "ch3Mon";
        this.ch3Mon.UseVisualStyleBackColor = true;
        // 
        // ch2Mon
        // 
        resources.ApplyResources(this.ch2Mon, "ch2Mon");
        this.ch2Mon.Name = "ch2Mon";
        this.ch2Mon.UseVisualStyleBackColor = true;
        // 
        // ch1Mon
        // 
        resources.ApplyResources(this.ch1Mon, "ch1Mon");
        this.ch1Mon.Name = "ch1Mon";
        this.ch1Mon.UseVisualStyleBackColor = true;
        // 
        // label10
        // 
        resources.ApplyResources(this.label10, "label10");
        this.label10.Name = "label10";
        // 
        // numUpDownDisplShort
        // 
        resources.ApplyResources(this.numUpDownDisplShort, "numUpDownDisplShort");
        this.numUpDownDisplShort.Maximum = new decimal(new int[] {
        3600,
        0,
        0,
        0});
        this.numUpDownDisplShort.Minimum = new decimal(new int[] {
        2,
        0,
        0,
        0});
        this.numUpDownDisplShort.Name = "numUpDownDisplShort";
        this.numUpDownDisplShort.Value = new decimal(new int[] {
        3,
        0,
        0,
        0});
        // 
        // btnSelNoneMON
        // 
        this.btnSelNoneMON.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelNoneMON, "btnSelNoneMON");
        this.btnSelNoneMON.Name = "btnSelNoneMON";
        this.btnSelNoneMON.UseVisualStyleBackColor = false;
        this.btnSelNoneMON.Click += new System.EventHandler(this.btnSelNoneMON_Click);
        // 
        // btnSelAllMON
        // 
        this.btnSelAllMON.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelAllMON, "btnSelAllMON");
        this.btnSelAllMON.Name = "btnSelAllMON";
        this.btnSelAllMON.UseVisualStyleBackColor = false;
        this.btnSelAllMON.Click += new System.EventHandler(this.btnSelAllMON_Click);
        // 
        // btnCancelDislConf
        // 
        this.btnCancelDislConf.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnCancelDislConf, "btnCancelDislConf");
        this.btnCancelDislConf.Name = "btnCancelDislConf";
        this.btnCancelDislConf.UseVisualStyleBackColor = false;
        this.btnCancelDislConf.Click += new System.EventHandler(this.btnCancelDislConf_Click);
        // 
        // btnApplyDispConf
        // 
        this.btnApplyDispConf.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnApplyDispConf, "btnApplyDispConf");
        this.btnApplyDispConf.Name = "btnApplyDispConf";
        this.btnApplyDispConf.UseVisualStyleBackColor = false;
        this.btnApplyDispConf.Click += new System.EventHandler(this.btnApplyDispConf_Click);
        // 
        // tabPageMain9
        // 
        this.tabPageMain9.Controls.Add(this.panel22);
        resources.ApplyResources(this.tabPageMain9, "tabPageMain9");
        this.tabPageMain9.Name = "tabPageMain9";
        this.tabPageMain9.UseVisualStyleBackColor = true;
        // 
        // panel22
        // 
        this.panel22.BackColor = System.Drawing.Color.White;
        this.panel22.Controls.Add(this.panel25);
        this.panel22.Controls.Add(this.panel26);
        resources.ApplyResources(this.panel22, "panel22");
        this.panel22.Name = "panel22";
        // 
        // panel25
        // 
        resources.ApplyResources(this.panel25, "panel25");
        this.panel25.Controls.Add(this.label32);
        this.panel25.Controls.Add(this.checkBox1);
        this.panel25.Name = "panel25";
        // 
        // label32
        // 
        resources.ApplyResources(this.label32, "label32");
        this.label32.BackColor = System.Drawing.Color.Transparent;
        this.label32.ForeColor = System.Drawing.Color.White;
        this.label32.Name = "label32";
        // 
        // checkBox1
        // 
        resources.ApplyResources(this.checkBox1, "checkBox1");
        this.checkBox1.Name = "checkBox1";
        this.checkBox1.UseVisualStyleBackColor = true;
        // 
        // panel26
        // 
        this.panel26.BackColor = System.Drawing.Color.White;
        this.panel26.Controls.Add(this.panel72);
        this.panel26.Controls.Add(this.btnSelNoneSOUND);
        this.panel26.Controls.Add(this.btnSelAllSOUND);
        this.panel26.Controls.Add(this.panel70);
        this.panel26.Controls.Add(this.panel69);
        this.panel26.Controls.Add(this.panel68);
        this.panel26.Controls.Add(this.btnConcelSound);
        this.panel26.Controls.Add(this.btnApplySound);
        resources.ApplyResources(this.panel26, "panel26");
        this.panel26.Name = "panel26";
        // 
        // panel72
        // 
        this.panel72.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel72.Controls.Add(this.pictureBox10);
        this.panel72.Controls.Add(this.ch3Sound);
        resources.ApplyResources(this.panel72, "panel72");
        this.panel72.Name = "panel72";
        // 
        // pictureBox10
        // 
        resources.ApplyResources(this.pictureBox10, "pictureBox10");
        this.pictureBox10.Name = "pictureBox10";
        this.pictureBox10.TabStop = false;
        // 
        // ch3Sound
        // 
        resources.ApplyResources(this.ch3Sound, "ch3Sound");
        this.ch3Sound.Name = "ch3Sound";
        this.ch3Sound.UseVisualStyleBackColor = true;
        this.ch3Sound.CheckedChanged += new System.EventHandler(this.ch1Sound_CheckStateChanged);
        // 
        // btnSelNoneSOUND
        // 
        this.btnSelNoneSOUND.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelNoneSOUND, "btnSelNoneSOUND");
        this.btnSelNoneSOUND.Name = "btnSelNoneSOUND";
        this.btnSelNoneSOUND.UseVisualStyleBackColor = false;
        this.btnSelNoneSOUND.Click += new System.EventHandler(this.btnSelNoneSOUND_Click);
        // 
        // btnSelAllSOUND
        // 
        this.btnSelAllSOUND.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelAllSOUND, "btnSelAllSOUND");
        this.btnSelAllSOUND.Name = "btnSelAllSOUND";
        this.btnSelAllSOUND.UseVisualStyleBackColor = false;
        this.btnSelAllSOUND.Click += new System.EventHandler(this.btnSelAllSOUND_Click);
        // 
        // panel70
        // 
        this.panel70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel70.Controls.Add(this.label50);
        this.panel70.Controls.Add(this.label51);
        this.panel70.Controls.Add(this.numUpDownSound);
        resources.ApplyResources(this.panel70, "panel70");
        this.panel70.Name = "panel70";
        // 
        // label50
        // 
        resources.ApplyResources(this.label50, "label50");
        this.label50.Name = "label50";
        // 
        // label51
        // 
        resources.ApplyResources(this.label51, "label51");
        this.label51.Name = "label51";
        // 
        // numUpDownSound
        // 
        resources.ApplyResources(this.numUpDownSound, "numUpDownSound");
        this.numUpDownSound.Maximum = new decimal(new int[] {
        60,
        0,
        0,
        0});
        this.numUpDownSound.Minimum = new decimal(new int[] {
        2,
        0,
        0,
        0});
        this.numUpDownSound.Name = "numUpDownSound";
        this.numUpDownSound.Value = new decimal(new int[] {
        3,
        0,
        0,
        0});
        // 
        // panel69
        // 
        this.panel69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel69.Controls.Add(this.ch4Sound);
        this.panel69.Controls.Add(this.ch1Sound);
        this.panel69.Controls.Add(this.btnSelSoundFile);
        this.panel69.Controls.Add(this.txtBxSoundPath);
        this.panel69.Controls.Add(this.label52);
        resources.ApplyResources(this.panel69, "panel69");
        this.panel69.Name = "panel69";
        // 
        // ch4Sound
        // 
        resources.ApplyResources(this.ch4Sound, "ch4Sound");
        this.ch4Sound.Name = "ch4Sound";
        this.ch4Sound.UseVisualStyleBackColor = true;
        // 
        // ch1Sound
        // 
        resources.ApplyResources(this.ch1Sound, "ch1Sound");
        this.ch1Sound.Name = "ch1Sound";
        this.ch1Sound.UseVisualStyleBackColor = true;
        this.ch1Sound.CheckedChanged += new System.EventHandler(this.ch1Sound_CheckStateChanged);
        // 
        // btnSelSoundFile
        // 
        this.btnSelSoundFile.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelSoundFile, "btnSelSoundFile");
        this.btnSelSoundFile.Name = "btnSelSoundFile";
        this.btnSelSoundFile.UseVisualStyleBackColor = false;
        this.btnSelSoundFile.Click += new System.EventHandler(this.btnSelSoundFile_Click_1);
        // 
        // txtBxSoundPath
        // 
        resources.ApplyResources(this.txtBxSoundPath, "txtBxSoundPath");
        this.txtBxSoundPath.Name = "txtBxSoundPath";
        this.txtBxSoundPath.ReadOnly = true;
        // 
        // label52
        // 
        resources.ApplyResources(this.label52, "label52");
        this.label52.Name = "label52";
        // 
        // panel68
        // 
        this.panel68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel68.Controls.Add(this.ch5Sound);
        this.panel68.Controls.Add(this.ch2Sound);
        this.panel68.Controls.Add(this.rb5S);
        this.panel68.Controls.Add(this.rb4S);
        this.panel68.Controls.Add(this.rb3S);
        this.panel68.Controls.Add(this.rb2S);
        this.panel68.Controls.Add(this.rb1S);
        resources.ApplyResources(this.panel68, "panel68");
        this.panel68.Name = "panel68";
        // 
        // ch5Sound
        // 
        resources.ApplyResources(this.ch5Sound, "ch5Sound");
        this.ch5Sound.Name = "ch5Sound";
        this.ch5Sound.UseVisualStyleBackColor = true;
        // 
        // ch2Sound
        // 
        resources.ApplyResources(this.ch2Sound, "ch2Sound");
        this.ch2Sound.Name = "ch2Sound";
        this.ch2Sound.UseVisualStyleBackColor = true;
        this.ch2Sound.CheckedChanged += new System.EventHandler(this.ch1Sound_CheckStateChanged);
        // 
        // rb5S
        // 
        resources.ApplyResources(this.rb5S, "rb5S");
        this.rb5S.Name = "rb5S";
        this.rb5S.TabStop = true;
        this.rb5S.UseVisualStyleBackColor = true;
        // 
        // rb4S
        // 
        resources.ApplyResources(this.rb4S, "rb4S");
        this.rb4S.Name = "rb4S";
        this.rb4S.TabStop = true;
        this.rb4S.UseVisualStyleBackColor = true;
        // 
        // rb3S
        // 
        resources.ApplyResources(this.rb3S, "rb3S");
        this.rb3S.Name = "rb3S";
        this.rb3S.TabStop = true;
        this.rb3S.UseVisualStyleBackColor = true;
        // 
        // rb2S
        // 
        resources.ApplyResources(this.rb2S, "rb2S");
        this.rb2S.Name = "rb2S";
        this.rb2S.TabStop = true;
        this.rb2S.UseVisualStyleBackColor = true;
        // 
        // rb1S
        // 
        resources.ApplyResources(this.rb1S, "rb1S");
        this.rb1S.Name = "rb1S";
        this.rb1S.TabStop = true;
        this.rb1S.UseVisualStyleBackColor = true;
        // 
        // btnConcelSound
        // 
        this.btnConcelSound.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnConcelSound, "btnConcelSound");
        this.btnConcelSound.Name = "btnConcelSound";
        this.btnConcelSound.UseVisualStyleBackColor = false;
        this.btnConcelSound.Click += new System.EventHandler(this.btnConcelSound_Click);
        // 
        // btnApplySound
        // 
        this.btnApplySound.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnApplySound, "btnApplySound");
        this.btnApplySound.Name = "btnApplySound";
        this.btnApplySound.UseVisualStyleBackColor = false;
        this.btnApplySound.Click += new System.EventHandler(this.btnApplySound_Click);
        // 
        // tabPageMain10
        // 
        this.tabPageMain10.Controls.Add(this.panel27);
        resources.ApplyResources(this.tabPageMain10, "tabPageMain10");
        this.tabPageMain10.Name = "tabPageMain10";
        this.tabPageMain10.UseVisualStyleBackColor = true;
        // 
        // panel27
        // 
        this.panel27.BackColor = System.Drawing.Color.White;
        this.panel27.Controls.Add(this.panel30);
        this.panel27.Controls.Add(this.panel41);
        resources.ApplyResources(this.panel27, "panel27");
        this.panel27.Name = "panel27";
        // 
        // panel30
        // 
        resources.ApplyResources(this.panel30, "panel30");
        this.panel30.Controls.Add(this.label39);
        this.panel30.Controls.Add(this.checkBox2);
        this.panel30.Name = "panel30";
        // 
        // label39
        // 
        resources.ApplyResources(this.label39, "label39");
        this.label39.BackColor = System.Drawing.Color.Transparent;
        this.label39.ForeColor = System.Drawing.Color.White;
        this.label39.Name = "label39";
        // 
        // checkBox2
        // 
        resources.ApplyResources(this.checkBox2, "checkBox2");
        this.checkBox2.Name = "checkBox2";
        this.checkBox2.UseVisualStyleBackColor = true;
        // 
        // panel41
        // 
        this.panel41.BackColor = System.Drawing.Color.White;
        this.panel41.Controls.Add(this.btnSelAllNET);
        this.panel41.Controls.Add(this.btnSelNoneNET);
        this.panel41.Controls.Add(this.cmbNetConfig);
        this.panel41.Controls.Add(this.panel65);
        this.panel41.Controls.Add(this.groupBox2);
        this.panel41.Controls.Add(this.groupBox1);
        this.panel41.Controls.Add(this.btnConcelEthNet);
        this.panel41.Controls.Add(this.btnApplyEthNet);
        resources.ApplyResources(this.panel41, "panel41");
        this.panel41.Name = "panel41";
        // 
        // btnSelAllNET
        // 
        this.btnSelAllNET.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelAllNET, "btnSelAllNET");
        this.btnSelAllNET.Name = "btnSelAllNET";
        this.btnSelAllNET.UseVisualStyleBackColor = false;
        this.btnSelAllNET.Click += new System.EventHandler(this.btnSelAllNET_Click);
        // 
        // btnSelNoneNET
        // 
        this.btnSelNoneNET.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnSelNoneNET, "btnSelNoneNET");
        this.btnSelNoneNET.Name = "btnSelNoneNET";
        this.btnSelNoneNET.UseVisualStyleBackColor = false;
        this.btnSelNoneNET.Click += new System.EventHandler(this.btnSelNoneNET_Click);
        // 
        // cmbNetConfig
        // 
        this.cmbNetConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbNetConfig.FormattingEnabled = true;
        resources.ApplyResources(this.cmbNetConfig, "cmbNetConfig");
        this.cmbNetConfig.Name = "cmbNetConfig";
        this.cmbNetConfig.SelectedIndexChanged += new System.EventHandler(this.cmbNetConfig_SelectedIndexChanged);
        // 
        // panel65
        // 
        this.panel65.BackColor = System.Drawing.Color.Gainsboro;
        this.panel65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel65.Controls.Add(this.lblMAC);
        this.panel65.Controls.Add(this.lblIP);
        this.panel65.Controls.Add(this.label59);
        this.panel65.Controls.Add(this.label060);
        resources.ApplyResources(this.panel65, "panel65");
        this.panel65.Name = "panel65";
        // 
        // lblMAC
        // 
        resources.ApplyResources(this.lblMAC, "lblMAC");
        this.lblMAC.Name = "lblMAC";
        // 
        // lblIP
        // 
        resources.ApplyResources(this.lblIP, "lblIP");
        this.lblIP.Name = "lblIP";
        // 
        // label59
        // 
        resources.ApplyResources(this.label59, "label59");
        this.label59.Name = "label59";
        // 
        // label060
        // 
        resources.ApplyResources(this.label060, "label060");
        this.label060.Name = "label060";
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.ch4Net);
        this.groupBox2.Controls.Add(this.ch3Net);
        this.groupBox2.Controls.Add(this.ch2Net);
        this.groupBox2.Controls.Add(this.ch1Net);
        resources.ApplyResources(this.groupBox2, "groupBox2");
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.TabStop = false;
        // 
        // ch4Net
        // 
        resources.ApplyResources(this.ch4Net, "ch4Net");
        this.ch4Net.Name = "ch4Net";
        this.ch4Net.UseVisualStyleBackColor = true;
        this.ch4Net.CheckedChanged += new System.EventHandler(this.ch1Net_CheckStateChanged);
        // 
        // ch3Net
        // 
        resources.ApplyResources(this.ch3Net, "ch3Net");
        this.ch3Net.Name = "ch3Net";
        this.ch3Net.UseVisualStyleBackColor = true;
        this.ch3Net.CheckedChanged += new System.EventHandler(this.ch1Net_CheckStateChanged);
        // 
        // ch2Net
        // 
        resources.ApplyResources(this.ch2Net, "ch2Net");
        this.ch2Net.Name = "ch2Net";
        this.ch2Net.UseVisualStyleBackColor = true;
        this.ch2Net.CheckedChanged += new System.EventHandler(this.ch1Net_CheckStateChanged);
        // 
        // ch1Net
        // 
        resources.ApplyResources(this.ch1Net, "ch1Net");
        this.ch1Net.Name = "ch1Net";
        this.ch1Net.UseVisualStyleBackColor = true;
        this.ch1Net.CheckedChanged += new System.EventHandler(this.ch1Net_CheckStateChanged);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.btnBrowseNet);
        this.groupBox1.Controls.Add(this.txtBxNetPath);
        this.groupBox1.Controls.Add(this.cmbTransSize);
        this.groupBox1.Controls.Add(this.label54);
        this.groupBox1.Controls.Add(this.label53);
        resources.ApplyResources(this.groupBox1, "groupBox1");
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.TabStop = false;
        // 
        // btnBrowseNet
        // 
        this.btnBrowseNet.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnBrowseNet, "btnBrowseNet");
        this.btnBrowseNet.Name = "btnBrowseNet";
        this.btnBrowseNet.UseVisualStyleBackColor = false;
        this.btnBrowseNet.Click += new System.EventHandler(this.btnBrowseNet_Click);
        // 
        // txtBxNetPath
        // 
        resources.ApplyResources(this.txtBxNetPath, "txtBxNetPath");
        this.txtBxNetPath.Name = "txtBxNetPath";
        // 
        // cmbTransSize
        // 
        this.cmbTransSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbTransSize.FormattingEnabled = true;
        this.cmbTransSize.Items.AddRange(new object[] {
        resources.GetString("cmbTransSize.Items"),
        resources.GetString("cmbTransSize.Items1")});
        resources.ApplyResources(this.cmbTransSize, "cmbTransSize");
        this.cmbTransSize.Name = "cmbTransSize";
        // 
        // label54
        // 
        resources.ApplyResources(this.label54, "label54");
        this.label54.Name = "label54";
        // 
        // label53
        // 
        resources.ApplyResources(this.label53, "label53");
        this.label53.Name = "label53";
        // 
        // btnConcelEthNet
        // 
        this.btnConcelEthNet.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnConcelEthNet, "btnConcelEthNet");
        this.btnConcelEthNet.Name = "btnConcelEthNet";
        this.btnConcelEthNet.UseVisualStyleBackColor = false;
        this.btnConcelEthNet.Click += new System.EventHandler(this.btnConcelEthNet_Click);
        // 
        // btnApplyEthNet
        // 
        this.btnApplyEthNet.BackColor = System.Drawing.SystemColors.ButtonFace;
        resources.ApplyResources(this.btnApplyEthNet, "btnApplyEthNet");
        this.btnApplyEthNet.Name = "btnApplyEthNet";
        this.btnApplyEthNet.UseVisualStyleBackColor = false;
        this.btnApplyEthNet.Click += new System.EventHandler(this.btnApplyEthNet_Click);
        // 
        // tabPageMain11
        // 
        this.tabPageMain11.Controls.Add(this.panProcInfo);
        resources.ApplyResources(this.tabPageMain11, "tabPageMain11");
        this.tabPageMain11.Name = "tabPageMain11";
        this.tabPageMain11.UseVisualStyleBackColor = true;
        // 
        // panProcInfo
        // 
        this.panProcInfo.BackColor = System.Drawing.Color.White;
        resources.ApplyResources(this.panProcInfo, "panProcInfo");
        this.panProcInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panProcInfo.Controls.Add(this.panel9);
        this.panProcInfo.Controls.Add(this.tabControlProc);
        this.panProcInfo.Name = "panProcInfo";
        // 
        // panel9
        // 
        resources.ApplyResources(this.panel9, "panel9");
        this.panel9.Controls.Add(this.label12);
        this.panel9.Name = "panel9";
        // 
        // label12
        // 
        resources.ApplyResources(this.label12, "label12");
        this.label12.BackColor = System.Drawing.Color.Transparent;
        this.label12.ForeColor = System.Drawing.Color.White;
        this.label12.Name = "label12";
        // 
        // tabControlProc
        // 
        this.tabControlProc.Controls.Add(this.tabPage20);
        this.tabControlProc.Controls.Add(this.tabPage17);
        this.tabControlProc.Controls.Add(this.tabPage18);
        this.tabControlProc.Controls.Add(this.tabPage19);
        resources.ApplyResources(this.tabControlProc, "tabControlProc");
        this.tabControlProc.Name = "tabControlProc";
        this.tabControlProc.SelectedIndex = 0;
        // 
        // tabPage20
        // 
        this.tabPage20.Controls.Add(this.listSum);
        resources.ApplyResources(this.tabPage20, "tabPage20");
        this.tabPage20.Name = "tabPage20";
        this.tabPage20.UseVisualStyleBackColor = true;
        // 
        // listSum
        // 
        this.listSum.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader15,
        this.columnHeader16});
        resources.ApplyResources(this.listSum, "listSum");
        this.listSum.Name = "listSum";
        this.listSum.UseCompatibleStateImageBehavior = false;
        this.listSum.View = System.Windows.Forms.View.Details;
        // 
        // columnHeader15
        // 
        resources.ApplyResources(this.columnHeader15, "columnHeader15");
        // 
        // columnHeader16
        // 
        resources.ApplyResources(this.columnHeader16, "columnHeader16");
        // 
        // tabPage17
        // 
        this.tabPage17.Controls.Add(this.lstvG);
        resources.ApplyResources(this.tabPage17, "tabPage17");
        this.tabPage17.Name = "tabPage17";
        this.tabPage17.UseVisualStyleBackColor = true;
        // 
        // lstvG
        // 
        this.lstvG.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader1,
        this.columnHeader2});
        resources.ApplyResources(this.lstvG, "lstvG");
        this.lstvG.Name = "lstvG";
        this.lstvG.UseCompatibleStateImageBehavior = false;
        this.lstvG.View = System.Windows.Forms.View.Details;
        // 
        // columnHeader1
        // 
        resources.ApplyResources(this.columnHeader1, "columnHeader1");
        // 
        // columnHeader2
        // 
        resources.ApplyResources(this.columnHeader2, "columnHeader2");
        // 
        // tabPage18
        // 
        this.tabPage18.Controls.Add(this.lstvF);
        resources.ApplyResources(this.tabPage18, "tabPage18");
        this.tabPage18.Name = "tabPage18";
        this.tabPage18.UseVisualStyleBackColor = true;
        // 
        // lstvF
        // 
        this.lstvF.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader3,
        this.columnHeader4});
        resources.ApplyResources(this.lstvF, "lstvF");
        this.lstvF.Name = "lstvF";
        this.lstvF.UseCompatibleStateImageBehavior = false;
        this.lstvF.View = System.Windows.Forms.View.Details;
        // 
        // columnHeader3
        // 
        resources.ApplyResources(this.columnHeader3, "columnHeader3");
        // 
        // columnHeader4
        // 
        resources.ApplyResources(this.columnHeader4, "columnHeader4");
        // 
        // tabPage19
        // 
        this.tabPage19.Controls.Add(this.lstvTLB2);
        this.tabPage19.Controls.Add(this.lstvTLB);
        resources.ApplyResources(this.tabPage19, "tabPage19");
        this.tabPage19.Name = "tabPage19";
        this.tabPage19.UseVisualStyleBackColor = true;
        // 
        // lstvTLB2
        // 
        this.lstvTLB2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader60,
        this.columnHeader61});
        resources.ApplyResources(this.lstvTLB2, "lstvTLB2");
        this.lstvTLB2.Name = "lstvTLB2";
        this.lstvTLB2.UseCompatibleStateImageBehavior = false;
        this.lstvTLB2.View = System.Windows.Forms.View.Details;
        // 
        // columnHeader60
        // 
        resources.ApplyResources(this.columnHeader60, "columnHeader60");
        // 
        // columnHeader61
        // 
        resources.ApplyResources(this.columnHeader61, "columnHeader61");
        // 
        // lstvTLB
        // 
        this.lstvTLB.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader5,
        this.columnHeader6,
        this.columnHeader7,
        this.columnHeader8,
        this.columnHeader9});
        resources.ApplyResources(this.lstvTLB, "lstvTLB");
        this.lstvTLB.Name = "lstvTLB";
        this.lstvTLB.UseCompatibleStateImageBehavior = false;
        this.lstvTLB.View = System.Windows.Forms.View.Details;
        // 
        // columnHeader5
        // 
        resources.ApplyResources(this.columnHeader5, "columnHeader5");
        // 
        // columnHeader6
        // 
        resources.ApplyResources(this.columnHeader6, "columnHeader6");
        // 
        // columnHeader7
        // 
        resources.ApplyResources(this.columnHeader7, "columnHeader7");
        // 
        // columnHeader8
        // 
        resources.ApplyResources(this.columnHeader8, "columnHeader8");
        // 
        // columnHeader9
        // 
        resources.ApplyResources(this.columnHeader9, "columnHeader9");
        // 
        // tabPageMain12
        // 
        this.tabPageMain12.Controls.Add(this.panel17);
        resources.ApplyResources(this.tabPageMain12, "tabPageMain12");
        this.tabPageMain12.Name = "tabPageMain12";
        this.tabPageMain12.UseVisualStyleBackColor = true;
        // 
        // panel17
        // 
        this.panel17.BackColor = System.Drawing.Color.White;
        this.panel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel17.Controls.Add(this.listvDandR);
        this.panel17.Controls.Add(this.panel18);
        resources.ApplyResources(this.panel17, "panel17");
        this.panel17.Name = "panel17";
        // 
        // listvDandR
        // 
        this.listvDandR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.listvDandR.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader11,
        this.columnHeader12});
        this.listvDandR.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
        resources.ApplyResources(this.listvDandR, "listvDandR");
        this.listvDandR.Name = "listvDandR";
        this.listvDandR.UseCompatibleStateImageBehavior = false;
        this.listvDandR.View = System.Windows.Forms.View.Details;
        // 
        // columnHeader11
        // 
        resources.ApplyResources(this.columnHeader11, "columnHeader11");
        // 
        // columnHeader12
        // 
        resources.ApplyResources(this.columnHeader12, "columnHeader12");
        // 
        // panel18
        // 
        resources.ApplyResources(this.panel18, "panel18");
        this.panel18.Controls.Add(this.label21);
        this.panel18.Name = "panel18";
        // 
        // label21
        // 
        resources.ApplyResources(this.label21, "label21");
        this.label21.BackColor = System.Drawing.Color.Transparent;
        this.label21.ForeColor = System.Drawing.Color.White;
        this.label21.Name = "label21";
        // 
        // tabPageMain13
        // 
        this.tabPageMain13.Controls.Add(this.panel19);
        resources.ApplyResources(this.tabPageMain13, "tabPageMain13");
        this.tabPageMain13.Name = "tabPageMain13";
        this.tabPageMain13.UseVisualStyleBackColor = true;
        // 
        // panel19
        // 
        this.panel19.BackColor = System.Drawing.Color.White;
        this.panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel19.Controls.Add(this.tabControlHdd);
        this.panel19.Controls.Add(this.panel20);
        resources.ApplyResources(this.panel19, "panel19");
        this.panel19.Name = "panel19";
        // 
        // tabControlHdd
        // 
        this.tabControlHdd.Controls.Add(this.tabPage3);
        this.tabControlHdd.Controls.Add(this.tabPage4);
        resources.ApplyResources(this.tabControlHdd, "tabControlHdd");
        this.tabControlHdd.Name = "tabControlHdd";
        this.tabControlHdd.SelectedIndex = 0;
        // 
        // tabPage3
        // 
        this.tabPage3.Controls.Add(this.lstvHDD);
        resources.ApplyResources(this.tabPage3, "tabPage3");
        this.tabPage3.Name = "tabPage3";
        this.tabPage3.UseVisualStyleBackColor = true;
        // 
        // lstvHDD
        // 
        this.lstvHDD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader13,
        this.columnHeader14});
        this.lstvHDD.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
        resources.ApplyResources(this.lstvHDD, "lstvHDD");
        this.lstvHDD.Name = "lstvHDD";
        this.lstvHDD.UseCompatibleStateImageBehavior = false;
        this.lstvHDD.View = System.Windows.Forms.View.Details;
        // 
        // columnHeader13
        // 
        resources.ApplyResources(this.columnHeader13, "columnHeader13");
        // 
        // columnHeader14
        // 
        resources.ApplyResources(this.columnHeader14, "columnHeader14");
        // 
        // tabPage4
        // 
        this.tabPage4.Controls.Add(this.lvSmart);
        resources.ApplyResources(this.tabPage4, "tabPage4");
        this.tabPage4.Name = "tabPage4";
        this.tabPage4.UseVisualStyleBackColor = true;
        // 
        // lvSmart
        // 
        this.lvSmart.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader47,
        this.columnHeader48,
        this.columnHeader49,
        this.columnHeader50,
        this.columnHeader51,
        this.columnHeader52});
        resources.ApplyResources(this.lvSmart, "lvSmart");
        this.lvSmart.Name = "lvSmart";
        this.lvSmart.UseCompatibleStateImageBehavior = false;
        this.lvSmart.View = System.Windows.Forms.View.Details;
        // 
        // columnHeader47
        // 
        resources.ApplyResources(this.columnHeader47, "columnHeader47");
        // 
        // columnHeader48
        // 
        resources.ApplyResources(this.columnHeader48, "columnHeader48");
        // 
        // columnHeader49
        // 
        resources.ApplyResources(this.columnHeader49, "columnHeader49");
        // 
        // columnHeader50
        // 
        resources.ApplyResources(this.columnHeader50, "columnHeader50");
        // 
        // columnHeader51
        // 
        resources.ApplyResources(this.columnHeader51, "columnHeader51");
        // 
        // columnHeader52
        // 
        resources.ApplyResources(this.columnHeader52, "columnHeader52");
        // 
        // panel20
        // 
        resources.ApplyResources(this.panel20, "panel20");
        this.panel20.Controls.Add(this.label22);
        this.panel20.Name = "panel20";
        // 
        // label22
        // 
        resources.ApplyResources(this.label22, "label22");
        this.label22.BackColor = System.Drawing.Color.Transparent;
        this.label22.ForeColor = System.Drawing.Color.White;
        this.label22.Name = "label22";
        // 
        // tabPageMain14
        // 
        this.tabPageMain14.Controls.Add(this.panel35);
        resources.ApplyResources(this.tabPageMain14, "tabPageMain14");
        this.tabPageMain14.Name = "tabPageMain14";
        this.tabPageMain14.UseVisualStyleBackColor = true;
        // 
        // panel35
        // 
        this.panel35.BackColor = System.Drawing.Color.White;
		}
    }
}
