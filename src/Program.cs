/// <summary>
/// Monitors two input channels, NC and NO, with a cyclic state machine whose state word is also the
/// diagnostic output. __coldstart zeroes the state and resets the three timers.
/// __SF_Antivalent_V1_00 is then called once per cycle: it samples the channels and makes one
/// transition from the state kept since the last call. It then runs three TON timers, each of which
/// turns a state held for DiscrepancyTime into a 0xC00x code. All four outputs are derived from the
/// final state word. The transitions below read each ACTF call as taking its second argument when
/// the first is true and its third otherwise.
/// </summary>
public class SF_Antivalent_V1_00 
{
	[__FieldAttribute(FieldType.INPUT, 0, 0, 0, false)]
	public bool Activate;

	[__FieldAttribute(FieldType.INPUT, 0, 0, 0, false)]
	public bool S_ChannelNC;

	[__FieldAttribute(FieldType.INPUT, 0, 0, 0, false)]
	public bool S_ChannelNO;

	/// <summary>
	/// Passed as PT to all three timers on every call, so this one value bounds how long 0x8004,
	/// 0x8014 and 0x8005 may each last.
	/// </summary>
	[__FieldAttribute(FieldType.INPUT, 0, 0, 0, false)]
	public int DiscrepancyTime;

	[__FieldAttribute(FieldType.OUTPUT, 0, 0, 0, false)]
	public bool Ready;

	[__FieldAttribute(FieldType.OUTPUT, 0, 0, 0, false)]
	public bool S_AntivalentOut;

	[__FieldAttribute(FieldType.OUTPUT, 0, 0, 0, false)]
	public bool Error;

	[__FieldAttribute(FieldType.OUTPUT, 0, 0, 0, false)]
	public ushort DiagCode;

	[__FieldAttribute(FieldType.INTERNAL, 0, 0, 0, false)]
	public bool InternalS_ChannelNC;

	[__FieldAttribute(FieldType.INTERNAL, 0, 0, 0, false)]
	public bool InternalS_ChannelNO;

	[__FieldAttribute(FieldType.INTERNAL, 0, 0, 0, false)]
	public ushort InternalState;

	[__FieldAttribute(FieldType.INTERNAL, 0, 0, 0, false)]
	public ushort InternalState1;

	[__FieldAttribute(FieldType.INTERNAL, 0, 0, 0, false)]
	public bool InternalState8004Active;

	[__FieldAttribute(FieldType.INTERNAL, 0, 0, 0, false)]
	public bool InternalState8014Active;

	[__FieldAttribute(FieldType.INTERNAL, 0, 0, 0, false)]
	public bool InternalState8005Active;

	[__FieldAttribute(FieldType.INTERNAL, 0, 0, 0, false)]
	public bool Q_TON_State8004;

	[__FieldAttribute(FieldType.INTERNAL, 0, 0, 0, false)]
	public bool Q_TON_State8014;

	[__FieldAttribute(FieldType.INTERNAL, 0, 0, 0, false)]
	public bool Q_TON_State8005;

	/// <summary>
	/// Timers for 0x8004, 0x8005 and 0x8014. Each gets IN and PT and is run once per call, after
	/// the transition step.
	/// </summary>
	public TON TON_State8004;

	public TON TON_State8005;

	public TON TON_State8014;

	[__FieldAttribute(FieldType.CONST, 0, 0, 0, false)]
	public static bool __CONST_BOOL_0;

	[__FieldAttribute(FieldType.CONST, 1, 0, 0, false)]
	public static bool __CONST_BOOL_1;

	[__FieldAttribute(FieldType.CONST, 0, 0, 0, false)]
	public static bool __CONST_SAFEBOOL_0;

	[__FieldAttribute(FieldType.CONST, 1, 0, 0, false)]
	public static bool __CONST_SAFEBOOL_1;

	[__FieldAttribute(FieldType.CONST, 0, 0, 0, false)]
	public static int __CONST_TIME_0;

	[__FieldAttribute(FieldType.CONST, 0, 0, 0, false)]
	public static ushort __CONST_WORD_0;

	[__FieldAttribute(FieldType.CONST, 32768, 0, 0, false)]
	public static ushort __CONST_WORD_32768;

	[__FieldAttribute(FieldType.CONST, 32769, 0, 0, false)]
	public static ushort __CONST_WORD_32769;

	[__FieldAttribute(FieldType.CONST, 32772, 0, 0, false)]
	public static ushort __CONST_WORD_32772;

	[__FieldAttribute(FieldType.CONST, 32773, 0, 0, false)]
	public static ushort __CONST_WORD_32773;

	[__FieldAttribute(FieldType.CONST, 32788, 0, 0, false)]
	public static ushort __CONST_WORD_32788;

	[__FieldAttribute(FieldType.CONST, 49152, 0, 0, false)]
	public static ushort __CONST_WORD_49152;

	[__FieldAttribute(FieldType.CONST, 49153, 0, 0, false)]
	public static ushort __CONST_WORD_49153;

	[__FieldAttribute(FieldType.CONST, 49154, 0, 0, false)]
	public static ushort __CONST_WORD_49154;

	[__FieldAttribute(FieldType.CONST, 49155, 0, 0, false)]
	public static ushort __CONST_WORD_49155;

	/// <summary>
	/// Sets inputs, outputs and internal fields to the zero constants and resets the three timers.
	/// Only S_ChannelNO gets the one-valued constant, so the first pair seen is NC false, NO true.
	/// </summary>
	public void __coldstart()
	{
		Activate = SF_Antivalent_V1_00.__CONST_BOOL_0;
		DiagCode = SF_Antivalent_V1_00.__CONST_WORD_0;
		DiscrepancyTime = SF_Antivalent_V1_00.__CONST_TIME_0;
		Error = SF_Antivalent_V1_00.__CONST_BOOL_0;
		InternalS_ChannelNC = SF_Antivalent_V1_00.__CONST_BOOL_0;
		InternalS_ChannelNO = SF_Antivalent_V1_00.__CONST_BOOL_0;
		InternalState = SF_Antivalent_V1_00.__CONST_WORD_0;
		InternalState1 = SF_Antivalent_V1_00.__CONST_WORD_0;
		InternalState8004Active = SF_Antivalent_V1_00.__CONST_BOOL_0;
		InternalState8005Active = SF_Antivalent_V1_00.__CONST_BOOL_0;
		InternalState8014Active = SF_Antivalent_V1_00.__CONST_BOOL_0;
		Q_TON_State8004 = SF_Antivalent_V1_00.__CONST_BOOL_0;
		Q_TON_State8005 = SF_Antivalent_V1_00.__CONST_BOOL_0;
		Q_TON_State8014 = SF_Antivalent_V1_00.__CONST_BOOL_0;
		Ready = SF_Antivalent_V1_00.__CONST_BOOL_0;
		S_AntivalentOut = SF_Antivalent_V1_00.__CONST_SAFEBOOL_0;
		S_ChannelNC = SF_Antivalent_V1_00.__CONST_SAFEBOOL_0;
		S_ChannelNO = SF_Antivalent_V1_00.__CONST_SAFEBOOL_1;
		TON_State8004.__coldstart();
		TON_State8005.__coldstart();
		TON_State8014.__coldstart();
	}

	public void __SF_Antivalent_V1_00()
	{
		InternalS_ChannelNC = S_ChannelNC;
		InternalS_ChannelNO = S_ChannelNO;
		InternalState8004Active = SF_Antivalent_V1_00.__CONST_BOOL_0;
		InternalState8014Active = SF_Antivalent_V1_00.__CONST_BOOL_0;
		InternalState8005Active = SF_Antivalent_V1_00.__CONST_BOOL_0;
		// If Activate is false, the state drops to 0 before the branch chain. Deactivation
		// therefore overrides every state, including the 0xC00x codes.
		InternalState1 = InternalState;
		InternalState = ACTF.__ACTF(Activate, InternalState1, SF_Antivalent_V1_00.__CONST_WORD_0);
		// Only one branch runs per call, so each call makes at most one transition before the
		// timer checks.
		if (SF_Antivalent_V1_00.__CONST_WORD_0 == InternalState)
		{
			InternalState = ACTF.__ACTF(Activate, SF_Antivalent_V1_00.__CONST_WORD_32769, SF_Antivalent_V1_00.__CONST_WORD_0);
		}
		else if (SF_Antivalent_V1_00.__CONST_WORD_32769 == InternalState)
		{
			// From 0x8001: NC true with NO false goes to 0x8000, both false go to 0x8014, and both
			// true go to 0x8004. NC false with NO true matches none of these and stays in 0x8001.
			// The three conditions exclude each other, so the chaining never lets one override
			// another.
			InternalState = ACTF.__ACTF(InternalS_ChannelNC & !InternalS_ChannelNO, SF_Antivalent_V1_00.__CONST_WORD_32768, SF_Antivalent_V1_00.__CONST_WORD_32769);
			InternalState1 = InternalState;
			InternalState = ACTF.__ACTF(!InternalS_ChannelNO & !InternalS_ChannelNC, SF_Antivalent_V1_00.__CONST_WORD_32788, InternalState1);
			InternalState1 = InternalState;
			InternalState = ACTF.__ACTF(InternalS_ChannelNC & InternalS_ChannelNO, SF_Antivalent_V1_00.__CONST_WORD_32772, InternalState1);
		}
		else if (SF_Antivalent_V1_00.__CONST_WORD_32772 == InternalState)
		{
			// From 0x8004: NO false selects 0x8000, then NC false overrides that with 0x8001. For
			// example, NC=1, NO=0 gives 0x8000, and NC=1, NO=1 stays 0x8004.
			InternalState = ACTF.__ACTF(InternalS_ChannelNO, SF_Antivalent_V1_00.__CONST_WORD_32772, SF_Antivalent_V1_00.__CONST_WORD_32768);
			InternalState1 = InternalState;
			InternalState = ACTF.__ACTF(InternalS_ChannelNC, InternalState1, SF_Antivalent_V1_00.__CONST_WORD_32769);
			InternalState8004Active = SF_Antivalent_V1_00.__CONST_BOOL_1;
		}
		else if (SF_Antivalent_V1_00.__CONST_WORD_32788 == InternalState)
		{
			// From 0x8014: NC true selects 0x8000, then NO true overrides it with 0x8001. So NC=1,
			// NO=1 gives 0x8001, and both false keep 0x8014.
			InternalState = ACTF.__ACTF(InternalS_ChannelNC, SF_Antivalent_V1_00.__CONST_WORD_32768, SF_Antivalent_V1_00.__CONST_WORD_32788);
			InternalState1 = InternalState;
			InternalState = ACTF.__ACTF(InternalS_ChannelNO, SF_Antivalent_V1_00.__CONST_WORD_32769, InternalState1);
			InternalState8014Active = SF_Antivalent_V1_00.__CONST_BOOL_1;
		}
		else if (SF_Antivalent_V1_00.__CONST_WORD_49153 == InternalState)
		{
			// A 0xC00x code is left only when NC is false and NO is true, which returns to 0x8001,
			// or when Activate goes false.
			InternalState = ACTF.__ACTF(!InternalS_ChannelNC & InternalS_ChannelNO, SF_Antivalent_V1_00.__CONST_WORD_32769, SF_Antivalent_V1_00.__CONST_WORD_49153);
		}
		else if (SF_Antivalent_V1_00.__CONST_WORD_49154 == InternalState)
		{
			InternalState = ACTF.__ACTF(!InternalS_ChannelNC & InternalS_ChannelNO, SF_Antivalent_V1_00.__CONST_WORD_32769, SF_Antivalent_V1_00.__CONST_WORD_49154);
		}
		else if (SF_Antivalent_V1_00.__CONST_WORD_32768 == InternalState)
		{
			// !NC ^ NO is true when NC equals NO, so both true or both false move to 0x8005. NC
			// true with NO false keeps 0x8000.
			InternalState = ACTF.__ACTF(!InternalS_ChannelNC & InternalS_ChannelNO, SF_Antivalent_V1_00.__CONST_WORD_32769, SF_Antivalent_V1_00.__CONST_WORD_32768);
			InternalState1 = InternalState;
			InternalState = ACTF.__ACTF(!InternalS_ChannelNC ^ InternalS_ChannelNO, SF_Antivalent_V1_00.__CONST_WORD_32773, InternalState1);
		}
		else if (SF_Antivalent_V1_00.__CONST_WORD_32773 == InternalState)
		{
			// 0x8005 is left only for 0x8001; every other pair stays, and the flag keeps the timer
			// input on.
			InternalState = ACTF.__ACTF(!InternalS_ChannelNC & InternalS_ChannelNO, SF_Antivalent_V1_00.__CONST_WORD_32769, SF_Antivalent_V1_00.__CONST_WORD_32773);
			InternalState8005Active = SF_Antivalent_V1_00.__CONST_BOOL_1;
		}
		else if (SF_Antivalent_V1_00.__CONST_WORD_49155 == InternalState)
		{
			InternalState = ACTF.__ACTF(!InternalS_ChannelNC & InternalS_ChannelNO, SF_Antivalent_V1_00.__CONST_WORD_32769, SF_Antivalent_V1_00.__CONST_WORD_49155);
		}
		// The flag keeps IN true on a call that began in 0x8004 even if the state has just moved
		// on. When Q is set on that call, the state still becomes 0xC001.
		TON_State8004.IN = ((SF_Antivalent_V1_00.__CONST_WORD_32772 == InternalState) | InternalState8004Active);
		TON_State8004.PT = DiscrepancyTime;
		TON_State8004.__TON();
		Q_TON_State8004 = TON_State8004.Q;
		InternalState1 = InternalState;
		InternalState = ACTF.__ACTF(Q_TON_State8004, SF_Antivalent_V1_00.__CONST_WORD_49153, InternalState1);
		// Tested after the 0xC001 step, so a state already set to 0xC001 on this call does not
		// feed this timer. On Q the state becomes 0xC002.
		TON_State8014.IN = ((SF_Antivalent_V1_00.__CONST_WORD_32788 == InternalState) | InternalState8014Active);
		TON_State8014.PT = DiscrepancyTime;
		TON_State8014.__TON();
		Q_TON_State8014 = TON_State8014.Q;
		InternalState1 = InternalState;
		InternalState = ACTF.__ACTF(Q_TON_State8014, SF_Antivalent_V1_00.__CONST_WORD_49154, InternalState1);
		// Same pattern for 0x8005, with 0xC003 on timeout.
		TON_State8005.IN = ((SF_Antivalent_V1_00.__CONST_WORD_32773 == InternalState) | InternalState8005Active);
		TON_State8005.PT = DiscrepancyTime;
		TON_State8005.__TON();
		Q_TON_State8005 = TON_State8005.Q;
		InternalState1 = InternalState;
		InternalState = ACTF.__ACTF(Q_TON_State8005, SF_Antivalent_V1_00.__CONST_WORD_49155, InternalState1);
		// XOR with the one-valued constant negates the comparison, so Ready is true in every state
		// except 0.
		Ready = ((InternalState == SF_Antivalent_V1_00.__CONST_WORD_0) ^ SF_Antivalent_V1_00.__CONST_BOOL_1);
		S_AntivalentOut = (InternalState == SF_Antivalent_V1_00.__CONST_WORD_32768);
		// Tests the top two bits. 0xC002 & 0xC000 = 0xC000 gives true, while 0x8005 & 0xC000 =
		// 0x8000 gives false.
		Error = ((InternalState & SF_Antivalent_V1_00.__CONST_WORD_49152) == SF_Antivalent_V1_00.__CONST_WORD_49152);
		DiagCode = InternalState;
	}
}
