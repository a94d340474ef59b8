// Stand-in for the phone's dzHW library: lists and ends the programs running on this machine.
using System.Collections;
using System.Diagnostics;
using System.IO;

namespace dzHW
{
	public class dzHW
	{
		/// <summary>
		/// The file names of the running programs. A script's interpreter is not what the phone
		/// listed, so the name is the one the kernel keeps for the process, such as VIBRO.EXE;
		/// a program that has ended meanwhile has none.
		/// </summary>
		public string[] GetProcesses()
		{
			ArrayList names = new ArrayList();
			foreach (Process process in Process.GetProcesses()) { names.Add(Name(process)); }
			return (string[])names.ToArray(typeof(string));
		}

		/// <summary>
		/// Ends every running program of that name.
		/// </summary>
		public void KillProcess(string name)
		{
			foreach (Process process in Process.GetProcesses())
			{
				if (Name(process).ToUpperInvariant() == name.ToUpperInvariant()) { process.Kill(); }
			}
		}

		static string Name(Process process)
		{
			try { return File.ReadAllText("/proc/" + process.Id + "/comm").Trim(); }
			catch (IOException) { return ""; }
		}
	}
}
