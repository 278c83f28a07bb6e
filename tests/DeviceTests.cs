using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace 破解会让电脑无限重启;

public class DeviceTests
{
	private sealed class FakeCompressor : IDirectSoundFXCompressor
	{
		public DsFxCompressor Values;
		public int Result;

		public int SetAllParameters(ref DsFxCompressor values)
		{
			Values = values;
			return Result;
		}

		public int GetAllParameters(out DsFxCompressor values)
		{
			values = Values;
			return 0;
		}
	}

	private static MixerNativeMethods.MixerControlStruct Control(int id, int min, int max)
	{
		MixerNativeMethods.MixerControlStruct control = new MixerNativeMethods.MixerControlStruct { ControlId = id };
		control.Bounds.Minimum = min;
		control.Bounds.Maximum = max;
		return control;
	}

	/// <summary>
	/// Stores value in mixer control id on device 0, ahead of building a NativeRangeValue over that
	/// id.
	/// </summary>
	private static void SetNative(int id, int value)
	{
		nint buffer = Marshal.AllocHGlobal(sizeof(int));
		Marshal.WriteInt32(buffer, value);
		MixerNativeMethods.MixerControlDetails details = new MixerNativeMethods.MixerControlDetails
		{
			StructSize = Marshal.SizeOf<MixerNativeMethods.MixerControlDetails>(),
			ControlId = id,
			Channels = 1,
			DetailsSize = sizeof(int),
			Details = buffer
		};
		Assert.Equal(NativeResult.Success, MixerNativeMethods.mixerSetControlDetails(0, ref details, default));
		Marshal.FreeHGlobal(buffer);
	}

	[Fact]
	public void GetPercentPlacesTheHeldValueWithinMinMax()
	{
		SetNative(101, 150);
		// (150 - 100) / (300 - 100) = 25 percent of the range.
		NativeRangeValue value = new NativeRangeValue(Control(101, 100, 300), 0, default, 1);
		Assert.Equal(25d, value.GetPercent());
	}

	[Fact]
	public void ValueReadsBackWhatItsSetterWrote()
	{
		SetNative(102, 10);
		NativeRangeValue value = new NativeRangeValue(Control(102, 0, 100), 0, default, 1);
		Assert.Equal(10, value.Value);
		// The setter's native call runs before its hidden string is read.
		Assert.ThrowsAny<System.Exception>(() => value.Value = 77);
		// The native write happened before the throw, so the new value sticks.
		Assert.Equal(77, value.Value);
		// Control 103 was never written by SetNative, and building over it throws NativeException.
		Assert.Throws<NativeException>(() => new NativeRangeValue(Control(103, 0, 100), 0, default, 1));
	}

	[Fact]
	public void ParameterBlockClampsEachParameterAndKeepsTheOthers()
	{
		// Each setter must change only its own field, so the whole struct is compared after each
		// one.
		DsFxCompressor expected = new DsFxCompressor { Gain = 1f, Attack = 2f, Release = 300f, Threshold = -4f, Ratio = 5f, Predelay = 0.5f };
		FakeCompressor fake = new FakeCompressor { Values = expected };
		DeviceController.ParameterBlock block = new DeviceController.ParameterBlock(fake);

		// Clamps: gain to ±60, attack at least 0.01, release at least 50, threshold at most 0,
		// ratio at most 100, predelay at least 0.
		block.SetGain(100f);
		expected.Gain = 60f;
		Assert.Equal(expected, fake.Values);
		block.SetAttack(0f);
		expected.Attack = 0.01f;
		Assert.Equal(expected, fake.Values);
		block.SetRelease(10f);
		expected.Release = 50f;
		Assert.Equal(expected, fake.Values);
		block.SetThreshold(5f);
		expected.Threshold = 0f;
		Assert.Equal(expected, fake.Values);
		block.SetRatio(1000f);
		expected.Ratio = 100f;
		Assert.Equal(expected, fake.Values);
		block.SetPredelay(-1f);
		expected.Predelay = 0f;
		Assert.Equal(expected, fake.Values);
		block.SetGain(-100f);
		// The getter reads back the clamped -60 through GetAllParameters.
		Assert.Equal(-60f, block.GetGain());

		// This is E_FAIL. A failing HRESULT from SetAllParameters surfaces as COMException.
		fake.Result = unchecked((int)0x80004005);
		Assert.Throws<COMException>(() => block.SetPredelay(1f));
	}

	[Fact]
	public void CallbackAdapterHandsTheResultToTheSink()
	{
		ResultSink sink = new ResultSink();
		ResultHandle received = null;
		sink.ResultReceived += result => received = result;
		ResultHandle handle = new ResultHandle();
		// The adapter returns 0 and hands the same instance to the event.
		Assert.Equal(0, new CallbackAdapter(sink).HandleResult(handle));
		Assert.Same(handle, received);
	}

	[Fact]
	public void PairSerializerRoundTripsAndRecordsWhatItRead()
	{
		PairSerializer serializer = new PairSerializer();
		ShortPair first = new ShortPair();
		first.SetFirstValue(-2);
		first.SetSecondValue(300);
		ShortPair second = new ShortPair();
		second.SetFirstValue(short.MaxValue);
		second.SetSecondValue(short.MinValue);
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		serializer.Serialize(writer, first);
		serializer.Serialize(writer, second);
		writer.Flush();
		// Each pair takes exactly ElementSize bytes, and writing records nothing in items.
		Assert.Equal(2 * serializer.ElementSize(), stream.Length);
		Assert.Empty(serializer.items);

		stream.Position = 0;
		BinaryReader reader = new BinaryReader(stream);
		ShortPair read1 = serializer.Deserialize(reader);
		ShortPair read2 = serializer.Deserialize(reader);
		Assert.Equal((short)-2, read1.GetFirstValue());
		Assert.Equal((short)300, read1.GetSecondValue());
		Assert.Equal(short.MaxValue, read2.GetFirstValue());
		Assert.Equal(short.MinValue, read2.GetSecondValue());
		// Each Deserialize appends what it read, in read order.
		Assert.Equal(new[] { read1, read2 }, serializer.items);
	}
}
