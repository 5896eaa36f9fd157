/*
 * Two error codes with explicit hexadecimal values; the default, zero, matches neither.
 */
namespace ixnotia.Util
{
	public enum EFrameErrorType
	{
        eUnableToConnectServer = 0xff01,
		eFromServerException = 0xff03
	}
}
