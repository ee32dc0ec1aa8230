// Stand-in for a serial (COM) port with a loopback plug, for machines that show no free serial
// port: the bytes written to it come back from it in order, and a read of an empty port waits its
// ReadTimeout and times out, as SerialPort's stream does. A test sets iChangeByte to have the byte
// at that offset of each write come back changed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

internal class LoopbackPort : Stream
{
	public static int iChangeByte = -1;

	protected readonly Queue<byte> queue = new Queue<byte>();

	public override int ReadTimeout { get; set; }

	public override bool CanTimeout { get { return true; } }

	public override void Write(byte[] buffer, int offset, int count)
	{
		for (int i = 0; i < count; i++)
		{
			queue.Enqueue(i == iChangeByte ? (byte)~buffer[offset + i] : buffer[offset + i]);
		}
	}

	public override int Read(byte[] buffer, int offset, int count)
	{
		if (queue.Count == 0)
		{
			Thread.Sleep(ReadTimeout);
			throw new TimeoutException();
		}
		int n = 0;
		for (; n < count && queue.Count > 0; n++)
		{
			buffer[offset + n] = queue.Dequeue();
		}
		return n;
	}

	public override bool CanRead { get { return true; } }
	public override bool CanWrite { get { return true; } }
	public override bool CanSeek { get { return false; } }
	public override long Length { get { throw new NotSupportedException(); } }
	public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
	public override void Flush() { }
	public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
	public override void SetLength(long value) { throw new NotSupportedException(); }
}
