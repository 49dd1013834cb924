using System;

/// <summary>
/// The start: does the PLC runtime's part for one SF_Antivalent_V1_00, one cycle per line of
/// standard input, "time_ms Activate S_ChannelNC S_ChannelNO DiscrepancyTime_ms" (BOOL as 0 or 1),
/// and prints the outputs after each cycle.
/// </summary>
public static class Example
{
	public static void Main()
	{
		SF_Antivalent_V1_00 block = PlcRuntime.Create<SF_Antivalent_V1_00>();
		block.__coldstart();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] values = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			PlcRuntime.Time = long.Parse(values[0]);
			block.Activate = values[1] == "1";
			block.S_ChannelNC = values[2] == "1";
			block.S_ChannelNO = values[3] == "1";
			block.DiscrepancyTime = int.Parse(values[4]);
			block.__SF_Antivalent_V1_00();
			Console.WriteLine($"{PlcRuntime.Time} Ready={block.Ready} S_AntivalentOut={block.S_AntivalentOut} Error={block.Error} DiagCode={block.DiagCode:X4}");
		}
	}
}
