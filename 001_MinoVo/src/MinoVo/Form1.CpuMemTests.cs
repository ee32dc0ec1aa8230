using System;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Numerics;
using System.Threading;

namespace MinoVo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		public partial class cpuThreadTest
		{
			/// <summary>
			/// Each pass runs the selected sub-tests in the order of Module1.SetProcCfg. Message 33767
			/// (one step of one) and then 2023 tell the control that a sub-test is done.
			/// </summary>
			private unsafe void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					ProcCfg c = _pCfg;
					int[] on = { c.isIntelEnabled, c.isAMDEnabled, c.isMMXEnabled, c.isSSEEnabled, c.is3DNowEnabled,
						c.isGpMoveEnabled, c.isGpArithEnabled, c.isGpShiftEnabled, c.isGpLogicEnabled, c.isFpMoveEnabled,
						c.isFpArithEnabled, c.isFpTsdEnabled, c.isMmxMoveEnabled, c.isMmxArithEnabled, c.isMmxLogicEnabled,
						c.isMmxShiftEnabled, c.isSseMoveEnabled, c.isSseArithEnabled, c.isSseLogicEnabled, c.isSse2FpMoveEnabled,
						c.isSse2FpArithEnabled, c.isSse2FpLogicEnabled, c.isSse2IntMoveEnabled, c.isSse2IntArithEnabled,
						c.isSse2IntLogicEnabled, c.isSse2IntShiftEnabled, c.isSse3MoveEnabled, c.isSse3ArithEnabled,
						c.isSsse3ArithEnabled, c.isL1Enabled, c.isL2Enabled, c.isL3Enabled };
					for (int i = 0; i < on.Length && !*_isTestStopped; i++)
					{
						if (on[i] == 1)
						{
							int iRes = Possible(i) ? Check(i, Checks[i, 1]()) : -1;
							Module1.PostMessageW((HWND__*)_hwnd, 33767, 0x0101, 0);
							Module1.PostMessageW((HWND__*)_hwnd, 2023, 0, 0);
							if (iRes != -1)
							{
								_pControl.onTestFinished(i, iRes);
							}
						}
					}
				});
			}

			/// <summary>
			/// Runs sub-test indx's work and compares its result with known: 0 when they agree, else 1.
			/// </summary>
			internal static int Check(int indx, ulong known)
			{
				return Checks[indx, 0]() == known ? 0 : 1;
			}

			/// <summary>
			/// What each sub-test needs: the vendor or the /proc/cpuinfo flag (pni is SSE3), or the
			/// cache level. A sub-test this processor cannot do gives -1 and, as a board part the machine
			/// lacks, is counted neither passed nor failed.
			/// </summary>
			private static readonly string[] Needs = { "GenuineIntel", "AuthenticAMD", "mmx", "sse", "3dnow", "", "", "", "",
				"", "", "", "mmx", "mmx", "mmx", "mmx", "sse", "sse", "sse", "sse2", "sse2", "sse2", "sse2", "sse2", "sse2",
				"sse2", "pni", "pni", "ssse3", "1", "2", "3" };

			private static bool Possible(int indx)
			{
				if (indx >= 29)
				{
					return CacheSize(indx - 28) > 0;
				}
				return Needs[indx] == "" || (" " + Module1.GetCpuInfoValue("vendor_id") + " " + Module1.GetCpuInfoValue("flags") + " ").Contains(" " + Needs[indx] + " ");
			}

			/// <summary>
			/// The size in bytes of the data or unified cache of this level, from sysfs; 0 when none.
			/// </summary>
			private static int CacheSize(int level)
			{
				string dir = "/sys/devices/system/cpu/cpu0/cache";
				foreach (string index in Directory.Exists(dir) ? Directory.GetDirectories(dir, "index*") : new string[0])
				{
					if (File.ReadAllText(Path.Combine(index, "level")).Trim() == level.ToString()
						&& File.ReadAllText(Path.Combine(index, "type")).Trim() != "Instruction")
					{
						string size = File.ReadAllText(Path.Combine(index, "size")).Trim();
						return int.Parse(size.TrimEnd('K', 'M')) * (size.EndsWith("M") ? 1 << 20 : size.EndsWith("K") ? 1024 : 1);
					}
				}
				return 0;
			}

			/// <summary>
			/// The kernel's AT_HWCAP word from /proc/self/auxv: on x86 it is CPUID 1's EDX (bit 23 MMX,
			/// bit 25 SSE), so the flags are checked against the processor's own answer.
			/// </summary>
			private static ulong Hwcap()
			{
				byte[] aux = File.Exists("/proc/self/auxv") ? File.ReadAllBytes("/proc/self/auxv") : new byte[0];
				for (int i = 0; i + 16 <= aux.Length; i += 16)
				{
					if (BitConverter.ToUInt64(aux, i) == 16)
					{
						return BitConverter.ToUInt64(aux, i + 8);
					}
				}
				return 0;
			}

			/// <summary>
			/// The vendor string as the three CPUID register words (EBX, EDX, ECX) it is made of.
			/// </summary>
			private static ulong Words(string vendor)
			{
				byte[] b = new byte[12];
				System.Text.Encoding.ASCII.GetBytes(vendor.PadRight(12).Substring(0, 12), 0, 12, b, 0);
				return Words(BitConverter.ToUInt32(b, 0), BitConverter.ToUInt32(b, 4), BitConverter.ToUInt32(b, 8));
			}

			private static ulong Words(uint ebx, uint edx, uint ecx)
			{
				return ((ulong)ebx << 32 | edx) ^ ((ulong)ecx << 16);
			}

			/// <summary>
			/// An FNV-1a hash of an array's bytes, so results of any element type compare as one number.
			/// </summary>
			private static ulong Hash(Array a)
			{
				byte[] b = new byte[Buffer.ByteLength(a)];
				Buffer.BlockCopy(a, 0, b, 0, b.Length);
				ulong h = 14695981039346656037;
				foreach (byte x in b)
				{
					h = (h ^ x) * 1099511628211;
				}
				return h;
			}

			private static T[] Make<T>(Func<int, T> f)
			{
				T[] r = new T[1024];
				for (int i = 0; i < r.Length; i++)
				{
					r[i] = f(i);
				}
				return r;
			}

			/// <summary>
			/// Copies an array's bytes into one of another element type, as a register holds them.
			/// </summary>
			private static T[] As<T>(Array a)
			{
				T[] r = new T[Buffer.ByteLength(a) / Buffer.ByteLength(new T[1])];
				Buffer.BlockCopy(a, 0, r, 0, Buffer.ByteLength(a));
				return r;
			}

			/// <summary>
			/// Applies op to a and b a vector register at a time.
			/// </summary>
			private static T[] Vec<T>(T[] a, T[] b, Func<Vector<T>, Vector<T>, Vector<T>> op) where T : struct
			{
				T[] r = new T[a.Length];
				for (int i = 0; i < a.Length; i += Vector<T>.Count)
				{
					op(new Vector<T>(a, i), new Vector<T>(b, i)).CopyTo(r, i);
				}
				return r;
			}

			/// <summary>
			/// Applies op to a and b an element at a time, the second way of computing a vector result.
			/// </summary>
			private static T[] Each<T>(T[] a, T[] b, Func<T, T, T> op)
			{
				T[] r = new T[a.Length];
				for (int i = 0; i < a.Length; i++)
				{
					r[i] = op(a[i], b[i]);
				}
				return r;
			}

			/// <summary>
			/// Walks a buffer of the cache's size line by line along one random cycle through all its
			/// lines, twice; the line numbers met add up to n(n-1) and the walk ends where
			/// it began.
			/// </summary>
			private static ulong CacheWalk(int size)
			{
				int[] buf = new int[size / 4];
				int n = size / 64;
				int[] perm = new int[n];
				Random rnd = new Random();
				for (int i = 0; i < n; i++)
				{
					perm[i] = i;
				}
				for (int i = n - 1; i > 0; i--)
				{
					int j = rnd.Next(i);
					int t = perm[i]; perm[i] = perm[j]; perm[j] = t;
				}
				for (int i = 0; i < n; i++)
				{
					buf[i * 16] = perm[i];
					buf[i * 16 + 1] = i;
				}
				ulong sum = 0;
				int cur = 0;
				for (int k = 0; k < 2 * n; k++)
				{
					sum += (ulong)buf[cur * 16 + 1];
					cur = buf[cur * 16];
				}
				return sum + (ulong)cur;
			}

			private static ulong Round(double d)
			{
				return (ulong)Math.Round(d * 1e6);
			}

			private static readonly short[] S1 = Make(i => (short)(i * 61 - 30000)), S2 = Make(i => (short)(i * 7919));
			private static readonly int[] I1 = Make(i => i * 2654435 - 7), I2 = Make(i => i * 40503 + 11);
			private static readonly float[] F1 = Make(i => (float)i), F2 = Make(i => (float)(i % 13 + 1));
			private static readonly double[] D1 = Make(i => (double)i * 3), D2 = Make(i => (double)(i % 7 + 1));
			private const ulong N = 1 << 16;

			/// <summary>
			/// Each sub-test's work, in the check boxes' order, and beside it its result known
			/// independently: a constant, a closed form, or the same result computed another way.
			/// </summary>
			private static readonly Func<ulong>[,] Checks = {
				{ () => Words(Module1.GetCpuInfoValue("vendor_id")), () => Words(0x756E6547, 0x49656E69, 0x6C65746E) },
				{ () => Words(Module1.GetCpuInfoValue("vendor_id")), () => Words(0x68747541, 0x69746E65, 0x444D4163) },
				{ () => Hwcap() >> 23 & 1, () => 1 },
				{ () => Hwcap() >> 25 & 1, () => 1 },
				// 3DNow! works in the MMX registers.
				{ () => Hwcap() >> 23 & 1, () => 1 },
				{ delegate {
					ulong[] a = new ulong[N], b = new ulong[N];
					ulong sum = 0;
					for (ulong i = 0; i < N; i++) a[i] = i;
					for (ulong i = 0; i < N; i++) b[N - 1 - i] = a[i];
					for (ulong i = 0; i < N; i++) sum += i * b[i];
					return sum;
				}, () => (N - 1) * N * (N - 1) / 2 - (N - 1) * N * (2 * N - 1) / 6 },
				{ delegate {
					ulong sum = 0;
					for (ulong i = 1; i <= N; i++) sum += i * i * i - i * i * i / i;
					return sum;
				}, () => N * (N + 1) / 2 * (N * (N + 1) / 2) - N * (N + 1) * (2 * N + 1) / 6 },
				{ delegate {
					ulong sum = 0;
					for (int s = 0; s < 64; s++) sum += (1UL << s) + (ulong.MaxValue >> s >> (63 - s)) + (0x8000000000000001UL >> s << s >> 63);
					return sum;
				}, () => 127 },
				{ delegate {
					ulong x = 0, sum = 0;
					for (ulong i = 0; i < N; i++) { x ^= i; sum += (i | (N - 1 - i)) + (i & (N - 1 - i)); }
					return x + sum;
				}, () => N * (N - 1) },
				{ delegate {
					double[] a = new double[4096], b = new double[4096];
					double sum = 0;
					for (int i = 0; i < 4096; i++) a[i] = i;
					for (int i = 0; i < 4096; i++) b[4095 - i] = a[i];
					for (int i = 0; i < 4096; i++) sum += i * b[i];
					return (ulong)sum;
				}, () => 4095UL * 4096 * 4095 / 2 - 4095UL * 4096 * 8191 / 6 },
				{ delegate {
					double sum = 0, roots = 0;
					for (double i = 1; i <= 4096; i++) { sum += 1 / (i * (i + 1)); roots += Math.Sqrt(i * i); }
					return Round(sum) + (ulong)roots;
				}, () => Round(4096 / 4097.0) + 4096UL * 4097 / 2 },
				{ delegate {
					double sum = Math.Atan(1) * 4;
					for (int k = 1; k <= 1000; k++) sum += Math.Sin(k) * Math.Sin(k) + Math.Cos(k) * Math.Cos(k) + Math.Exp(Math.Log(k));
					return Round(sum);
				}, () => Round(Math.PI + 1000 + 500500) },
				{ () => Hash(Vec(S1, S2, (x, y) => x)), () => Hash(S1) },
				{ () => Hash(Vec(S1, S2, (x, y) => x + y - x * y)), () => Hash(Each(S1, S2, (x, y) => (short)(x + y - x * y))) },
				{ () => Hash(Vec(S1, S2, (x, y) => (x & y) | (x ^ ~y))), () => Hash(Each(S1, S2, (x, y) => (short)((x & y) | (x ^ ~y)))) },
				{ () => Hash(Vec(S1, S2, (x, y) => x * new Vector<short>(8) ^ y * new Vector<short>(256))), () => Hash(Each(S1, S2, (x, y) => (short)((x << 3) ^ (y << 8)))) },
				{ () => Hash(Vec(F1, F2, (x, y) => x)), () => Hash(F1) },
				{ () => Hash(Vec(F1, F2, (x, y) => Vector.SquareRoot(x * x) + (x + y) * y - x * new Vector<float>(0.5f))), () => Hash(Each(F1, F2, (x, y) => (float)Math.Sqrt(x * x) + (x + y) * y - x * 0.5f)) },
				{ () => Hash(Vec(F1, F2, (x, y) => (x & y) ^ ~x)), () => Hash(Each(As<int>(F1), As<int>(F2), (x, y) => (x & y) ^ ~x)) },
				{ () => Hash(Vec(D1, D2, (x, y) => x)), () => Hash(D1) },
				{ () => Hash(Vec(D1, D2, (x, y) => Vector.SquareRoot(x * x) + (x + y) * y - x * new Vector<double>(0.5))), () => Hash(Each(D1, D2, (x, y) => Math.Sqrt(x * x) + (x + y) * y - x * 0.5)) },
				{ () => Hash(Vec(D1, D2, (x, y) => (x & y) ^ ~x)), () => Hash(Each(As<long>(D1), As<long>(D2), (x, y) => (x & y) ^ ~x)) },
				{ () => Hash(Vec(I1, I2, (x, y) => x)), () => Hash(I1) },
				{ () => Hash(Vec(I1, I2, (x, y) => x + y - x * y)), () => Hash(Each(I1, I2, (x, y) => unchecked(x + y - x * y))) },
				{ () => Hash(Vec(I1, I2, (x, y) => (x & y) | (x ^ ~y))), () => Hash(Each(I1, I2, (x, y) => (x & y) | (x ^ ~y))) },
				{ () => Hash(Vec(I1, I2, (x, y) => x * new Vector<int>(8) ^ y * new Vector<int>(256))), () => Hash(Each(I1, I2, (x, y) => (x << 3) ^ (y << 8))) },
				// SSE3 moves duplicate one value across a register and add horizontally.
				{ delegate {
					double sum = 0;
					foreach (double d in D1) sum += Vector.Dot(new Vector<double>(d), Vector<double>.One);
					return (ulong)sum;
				}, () => (ulong)Vector<double>.Count * 3 * 1023 * 1024 / 2 },
				{ delegate {
					float sum = 0;
					for (int i = 0; i < F1.Length; i += Vector<float>.Count) sum += Vector.Dot(new Vector<float>(F1, i), Vector<float>.One);
					return (ulong)sum;
				}, () => 1023 * 1024 / 2 },
				{ () => Hash(Vec(S1, S2, (x, y) => Vector.Abs(x) - y)), () => Hash(Each(S1, S2, (x, y) => (short)((x < 0 ? -x : x) - y))) },
				{ () => CacheWalk(CacheSize(1)), () => (ulong)CacheSize(1) / 64 * ((ulong)CacheSize(1) / 64 - 1) },
				{ () => CacheWalk(CacheSize(2)), () => (ulong)CacheSize(2) / 64 * ((ulong)CacheSize(2) / 64 - 1) },
				{ () => CacheWalk(CacheSize(3)), () => (ulong)CacheSize(3) / 64 * ((ulong)CacheSize(3) / 64 - 1) },
			};
		}

		public partial class memThreadTest
		{
			/// <summary>
			/// The word a pattern puts at each address.
			/// </summary>
			internal delegate uint Pattern(int i);

			/// <summary>
			/// The shared verifier: visits steps k0 to k1 of buf in the given order (0 up, 1 bouncing
			/// between the two ends, 2 scattered by an odd stride, 3 down; the length is a power of
			/// two), reads each word and counts those that differ from fRead, then writes fWrite's
			/// word there; a null pattern skips that half.
			/// </summary>
			internal static int Walk(uint[] buf, Pattern fRead, Pattern fWrite, int order, int k0, int k1)
			{
				int n = buf.Length, iBad = 0;
				for (int k = k0; k < k1; k++)
				{
					int i = order == 0 ? k : order == 1 ? ((k & 1) == 0 ? k >> 1 : n - 1 - (k >> 1)) : order == 2 ? (int)((uint)k * 0x9E3779B1u) & (n - 1) : n - 1 - k;
					if (fRead != null && buf[i] != fRead(i)) iBad++;
					if (fWrite != null) buf[i] = fWrite(i);
				}
				return iBad;
			}

			/// <summary>
			/// Walks the whole buffer a slice at a time, so that Stop ends it promptly.
			/// </summary>
			private unsafe int Sweep(uint[] buf, Pattern fRead, Pattern fWrite, int order)
			{
				int iBad = 0;
				for (int k = 0; k < buf.Length && !*_isTestStopped; k += 1 << 18)
				{
					iBad += Walk(buf, fRead, fWrite, order, k, Math.Min(buf.Length, k + (1 << 18)));
				}
				return iBad;
			}

			/// <summary>
			/// Each pass runs the selected sub-tests in the order of Module1.SetMemCfg over a buffer of
			/// 16 MB, or 128 MB when the load is Surge. Message 33767 marks half of a pattern done
			/// and 1041 the whole; the page file test reports through Module1.cbProgressPageFile.
			/// </summary>
			private unsafe void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					MemCfg c = _pCfg;
					int[] on = { c.isPageFileTestsEnabled, c.isStuckHigh, c.isStuckLow, c.isSequential, c.isWeave, c.isGallop,
						c.isMatrix, c.isMatrixRandom, c.isBounceX, c.isBounceRand, c.isBounceDat, c.isToggle1EhEnabled,
						c.isToggleE1hEnabled, c.isBounce1Enabled, c.isBounce2Enabled, c.isBounce3Enabled, c.isBounce4Enabled,
						c.isMarthWithoutEnabled, c.isMarthWithEnabled, c.isWinErrLogEnabled };
					uint seed = (uint)new Random().Next();
					Pattern zero = i => 0, ones = i => ~0u, alt = i => (i & 1) == 0 ? 0u : ~0u;
					Pattern matrix = i => ((i >> 8 ^ i) & 1) == 0 ? 0x55555555u : 0xAAAAAAAAu;
					Pattern[] f = { null, ones, zero, i => (uint)i, i => 0x55555555u ^ alt(i), i => 1u << (i & 31), matrix, matrix,
						i => ~(uint)i, i => ((uint)i ^ seed) * 0x9E3779B1u, alt, i => 0x1E1E1E1Eu ^ alt(i), i => 0xE1E1E1E1u ^ alt(i),
						i => 0x11111111u ^ alt(i), i => 0x22222222u ^ alt(i), i => 0x44444444u ^ alt(i), i => 0x88888888u ^ alt(i) };
					int[] order = { 0, 0, 0, 0, 0, 0, 0, 2, 1, 2, 1, 0, 0, 1, 1, 1, 1 };
					uint[] buf = new uint[c.isMemSurgeEnabled == 1 ? 32 << 20 : 4 << 20];
					Module1.hwMemTest = (HWND__*)_hwnd;
					Module1.uchNumMemTests = 0;
					for (int i = 0; i < 19; i++)
					{
						Module1.uchNumMemTests += (byte)(on[i] != 0 ? 1 : 0);
					}
					int iDone = 0;
					for (int i = 0; i < on.Length && !*_isTestStopped; i++)
					{
						if (on[i] != 1)
						{
							continue;
						}
						Module1.uiMemDonePercent = (uint)(iDone * 100 / Math.Max(1, (int)Module1.uchNumMemTests));
						int iBad;
						if (i == 0)
						{
							iBad = PageFileTest(buf.Length / 4, seed);
						}
						else if (i < 17)
						{
							iBad = Sweep(buf, null, f[i], order[i]);
							Module1.PostMessageW((HWND__*)_hwnd, 33767, 128, 0);
							iBad += Sweep(buf, f[i], null, order[i]);
						}
						else if (i < 19)
						{
							// March C-: up w0; up r0 w1; up r1 w0; down r0 w1; down r1 w0; up r0. March with
							// pause waits before each element, so a cell that loses its charge shows.
							Pattern[,] march = { { null, zero }, { zero, ones }, { ones, zero }, { zero, ones }, { ones, zero }, { zero, null } };
							iBad = 0;
							for (int e = 0; e < 6 && !*_isTestStopped; e++)
							{
								for (int t = 0; i == 18 && e > 0 && t < 5 && !*_isTestStopped; t++)
								{
									Thread.Sleep(20);
								}
								iBad += Sweep(buf, march[e, 0], march[e, 1], e == 3 || e == 4 ? 3 : 0);
							}
						}
						else
						{
							iBad = WinErrLogTest();
						}
						if (*_isTestStopped)
						{
							break;
						}
						if (i < 19)
						{
							iDone++;
							Module1.PostMessageW((HWND__*)_hwnd, 1041, 0, 0);
						}
						_pControl.onTestFinished(i, iBad == 0 ? 0 : iBad < 0 ? -1 : 1);
					}
				});
			}

			/// <summary>
			/// Writes the address pattern through memory that the page file backs (a shared memory
			/// map here) of a quarter of the buffer's size, a slice at a time, then reads it back and
			/// verifies it.
			/// </summary>
			private unsafe int PageFileTest(int words, uint seed)
			{
				uint[] slice = new uint[1 << 16];
				int iBase = 0, iBad = 0;
				Pattern f = i => (uint)(iBase + i) ^ seed;
				try
				{
					using (MemoryMappedFile map = MemoryMappedFile.CreateNew("MinoVo" + Process.GetCurrentProcess().Id, (long)words * 4))
					using (MemoryMappedViewAccessor view = map.CreateViewAccessor())
					{
						for (int pass = 0; pass < 2; pass++)
						{
							for (iBase = 0; iBase < words && !*_isTestStopped; iBase += slice.Length)
							{
								// The callback's stop leaves the test unfinished, which never counts as a pass.
								if (Module1.cbProgressPageFile((uint)((pass * words + iBase) / (words / 64))) != 0)
								{
									return -1;
								}
								if (pass == 0)
								{
									Walk(slice, null, f, 0, 0, slice.Length);
									view.WriteArray((long)iBase * 4, slice, 0, slice.Length);
								}
								else
								{
									view.ReadArray((long)iBase * 4, slice, 0, slice.Length);
									iBad += Walk(slice, f, null, 0, 0, slice.Length);
								}
							}
						}
					}
				}
				catch (Exception)
				{
					return -1;
				}
				return iBad;
			}

			/// <summary>
			/// Reads the System log that the Windows events report reads and counts the faults it
			/// lists there: hardware errors (12 from HAL) and unexpected shutdowns (6008).
			/// </summary>
			private static int WinErrLogTest()
			{
				int iBad = 0;
				try
				{
					using (EventLog logs = new EventLog("System"))
					{
						foreach (EventLogEntry entry in logs.Entries)
						{
							int iEventID = entry.EventID & 0xFFFF;
							if ((iEventID == 12 && entry.Source.ToUpper().IndexOf("HAL") != -1) || iEventID == 6008)
							{
								iBad++;
							}
						}
					}
				}
				catch (Exception)
				{
					return -1;
				}
				return iBad;
			}
		}
	}
}
