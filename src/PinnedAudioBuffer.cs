using System;
using System.Runtime.InteropServices;
using NAudio.Wave;

namespace 破解会让电脑无限重启;

/// <summary>
/// Owns one device buffer. The data array and the header are pinned because the device reads them
/// after the call returns.
/// </summary>
internal sealed class PinnedAudioBuffer : IDisposable
{
	private readonly NativeBuffer nativeBuffer;

	private readonly int bufferLength;

	private readonly byte[] buffer;

	private readonly IWaveProvider source;

	private readonly object syncRoot;

	private GCHandle bufferHandle;

	private IntPtr device;

	private GCHandle nativeBufferHandle;

	private GCHandle selfHandle;

	public PinnedAudioBuffer(IntPtr device, int length, IWaveProvider source, object syncRoot)
	{
		bufferLength = length;
		buffer = new byte[length];
		// Pinned so the address stored in DataBuffer stays valid while the device holds it.
		bufferHandle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
		this.device = device;
		this.source = source;
		this.syncRoot = syncRoot;
		nativeBuffer = new NativeBuffer();
		// The header is pinned too, since the device updates its flags.
		nativeBufferHandle = GCHandle.Alloc(nativeBuffer, GCHandleType.Pinned);
		nativeBuffer.DataBuffer = bufferHandle.AddrOfPinnedObject();
		nativeBuffer.BufferLength = length;
		nativeBuffer.Loops = 1;
		// UserData carries a GCHandle to this object, so it can be found from the native header.
		selfHandle = GCHandle.Alloc(this);
		nativeBuffer.UserData = (IntPtr)selfHandle;
		// Device calls are serialized on syncRoot, shared with the other buffers of the same
		// device.
		lock (syncRoot)
		{
			NativeException.ThrowOnError(NativeMethods.waveOutPrepareHeader(device, nativeBuffer, Marshal.SizeOf(nativeBuffer)), StringDecryptor.GetString(217910783));
		}
	}

	public void Dispose()
	{
		GC.SuppressFinalize(this);
		Release(true);
	}

	protected void Release(bool disposing)
	{
		if (nativeBufferHandle.IsAllocated)
		{
			nativeBufferHandle.Free();
		}
		if (bufferHandle.IsAllocated)
		{
			bufferHandle.Free();
		}
		if (selfHandle.IsAllocated)
		{
			selfHandle.Free();
		}
		if (device != IntPtr.Zero)
		{
			lock (syncRoot)
			{
				NativeMethods.waveOutUnprepareHeader(device, nativeBuffer, Marshal.SizeOf(nativeBuffer));
			}
			device = IntPtr.Zero;
		}
	}

	public bool ReadNext()
	{
		int read;
		// Reads are serialized on the source itself.
		lock (source)
		{
			read = source.Read(buffer, 0, buffer.Length);
		}
		// Zero bytes read means the source is done. Nothing is submitted and false is returned.
		if (read == 0)
		{
			return false;
		}
		// A short read leaves old audio in the tail, so it is zeroed before submitting. With 4096
		// bytes and 1000 read, bytes 1000 to 4095 become 0.
		for (int i = read; i < buffer.Length; i++)
		{
			buffer[i] = 0;
		}
		Submit();
		return true;
	}

	public bool IsInQueue()
	{
		// InQueue is set while the device holds the buffer.
		return (nativeBuffer.Flags & StreamFlags.InQueue) == StreamFlags.InQueue;
	}

	public int GetBufferLength()
	{
		return bufferLength;
	}

	private void Submit()
	{
		NativeResult result;
		lock (syncRoot)
		{
			result = NativeMethods.waveOutWrite(device, nativeBuffer, Marshal.SizeOf(nativeBuffer));
		}
		if (result != NativeResult.Success)
		{
			throw new NativeException(result, StringDecryptor.GetString(217910756));
		}
		// Keeps this object reachable until waveOutWrite has returned.
		GC.KeepAlive(this);
	}
}
