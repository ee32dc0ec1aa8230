// Stand-in for a webcam, where the machine shows none (no /dev/video*): a camera whose grey frames
// change with time, a bright bar moving across them. Unplugged (a test sets it) gives no frames.
using System.Diagnostics;

internal class WebCam
{
	public static volatile bool Unplugged;

	public string Name = "Camera (stand-in)";
	public int Width = 160;
	public int Height = 120;
	private readonly Stopwatch _clock = Stopwatch.StartNew();

	/// <summary>
	/// The picture now, a byte a pixel; null when no frame comes.
	/// </summary>
	public byte[] GrabFrame()
	{
		if (Unplugged)
		{
			return null;
		}
		byte[] frame = new byte[Width * Height];
		int bar = (int)(_clock.ElapsedMilliseconds / 40 % Width);
		for (int i = 0; i < frame.Length; i++)
		{
			frame[i] = (byte)(i % Width == bar ? 255 : (i % Width + i / Width) & 63);
		}
		return frame;
	}
}
