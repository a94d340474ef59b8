// Stand-in for the phone's System.Hardware library: the version of the runtime it runs on.
namespace System
{
	public class Hardware
	{
		public string NetVersion { get { return Environment.Version.ToString(); } }
	}
}
