using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace MinoVo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The network panels: Ethernet for the wired cards as one group, Ethernet 2 for each card
		/// alone, and WiFi, the stand-in over the loopback where the machine has no wireless card.
		/// A card's gateway (strDG) and transfer folder (strDest) come from its settings section
		/// when they are there; the folder is the writable one otherwise.
		/// </summary>
		private void AddNetDevices()
		{
			NetworkInterface[] pCards = Module1.GetNetCards();
			EthnetCfgGen pGenCfg = new EthnetCfgGen();
			pGenCfg.arrlNetCfg = new ArrayList();
			for (int i = 0; i < pCards.Length; i++)
			{
				pGenCfg.arrlNetCfg.Add(GetNetCfg(pCards[i], i));
			}
			if (pCards.Length > 0)
			{
				AddDevice(new myControlsEthnet(), enTypeTest.enNET, 0, pGenCfg, "Net", "Ethernet", pCards.Length + " network card(s)");
			}
			for (int i = 0; i < pCards.Length; i++)
			{
				AddDevice(new myControlsEthnet2(), enTypeTest.enNET, i, GetNetCfg(pCards[i], i), "Net" + i, "Ethernet 2", pCards[i].Name);
			}
			if (!NetworkInterface.GetAllNetworkInterfaces().Any(n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211))
			{
				WiFiAdapter pWiFi = new WiFiAdapter();
				WiFiCfg wifiCfg = new WiFiCfg();
				wifiCfg.isGeneric = wifiCfg.isSignal = wifiCfg.iPingGate = wifiCfg.iTrasfer = wifiCfg.iInternetTest = 1;
				wifiCfg.bIgnoreSSID = true;
				wifiCfg.strSSID = pWiFi.SSID;
				wifiCfg.iSigPwr = (int)nuWiFiPwrSignal.Value;
				wifiCfg.iTransferSize = 5;
				wifiCfg.strDest = ini.ReadString("WiFi0", "strDest", gCfg.strWriteablePath);
				wifiCfg.strCardName = pWiFi.Name;
				wifiCfg.strIP = Module1.GetNetIP(pWiFi.Card);
				wifiCfg.strMAC = Module1.GetNetMAC(pWiFi.Card);
				wifiCfg.strGUID = pWiFi.Card.Id;
				wifiCfg.strDG = ini.ReadString("WiFi0", "strDG", pWiFi.Gateway);
				AddDevice(new myControlsWiFi(), enTypeTest.enWIFI, 0, wifiCfg, "WiFi0", "WiFi", pWiFi.Name);
			}
		}

		private NetCfg GetNetCfg(NetworkInterface pCard, int indx)
		{
			return Module1.GetNetCardCfg(pCard, indx, ini.ReadString("Net" + indx, "strDG", "127.0.0.1"),
				ini.ReadString("Net" + indx, "strDest", gCfg.strWriteablePath));
		}

		/// <summary>
		/// The Ethernet page shows one card of the group at a time, the one chosen here: its
		/// sub-tests, transfer size and folder, address and MAC.
		/// </summary>
		private void cmbNetConfig_SelectedIndexChanged(object sender, EventArgs e)
		{
			EthnetCfgGen pCfg = pCurControl == null ? null : pCurControl._pCfg as EthnetCfgGen;
			if (pCfg != null && cmbNetConfig.SelectedIndex >= 0)
			{
				Module1.SetEthnetGenCheckBoxes(pCfg, _pCbNet, cmbTransSize, txtBxNetPath, cmbNetConfig.SelectedIndex);
				NetCfg pCard = (NetCfg)pCfg.arrlNetCfg[cmbNetConfig.SelectedIndex];
				lblIP.Text = pCard.strIP;
				lblMAC.Text = pCard.strMAC;
			}
		}

		/// <summary>
		/// Fills the network pages for a panel's config: the Ethernet page lists the group's cards
		/// in cmbNetConfig, the Ethernet 2 page shows its card's sub-tests, address and MAC, and the
		/// information pages list the cards (cmbNet) or show the one card (listvNet2).
		/// </summary>
		private void ShowNetPages(BaseCfg cfg)
		{
			EthnetCfgGen pGenCfg = cfg as EthnetCfgGen;
			NetCfg pNetCfg = cfg as NetCfg;
			WiFiCfg pWiFiCfg = cfg as WiFiCfg;
			cmbNet.Items.Clear();
			if (pGenCfg != null)
			{
				cmbNetConfig.Items.Clear();
				foreach (NetCfg pCard in pGenCfg.arrlNetCfg)
				{
					cmbNetConfig.Items.Add(pCard.strCardName);
					cmbNet.Items.Add(pCard.strCardName);
				}
				cmbNetConfig.SelectedIndex = cmbNet.SelectedIndex = pGenCfg.arrlNetCfg.Count > 0 ? 0 : -1;
			}
			else if (pNetCfg != null)
			{
				Module1.SetEthnetCheckBoxes2(pNetCfg, _pCbNet2, cmbTransSize2, txtBxNetPath2);
				lblIP2.Text = pNetCfg.strIP;
				lblMAC2.Text = pNetCfg.strMAC;
				Module1.GetNetInfo(pNetCfg.strCardName, listvNet2);
			}
			else if (pWiFiCfg != null)
			{
				cmbNet.Items.Add(pWiFiCfg.strCardName);
				cmbNet.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Runs a sub-test of a card, by its box's index on the Ethernet pages: ping this computer,
		/// ping the gateway, file transfer to the folder, internet (the host the destination names).
		/// </summary>
		private static unsafe int RunNetSubTest(int indx, string strIP, string strDG, string strDest, int iSize,
			string strFile, bool* isTestStopped)
		{
			switch (indx)
			{
			case 0:
				return Module1.NetPing(strIP, isTestStopped);
			case 1:
				return Module1.NetPing(strDG, isTestStopped);
			case 2:
				return Module1.DiskFileTest(Path.Combine(strDest, strFile), (long)iSize << 20, 0, false, isTestStopped);
			default:
				return Module1.NetPing(Module1.GetDestHost(strDest), isTestStopped);
			}
		}

		/// <summary>
		/// Reports a sub-test unless Stop cut it short. A failure goes to cbNetCallBack, which waits
		/// while the run is paused and says whether to stop. True when the pass is to end.
		/// </summary>
		private static unsafe bool ReportNet(int indx, int iRes, Action<int, int> report, bool* isTestStopped)
		{
			if (*isTestStopped)
			{
				return true;
			}
			report(indx, iRes);
			int iStop = 0;
			return iRes != 0 && Module1.cbNetCallBack(&iStop) != 0;
		}

		/// <summary>
		/// A card's selected sub-tests; after each the card's percent goes to the panel in the high
		/// word of message 1064, 100 when the card is done. The transfer file is named after the
		/// panel's section, so panels running at once do not share it.
		/// </summary>
		private static unsafe bool RunNetCard(NetCfg pCfg, myControlsL pControl, Action<int, int> report, void* hwnd,
			bool* isTestStopped)
		{
			int[] pSel = { pCfg.iPingLocal, pCfg.iPingGate, pCfg.iTrasfer, pCfg.iInternetTest };
			int iDone = 0;
			for (int i = 0; i < pSel.Length; i++)
			{
				if (pSel[i] == 0)
				{
					continue;
				}
				int iRes = RunNetSubTest(i, pCfg.strIP, pCfg.strDG, pCfg.strDest, pCfg.iTransferSize,
					"MinoVo-" + pControl._strIniSection + "-" + pCfg.indx + ".tmp", isTestStopped);
				if (ReportNet(i, iRes, report, isTestStopped))
				{
					return true;
				}
				iDone++;
				Module1.PostMessageW((HWND__*)hwnd, 1064, (uint)(iDone * 100 / pSel.Count(s => s != 0)) << 16, 0);
			}
			return false;
		}

		public partial class ethnetThreadTest
		{
			private unsafe void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					for (int i = 0; i < _pCfg.arrlNetCfg.Count; i++)
					{
						if (RunNetCard((NetCfg)_pCfg.arrlNetCfg[i], _pControl, _pControl.onTestFinished, _hwnd, _isTestStopped))
						{
							break;
						}
					}
					Module1.PostMessageW((HWND__*)_hwnd, 1065, 0, 0);
				});
			}
		}

		public partial class ethnetThreadTest2
		{
			private unsafe void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					RunNetCard(_pCfg, _pControl, _pControl.onTestFinished, _hwnd, _isTestStopped);
					Module1.PostMessageW((HWND__*)_hwnd, 1065, 0, 0);
				});
			}
		}

		public partial class wifiThreadTest
		{
			/// <summary>
			/// The WiFi sub-tests by their boxes' index: generic (the card answers at its address and
			/// is on the chosen network, unless any network will do), signal (the card's level is at
			/// least iSigPwr), then ping gateway, file transfer and internet as for a wired card.
			/// The percent done goes to the panel as message 1134.
			/// </summary>
			private unsafe void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					WiFiAdapter pCard = new WiFiAdapter();
					int[] pSel = { _pCfg.isGeneric, _pCfg.isSignal, _pCfg.iPingGate, _pCfg.iTrasfer, _pCfg.iInternetTest };
					for (int i = 0; i < pSel.Length; i++)
					{
						if (pSel[i] == 0)
						{
							continue;
						}
						int iRes;
						if (i == 0)
						{
							iRes = Module1.NetPing(_pCfg.strIP, _isTestStopped) != 0 || !_pCfg.bIgnoreSSID && pCard.SSID != _pCfg.strSSID ? 1 : 0;
						}
						else if (i == 1)
						{
							iRes = pCard.Signal < _pCfg.iSigPwr ? 1 : 0;
						}
						else
						{
							iRes = RunNetSubTest(i - 1, _pCfg.strIP, _pCfg.strDG, _pCfg.strDest, _pCfg.iTransferSize,
								"MinoVo-" + _pControl._strIniSection + ".tmp", _isTestStopped);
						}
						if (ReportNet(i, iRes, _pControl.onTestFinished, _isTestStopped))
						{
							break;
						}
						Module1.PostMessageW((HWND__*)_hwnd, 1134, (uint)((i + 1) * 100 / pSel.Length), 0);
					}
					Module1.PostMessageW((HWND__*)_hwnd, 1134, 100, 0);
				});
			}
		}

		public partial class myControlsEthnet
		{
			/// <summary>
			/// The progress messages count the cards done of numNetCards.
			/// </summary>
			protected override void RunTest()
			{
				numNetCards = ((EthnetCfgGen)_pCfg).arrlNetCfg.Count;
				cardsDone = 0;
				base.RunTest();
			}

			protected override void RunTestSync()
			{
				numNetCards = ((EthnetCfgGen)_pCfg).arrlNetCfg.Count;
				cardsDone = 0;
				base.RunTestSync();
			}
		}

		public partial class myControlsEthnet2
		{
			protected override void RunTest()
			{
				numNetCards = 1;
				cardsDone = 0;
				base.RunTest();
			}

			protected override void RunTestSync()
			{
				numNetCards = 1;
				cardsDone = 0;
				base.RunTestSync();
			}
		}
	}
}
