// Stand-in for a modem on a serial port, for machines that show none: it answers each AT command
// line the way a modem does, OK to a command it knows and ERROR to anything else, and ATI with its
// name. A test sets bError to have it answer ERROR to every command.
using System.Text;

internal class StandInModem : LoopbackPort
{
	public static bool bError;

	private readonly StringBuilder line = new StringBuilder();

	public override void Write(byte[] buffer, int offset, int count)
	{
		for (int i = offset; i < offset + count; i++)
		{
			if (buffer[i] != '\r')
			{
				line.Append((char)buffer[i]);
				continue;
			}
			string cmd = line.ToString().ToUpperInvariant();
			line.Length = 0;
			string reply = bError || !cmd.StartsWith("AT") ? "ERROR" : cmd == "ATI" ? "Stand-in modem\r\n\r\nOK" : "OK";
			byte[] bytes = Encoding.ASCII.GetBytes("\r\n" + reply + "\r\n");
			base.Write(bytes, 0, bytes.Length);
		}
	}
}
