// Stand-in for the PLC runtime, which no registry serves: its on-delay timer.
/// <summary>
/// On-delay timer on the runtime's clock, PlcRuntime.Time. Q is true once IN has stayed true for
/// PT ms; IN false stops the timer and clears Q. PT is read at each call.
/// </summary>
public class TON
{
	public bool IN;

	public int PT;

	public bool Q;

	/// <summary>
	/// Whether the timer runs, and the time at which IN became true.
	/// </summary>
	private bool running;

	private long start;

	public void __coldstart()
	{
		IN = false;
		PT = 0;
		Q = false;
		running = false;
		start = 0;
	}

	public void __TON()
	{
		if (!IN)
		{
			running = false;
			Q = false;
			return;
		}
		if (!running)
		{
			running = true;
			start = PlcRuntime.Time;
		}
		Q = PlcRuntime.Time - start >= PT;
	}
}
