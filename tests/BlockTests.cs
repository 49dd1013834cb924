/*
 * Checks the block by setting its inputs and the shared clock, running one cycle, and reading
 * DiagCode and the outputs. Start sets up a block in the runtime's order, Cycle runs one cycle,
 * and Wait uses both to put the block into a waiting step at t=20. With the default
 * DiscrepancyTime of 100, each waiting step therefore reaches its limit at t=120.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

/// <summary>
/// Tests of the block, each starting it the way the PLC runtime does. All tests stand in one
/// class, so they run one at a time on the shared clock PlcRuntime.Time.
/// </summary>
public class BlockTests
{
	/// <summary>
	/// The waiting steps: the pair that leads into each, its error code, and a pair made valid in
	/// time with the step that it leads to.
	/// </summary>
	public static TheoryData<bool, bool, int, int, bool, bool, int> WaitingSteps = new TheoryData<bool, bool, int, int, bool, bool, int>
	{
		{ true, true, 0x8004, 0xC001, true, false, 0x8000 },
		{ false, false, 0x8014, 0xC002, true, false, 0x8000 },
		{ true, true, 0x8005, 0xC003, false, true, 0x8001 },
	};

	/// <summary>
	/// Create builds the held TON blocks and loads the CONST statics, then __coldstart sets the
	/// start values.
	/// </summary>
	private static SF_Antivalent_V1_00 Start()
	{
		SF_Antivalent_V1_00 block = PlcRuntime.Create<SF_Antivalent_V1_00>();
		block.__coldstart();
		return block;
	}

	/// <summary>
	/// Runs one cycle at the given time and gives DiagCode.
	/// </summary>
	private static int Cycle(SF_Antivalent_V1_00 block, long time, bool activate, bool nc, bool no, int discrepancyTime = 100)
	{
		PlcRuntime.Time = time;
		block.Activate = activate;
		block.S_ChannelNC = nc;
		block.S_ChannelNO = no;
		block.DiscrepancyTime = discrepancyTime;
		block.__SF_Antivalent_V1_00();
		return block.DiagCode;
	}

	/// <summary>
	/// Activates the block and, at t=20, gives it the pair that leads into the step: 16#8005 is
	/// reached from 16#8000, the others from 16#8001.
	/// </summary>
	private static SF_Antivalent_V1_00 Wait(int step, bool nc, bool no)
	{
		SF_Antivalent_V1_00 block = Start();
		// The first active cycle with NC closed and NO open gives 16#8001.
		Cycle(block, 0, true, true, false);
		if (step == 0x8005)
		{
			// A second valid cycle moves 16#8001 on to 16#8000, so that 16#8005 can then be
			// reached from 16#8000.
			Cycle(block, 10, true, true, false);
		}
		Assert.Equal(step, Cycle(block, 20, true, nc, no));
		return block;
	}

	[Fact]
	public void CreateAndColdStart()
	{
		SF_Antivalent_V1_00 block = Start();
		foreach (FieldInfo field in typeof(SF_Antivalent_V1_00).GetFields())
		{
			__FieldAttribute attribute = field.GetCustomAttribute<__FieldAttribute>();
			if (attribute != null && attribute.Type == FieldType.CONST)
			{
				// The CONST fields are static, so they are read with a null target.
				Assert.Equal(Convert.ChangeType(attribute.Value, field.FieldType), field.GetValue(null));
			}
		}
		Assert.NotNull(block.TON_State8004);
		Assert.NotNull(block.TON_State8005);
		Assert.NotNull(block.TON_State8014);
		Assert.False(block.Ready || block.S_AntivalentOut || block.Error || block.S_ChannelNC);
		Assert.True(block.S_ChannelNO);
		Assert.Equal(0, block.DiagCode);
		// While Activate is false, DiagCode stays 0 and Ready stays false.
		Assert.Equal(0, Cycle(block, 0, false, true, false));
		Assert.False(block.Ready);
	}

	[Fact]
	public void ActivateEnablesTheSafeOutput()
	{
		SF_Antivalent_V1_00 block = Start();
		// Ready comes on at once, but the safe output comes on only in the next cycle, in 16#8000.
		Assert.Equal(0x8001, Cycle(block, 0, true, true, false));
		Assert.True(block.Ready);
		Assert.False(block.S_AntivalentOut);
		Assert.Equal(0x8000, Cycle(block, 10, true, true, false));
		Assert.True(block.S_AntivalentOut);
	}

	[Fact]
	public void SafetyDemandDropsTheOutputAtOnce()
	{
		SF_Antivalent_V1_00 block = Wait(0x8000, true, false);
		// A safety demand goes straight back to 16#8001 without an error, even when it lasts.
		Assert.Equal(0x8001, Cycle(block, 30, true, false, true));
		Assert.False(block.S_AntivalentOut);
		Assert.Equal(0x8001, Cycle(block, 40, true, false, true));
		Assert.False(block.Error);
	}

	[Theory]
	[MemberData(nameof(WaitingSteps))]
	public void DiscrepancyTimeSetsTheErrorOfItsStep(bool nc, bool no, int step, int error, bool validNC, bool validNO, int validStep)
	{
		SF_Antivalent_V1_00 block = Wait(step, nc, no);
		// At t=119 only 99 ms have passed since t=20, so the step holds; at t=120 the 100 ms are
		// reached.
		Assert.Equal(step, Cycle(block, 119, true, nc, no));
		Assert.Equal(error, Cycle(block, 120, true, nc, no));
		Assert.True(block.Error);
		Assert.False(block.S_AntivalentOut);
		// A fresh block shows that a valid pair given before the limit leads on without an error.
		block = Wait(step, nc, no);
		Assert.Equal(validStep, Cycle(block, 119, true, validNC, validNO));
		Assert.False(block.Error);
	}

	[Theory]
	[MemberData(nameof(WaitingSteps))]
	public void TimerRunningOutAsItsStepIsLeftStillSetsTheError(bool nc, bool no, int step, int error, bool validNC, bool validNO, int _)
	{
		SF_Antivalent_V1_00 block = Wait(step, nc, no);
		// The pair turns valid in the same cycle in which 100 ms are reached, and the error code
		// still follows.
		Assert.Equal(error, Cycle(block, 120, true, validNC, validNO));
		Assert.False(block.S_AntivalentOut);
	}

	[Fact]
	public void ResetAfterAnErrorNeedsNCOpenAndNOClosed()
	{
		SF_Antivalent_V1_00 block = Wait(0x8004, true, true);
		Assert.Equal(0xC001, Cycle(block, 120, true, true, true));
		Assert.Equal(0xC001, Cycle(block, 130, true, false, false));
		Assert.Equal(0xC001, Cycle(block, 140, true, true, false));
		Assert.True(block.Error);
		// Only NC open with NO closed clears the error, back to 16#8001.
		Assert.Equal(0x8001, Cycle(block, 150, true, false, true));
		Assert.False(block.Error);
		Assert.Equal(0x8000, Cycle(block, 160, true, true, false));
	}

	[Fact]
	public void DeactivateLeavesEveryStepIncludingErrors()
	{
		SF_Antivalent_V1_00 block = Wait(0x8004, true, true);
		Assert.Equal(0xC001, Cycle(block, 120, true, true, true));
		// Dropping Activate returns DiagCode to 0 even from an error step.
		Assert.Equal(0, Cycle(block, 130, false, true, true));
		Assert.False(block.Ready || block.Error || block.S_AntivalentOut);
	}

	[Fact]
	public void TheStartRunsOneCyclePerLine()
	{
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader("0 1 1 0 100\n10 1 1 0 100\n"));
		Console.SetOut(output);
		Example.Main();
		// DiagCode is printed as four hex digits.
		Assert.Equal("0 Ready=True S_AntivalentOut=False Error=False DiagCode=8001" + Environment.NewLine
			+ "10 Ready=True S_AntivalentOut=True Error=False DiagCode=8000" + Environment.NewLine, output.ToString());
	}

	[Fact]
	public void DiscrepancyTimeIsReadEveryCycle()
	{
		SF_Antivalent_V1_00 block = Wait(0x8004, true, true);
		// At t=60, 40 ms have passed, short of 1000; at t=70, 50 ms meet the new 50, because TON
		// reads PT at each call.
		Assert.Equal(0x8004, Cycle(block, 60, true, true, true, 1000));
		Assert.Equal(0xC001, Cycle(block, 70, true, true, true, 50));
	}
}
