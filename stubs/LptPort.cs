// Stand-in for a parallel (LPT) port with a loopback plug, for machines that show none: the data
// written to it comes back through the plug, as on the serial stand-in, whose iChangeByte makes a
// byte come back changed.
internal class StandInLptPort : LoopbackPort
{
}
