using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MinoVo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		// The device files of the modems and parallel ports the panels test, by their config's index.
		private static string[] modemPorts;
		private static string[] lptPorts;

		/// <summary>
		/// Makes the panels of the ports and buses: the serial ports, each modem and parallel port,
		/// the USB, IEEE 1394 and Bluetooth buses, the battery, and the external program where the
		/// settings name one. Devices the machine does not show are their stand-ins.
		/// </summary>
		private void AddPortDevices()
		{
			ComCfgGen comCfgGen = new ComCfgGen();
			comCfgGen.arrlComCfg = new ArrayList();
			ArrayList names = Module1.ComPortNames();
			if (names.Count == 0)
			{
				names.Add(Module1.strStandIn);
			}
			SelectAllSubTests(_pCbCom);
			foreach (string name in names)
			{
				ComCfg comCfg = new ComCfg();
				comCfg.strName = name;
				comCfg.iPortIndx = comCfgGen.arrlComCfg.Count;
				Module1.SetComCfg(comCfg, _pCbCom);
				comCfgGen.arrlComCfg.Add(comCfg);
			}
			AddDevice(new myControlsCom(), enTypeTest.enCOM, 0, comCfgGen, "Com0", "Serial Ports", PortName(string.Join(", ", names.ToArray())));

			modemPorts = Module1.DevFiles("ttyACM*");
			for (int i = 0; i < modemPorts.Length; i++)
			{
				ModemCfg modemCfg = new ModemCfg();
				modemCfg.indx = i;
				modemCfg.isGeneric = 1;
				AddDevice(new myControlsModem(), enTypeTest.enMODEM, i, modemCfg, "Modem" + i, "Modem", PortName(modemPorts[i], "Modem"));
			}
			lptPorts = Module1.DevFiles("lp*");
			SelectAllSubTests(_pCbLpt);
			for (int i = 0; i < lptPorts.Length; i++)
			{
				LptCfg lptCfg = new LptCfg();
				lptCfg.iIndx = i;
				Module1.SetLptCfg(lptCfg, _pCbLpt);
				AddDevice(new myControlsLpt(), enTypeTest.enLPT, i, lptCfg, "Lpt" + i, "Parallel Port", PortName(lptPorts[i]));
			}

			UsbCfg usbCfg = new UsbCfg();
			SelectAllSubTests(_pCbUsb);
			Module1.SetUsbCfg(usbCfg, _pCbUsb);
			AddDevice(new myControlsUsb(), enTypeTest.enUSB, 0, usbCfg, "Usb0", "USB", BusName(Module1.UsbDevices(), "/sys/bus/usb"));
			IeeeCfg ieeeCfg = new IeeeCfg();
			ieeeCfg.isGeneric = 1;
			AddDevice(new myControlsIeee(), enTypeTest.enIEEE, 0, ieeeCfg, "Ieee0", "IEEE 1394", BusName(Module1.Ieee1394Roms(), "/sys/bus/firewire"));
			BluethCfg bluethCfg = new BluethCfg();
			bluethCfg.isGeneric = 1;
			AddDevice(new myControlsBlueth(), enTypeTest.enBLUE, 0, bluethCfg, "Blue0", "Bluetooth", BusName(Module1.BluetoothDevices(), "/sys/class/bluetooth"));

			// The interactive steps wait for the user, so only the smart battery test is chosen at first.
			BattCfg battCfg = new BattCfg();
			battCfg.iTimeToRun = 5;
			ch1Batt.Checked = false;
			ch2Batt.Checked = true;
			Module1.SetBattCfg(battCfg, new CheckBox[] { ch1Batt, ch2Batt });
			BattState batt = Module1.ReadBattery();
			AddDevice(new myControlsBatt(), enTypeTest.enBATT, 0, battCfg, "Batt0", "Battery",
				batt.lNow * 100 / Math.Max(1, batt.lFull) + "% " + batt.strStatus + (Directory.Exists("/sys/class/power_supply") && Directory.GetDirectories("/sys/class/power_supply").Length > 0 ? "" : " (stand-in)"));

			ExtType100Cfg extCfg = new ExtType100Cfg();
			extCfg.strPathExe = ini.ReadString("ExtType100", "PathExe", "");
			if (extCfg.strPathExe.Length > 0)
			{
				AddDevice(new myControlsExtType100(), enTypeTest.enEXT100, 0, extCfg, "ExtType100", "External Program", Path.GetFileName(extCfg.strPathExe));
			}
		}

		private static string PortName(string strName, string strKind = "Loopback port")
		{
			return strName == Module1.strStandIn ? strKind + " (stand-in)" : strName;
		}

		private static string BusName(ArrayList devs, string strSysPath)
		{
			return (devs == null ? "no answer" : devs.Count + " devices") + (Directory.Exists(strSysPath) ? "" : " (stand-in)");
		}

		/// <summary>
		/// Runs each sub-test that selected[i] chooses until the stop flag is set: reports its result,
		/// posts msg with the share done in the high word, and on a failure stops when the device's
		/// error callback says so.
		/// </summary>
		private static unsafe void RunSubTests(int[] selected, bool* pStop, Func<int, int> test, Action<int, int> report,
			void* hwnd, uint msg, Func<bool> stopOnError)
		{
			int iDone = 0;
			for (int i = 0; i < selected.Length && !*pStop; i++)
			{
				if (selected[i] == 0)
				{
					continue;
				}
				int iRes = test(i);
				report(i, iRes);
				Module1.PostMessageW((HWND__*)hwnd, msg, (uint)(++iDone * 99 / selected.Count(s => s != 0)) << 16, 0);
				if (iRes != 0 && stopOnError())
				{
					break;
				}
			}
		}

		public unsafe partial class comThreadTest
		{
			private void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					for (int i = 0; i < _pCfg.arrlComCfg.Count && !*_isTestStopped; i++)
					{
						ComCfg cfg = (ComCfg)_pCfg.arrlComCfg[i];
						SerialPort serial;
						Stream port = Module1.OpenPort(cfg.strName, new LoopbackPort(), out serial);
						RunSubTests(new int[] { cfg.isInit, cfg.isTimeouts, cfg.isSettings, cfg.isRandom, cfg.isOne, cfg.isZero },
							_isTestStopped, delegate(int iTest) { return port == null ? 1 : ComSubTest(port, serial, iTest); },
							_pControl.onTestFinished, _hwnd, 1074, delegate { int iStop; return Module1.cbComError(&iStop) != 0; });
						port?.Dispose();
						Module1.PostMessageW((HWND__*)_hwnd, 1074, 100u << 16, 0);
					}
					Module1.PostMessageW((HWND__*)_hwnd, 1079, 0, 0);
				});
			}

			/// <summary>
			/// 0 init: the port opened both ways; 1 timeouts: a read with nothing sent ends after its
			/// timeout and no sooner; 2 settings: data passes at each line speed; 3 to 5: random data,
			/// all ones and all zeros come back through the loopback plug.
			/// </summary>
			private static int ComSubTest(Stream port, SerialPort serial, int iTest)
			{
				byte[] data = new byte[256];
				switch (iTest)
				{
				case 0:
					return port.CanRead && port.CanWrite ? 0 : 1;
				case 1:
					port.ReadTimeout = 200;
					Stopwatch watch = Stopwatch.StartNew();
					try
					{
						port.Read(data, 0, 1);
						return 1;
					}
					catch (TimeoutException)
					{
						return watch.ElapsedMilliseconds >= 190 ? 0 : 1;
					}
					finally
					{
						port.ReadTimeout = 1000;
					}
				case 2:
					foreach (int iBaud in new int[] { 9600, 19200, 57600, 115200 })
					{
						if (serial != null)
						{
							serial.BaudRate = iBaud;
						}
						if ((serial != null && serial.BaudRate != iBaud) || Module1.LoopbackExchange(port, Encoding.ASCII.GetBytes("Line speed " + iBaud)) != 0)
						{
							return 1;
						}
					}
					return 0;
				case 3:
					new Random().NextBytes(data);
					break;
				case 4:
					data = Enumerable.Repeat((byte)0xff, 256).ToArray();
					break;
				}
				return Module1.LoopbackExchange(port, data);
			}
		}

		public unsafe partial class modemThreadTest
		{
			/// <summary>
			/// The generic test sends the modem AT commands: each must be answered with OK.
			/// </summary>
			private void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					if (_pCfg.isGeneric == 0 || *_isTestStopped)
					{
						return;
					}
					string[] cmds = { "AT", "ATZ", "ATE0", "ATI" };
					SerialPort serial;
					Stream port = Module1.OpenPort(modemPorts[_pCfg.indx], new StandInModem(), out serial);
					int iRes = port == null ? 1 : 0;
					bool bStop = false;
					for (int i = 0; port != null && i < cmds.Length && !*_isTestStopped && !bStop; i++)
					{
						string reply = Module1.ModemCommand(port, cmds[i]);
						Module1.PostMessageW((HWND__*)_hwnd, 2021, (uint)cmds.Length, i + 1);
						if (reply == null || !reply.EndsWith("OK\r\n"))
						{
							iRes = 1;
							Module1.cbModemError(i, &bStop);
						}
					}
					port?.Dispose();
					_pControl.onTestFinished(0, iRes);
				});
			}
		}

		public unsafe partial class lptThreadTest
		{
			/// <summary>
			/// Generic: each data line alone (a walking one); exchange: a block of random bytes; both
			/// come back through the loopback plug.
			/// </summary>
			private void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					byte[] block = new byte[512];
					new Random().NextBytes(block);
					byte[][] data = { new byte[] { 1, 2, 4, 8, 16, 32, 64, 128 }, block };
					SerialPort serial;
					Stream port = Module1.OpenPort(lptPorts[_pCfg.iIndx], new StandInLptPort(), out serial);
					RunSubTests(new int[] { _pCfg.isGeneric, _pCfg.isExchange }, _isTestStopped,
						delegate(int iTest) { return port == null ? 1 : Module1.LoopbackExchange(port, data[iTest]); },
						_pControl.onTestFinished, _hwnd, 1084, delegate { int iStop; return Module1.cbLptError(&iStop) != 0; });
					port?.Dispose();
				});
			}
		}

		public unsafe partial class usbThreadTest
		{
			private void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					ArrayList devs = Module1.UsbDevices();
					RunSubTests(new int[] { _pCfg.isGeneric, _pCfg.param2, _pCfg.param3, _pCfg.param4, _pCfg.param5 }, _isTestStopped,
						delegate(int iTest) { return devs.Cast<UsbDev>().All(dev => UsbCheck(iTest, dev)) ? 0 : 1; },
						_pControl.onTestFinished, _hwnd, 1094, delegate { int iStop; return Module1.cbUsbError(&iStop) != 0; });
				});
			}

			/// <summary>
			/// Every test needs the device to answer with its device descriptor and a configuration.
			/// 0 generic: it gives its strings; 1 enumeration: a new enumeration finds it on its port
			/// again; 2 descriptors: its configuration block holds whole descriptors; 3 transfer: ten
			/// reads of its descriptors come back equal; 4 power: it asks for at most the 500 mA a port
			/// gives.
			/// </summary>
			private static bool UsbCheck(int iTest, UsbDev dev)
			{
				byte[] desc = dev.ReadDescriptors();
				if (desc == null || desc.Length < 27 || desc[0] != 18 || desc[1] != 1)
				{
					return false;
				}
				switch (iTest)
				{
				case 0:
					fixed (byte* p = desc)
					{
						if (Module1.AreThereStringDescriptors((_USB_DEVICE_DESCRIPTOR*)p, (_USB_CONFIGURATION_DESCRIPTOR*)(p + 18)) == 0)
						{
							return true;
						}
						_STRING_DESCRIPTOR_NODE* node = Module1.GetAllStringDescriptors((void*)dev.iHub, dev.iPort, (_USB_DEVICE_DESCRIPTOR*)p, (_USB_CONFIGURATION_DESCRIPTOR*)(p + 18));
						Module1.FreeStringDescriptors(node);
						return node != null;
					}
				case 1:
					return Module1.UsbDevices().Cast<UsbDev>().Any(again => again.iHub == dev.iHub && again.iPort == dev.iPort);
				case 2:
					int at = 18;
					while (at + 2 <= desc.Length && desc[at] >= 2 && at + desc[at] <= desc.Length)
					{
						at += desc[at];
					}
					return at == desc.Length && desc[19] == 2;
				case 3:
					return Enumerable.Range(0, 10).All(n => desc.SequenceEqual(dev.ReadDescriptors() ?? new byte[0]));
				}
				return desc[26] * 2 <= 500;
			}
		}

		public unsafe partial class ieeeThreadTest
		{
			/// <summary>
			/// The controller must answer with each node's configuration ROM, whose bus information
			/// block names the bus "1394".
			/// </summary>
			private void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					RunSubTests(new int[] { _pCfg.isGeneric }, _isTestStopped, delegate
					{
						ArrayList roms = Module1.Ieee1394Roms();
						return roms == null || roms.Cast<byte[]>().Any(rom => rom.Length < 8 || Encoding.ASCII.GetString(rom, 4, 4) != "1394") ? 1 : 0;
					}, _pControl.onTestFinished, _hwnd, 1104, delegate { bool bStop; return Module1.GlobalFunkIEEE(0, &bStop) != 0; });
				});
			}
		}

		public unsafe partial class bluethThreadTest
		{
			/// <summary>
			/// The controller must answer with its devices, each named by a whole Bluetooth address.
			/// </summary>
			private void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					RunSubTests(new int[] { _pCfg.isGeneric }, _isTestStopped, delegate
					{
						ArrayList devs = Module1.BluetoothDevices();
						return devs == null || devs.Cast<string>().Any(dev => !System.Text.RegularExpressions.Regex.IsMatch(dev, "^([0-9A-F]{2}:){5}[0-9A-F]{2} ")) ? 1 : 0;
					}, _pControl.onTestFinished, _hwnd, 1114, delegate { bool bStop; return Module1.GlobalFunkBLUE(0, &bStop) != 0; });
				});
			}
		}

		public unsafe partial class battThreadTest
		{
			private static BattTest* pSteps = Module1.MakeBattSteps(new string[] { "Discharge", "Unplug the charger", "Plug in the charger" });

			/// <summary>
			/// Interactive (0): steps 1 and 2, the charger unplugged then plugged in; smart (1): step
			/// 0, the charge falls while the battery discharges for iTimeToRun seconds.
			/// </summary>
			private void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					if (_pCfg.isInteract != 0 && !*_isTestStopped)
					{
						_pControl.onTestFinished(0, BattCharger());
						Module1.PostMessageW(_hwnd, 1164, 0, 0);
					}
					if (_pCfg.isSmart != 0 && !*_isTestStopped)
					{
						ShowStep(0);
						long lStart = Module1.ReadBattery().lNow;
						for (int i = 0; i < _pCfg.iTimeToRun * 10 && !*_isTestStopped; i++)
						{
							Thread.Sleep(100);
							Module1.PostMessageW(_hwnd, 1144, (uint)(i * 10 / _pCfg.iTimeToRun) << 16, 0);
						}
						_pControl.onTestFinished(1, Module1.ReadBattery().lNow < lStart ? 0 : 1);
						Module1.PostMessageW(_hwnd, 1164, 0, 0);
					}
				});
			}

			private void ShowStep(int iStep)
			{
				_pControl._pForm.Invoke(_pControl._pForm.pSetLabelText, Module1.GetBattStepName(pSteps, iStep));
			}

			/// <summary>
			/// Asks the user to unplug the charger, then to plug it in; the battery must be discharging,
			/// then no longer.
			/// </summary>
			private int BattCharger()
			{
				for (int iStep = 1; iStep < 3; iStep++)
				{
					ShowStep(iStep);
					lock (TestWindow)
					{
						_pControl._pForm.Invoke(new MethodInvoker(delegate
						{
							MessageBox.Show(Module1.GetBattStepName(pSteps, iStep) + ", then press OK.", "Battery");
						}));
					}
					if ((Module1.ReadBattery().strStatus == "Discharging") != (iStep == 1))
					{
						return 1;
					}
					Module1.PostMessageW(_hwnd, 1144, (uint)(iStep * 50) << 16, 0);
				}
				return 0;
			}
		}

		public unsafe partial class ext100ThreadTest
		{
			/// <summary>
			/// Runs the program the settings name; its exit code is the result, 0 passing. A program
			/// that does not start fails; Stop ends it.
			/// </summary>
			private void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					int iRes = 1;
					try
					{
						using (Process process = Process.Start(new ProcessStartInfo(_pCfg.strPathExe) { UseShellExecute = false }))
						{
							while (!process.WaitForExit(200))
							{
								if (*_isTestStopped)
								{
									process.Kill();
									return;
								}
							}
							iRes = process.ExitCode;
						}
					}
					catch (Win32Exception)
					{
					}
					_pControl.onTestFinished(0, iRes);
				});
			}
		}

		/// <summary>
		/// Fills the information page of a port, bus or battery panel: the serial ports and the
		/// modem on the port information page, the parallel port, the USB tree, the IEEE 1394 nodes,
		/// the Bluetooth devices and the battery's charge, state, capacity and wear.
		/// </summary>
		private unsafe void FillPortsInfo(int itype, BaseCfg cfg)
		{
			ListView lstView = itype == enTypeTest.enLPT ? listView7 : itype == enTypeTest.enIEEE ? listView9
				: itype == enTypeTest.enBLUE ? listView10 : itype == enTypeTest.enBATT ? lstBattInfo : listView4;
			lstView.Items.Clear();
			switch (itype)
			{
			case enTypeTest.enCOM:
				foreach (ComCfg comCfg in ((ComCfgGen)cfg).arrlComCfg)
				{
					lstView.Items.Add("Serial port " + (comCfg.iPortIndx + 1)).SubItems.Add(PortName(comCfg.strName));
				}
				break;
			case enTypeTest.enMODEM:
				SerialPort serial;
				Stream port = Module1.OpenPort(modemPorts[((ModemCfg)cfg).indx], new StandInModem(), out serial);
				lstView.Items.Add("Modem port").SubItems.Add(PortName(modemPorts[((ModemCfg)cfg).indx], "Modem"));
				lstView.Items.Add("Identification").SubItems.Add(port == null ? "no answer" : (Module1.ModemCommand(port, "ATI") ?? "no answer").Replace("\r\nOK\r\n", "").Trim());
				port?.Dispose();
				break;
			case enTypeTest.enLPT:
				lstView.Items.Add("Parallel port").SubItems.Add(PortName(lptPorts[((LptCfg)cfg).iIndx]));
				break;
			case enTypeTest.enUSB:
				trvUSBinfo.Nodes.Clear();
				foreach (UsbDev dev in Module1.UsbDevices())
				{
					TreeNode hub = trvUSBinfo.Nodes.ContainsKey("Hub " + dev.iHub) ? trvUSBinfo.Nodes["Hub " + dev.iHub] : trvUSBinfo.Nodes.Add("Hub " + dev.iHub, "Hub " + dev.iHub);
					byte[] desc = dev.ReadDescriptors();
					TreeNode node = hub.Nodes.Add("Port " + dev.iPort + (desc == null || desc.Length < 27 ? ": no answer" : string.Format(": {0:X2}{1:X2}:{2:X2}{3:X2}", desc[9], desc[8], desc[11], desc[10])));
					if (desc == null || desc.Length < 27)
					{
						continue;
					}
					fixed (byte* p = desc)
					{
						if (Module1.AreThereStringDescriptors((_USB_DEVICE_DESCRIPTOR*)p, (_USB_CONFIGURATION_DESCRIPTOR*)(p + 18)) != 0)
						{
							_STRING_DESCRIPTOR_NODE* head = Module1.GetAllStringDescriptors((void*)dev.iHub, dev.iPort, (_USB_DEVICE_DESCRIPTOR*)p, (_USB_CONFIGURATION_DESCRIPTOR*)(p + 18));
							for (_STRING_DESCRIPTOR_NODE* str = head == null ? null : head->Next; str != null; str = str->Next)
							{
								node.Nodes.Add(string.Format("String {0} ({1:X4}): {2}", str->DescriptorIndex, str->LanguageID, new string(&str->bString, 0, (str->bLength - 2) / 2)));
							}
							Module1.FreeStringDescriptors(head);
						}
					}
				}
				trvUSBinfo.ExpandAll();
				break;
			case enTypeTest.enIEEE:
				ArrayList roms = Module1.Ieee1394Roms();
				for (int i = 0; roms != null && i < roms.Count; i++)
				{
					byte[] rom = (byte[])roms[i];
					lstView.Items.Add("Node " + i).SubItems.Add(rom.Length < 20 ? "" : "GUID " + BitConverter.ToString(rom, 12, 8).Replace("-", ""));
				}
				break;
			case enTypeTest.enBLUE:
				foreach (string dev in Module1.BluetoothDevices() ?? new ArrayList())
				{
					lstView.Items.Add(dev.Substring(0, dev.IndexOf(' '))).SubItems.Add(dev.Substring(dev.IndexOf(' ') + 1));
				}
				break;
			case enTypeTest.enBATT:
				BattState batt = Module1.ReadBattery();
				lstView.Items.Add("Charge").SubItems.Add(batt.lNow * 100 / Math.Max(1, batt.lFull) + " % (" + batt.lNow + ")");
				lstView.Items.Add("State").SubItems.Add(batt.strStatus);
				lstView.Items.Add("Capacity").SubItems.Add(batt.lFull + " of " + batt.lDesign + " designed");
				lstView.Items.Add("Wear").SubItems.Add(100 - batt.lFull * 100 / Math.Max(1, batt.lDesign) + " %");
				break;
			}
		}
	}
}
