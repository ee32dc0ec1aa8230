// Stand-in for the display's outside renderers: the OpenGL and Direct3D scene programs and the
// video player of the display test. Each frame is drawn with GDI+ into the test window: a scene
// moves with the frame number, and a video frame is made from the next bytes of the file, so the
// frames differ as the file's data differ. Frozen makes every scene frame the same, and an empty
// or unreadable file gives no frame: the test then fails.
using System;
using System.Drawing;
using System.IO;

namespace MinoVo
{
	internal static class VideoRenderer
	{
		public static bool Frozen;

		/// <summary>
		/// Draws frame iFrame of scene iScene (the display page's box index, 6 to 12).
		/// </summary>
		public static void DrawScene(int iScene, int iFrame, Graphics g, Size size)
		{
			if (Frozen)
				iFrame = 0;
			g.Clear(Color.Black);
			Random rnd = new Random(iScene * 7919 + iFrame);
			for (int i = 0; i < 40; i++)
			{
				int x = (int)((rnd.Next(size.Width) + iFrame * (i + 1)) % Math.Max(1, size.Width));
				int y = (int)((rnd.Next(size.Height) + iFrame * 3) % Math.Max(1, size.Height));
				using (Brush b = new SolidBrush(Color.FromArgb(rnd.Next(256), rnd.Next(256), (iScene * 40) % 256)))
					g.FillEllipse(b, x, y, 6 + iScene, 6 + iScene);
			}
		}

		/// <summary>
		/// Draws the next frame of the video file from its bytes; false when the file gives none.
		/// </summary>
		public static bool DrawVideo(Stream file, Graphics g, Size size)
		{
			byte[] data = new byte[64 * 48 * 3];
			if (file.Position >= file.Length)
				file.Position = 0;
			int n = file.Read(data, 0, data.Length);
			if (n <= 0)
				return false;
			using (Bitmap frame = new Bitmap(64, 48))
			{
				for (int i = 0; i + 2 < n; i += 3)
					frame.SetPixel(i / 3 % 64, i / 3 / 64, Color.FromArgb(data[i], data[i + 1], data[i + 2]));
				g.Clear(Color.Black);
				g.DrawImage(frame, new Rectangle(Point.Empty, size));
			}
			return true;
		}
	}
}
