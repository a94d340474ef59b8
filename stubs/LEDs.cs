// Device stand-in for the phone's LEDs and vibrator: each switch prints one line on standard output.
using System;

namespace LEDs
{
	public class LEDs
	{
		public void ActivateLed(int number) { Console.WriteLine("LED " + number + " on"); }

		public void DeActivateLed(int number) { Console.WriteLine("LED " + number + " off"); }
	}
}
