/*
 * Stand-in for the host SDK's managed wrapper types that the Material Explorer plug-in (007) uses: the
 * function-published interface plumbing (interface descriptor, values and argument lists, the action ids), the
 * scene file's save and load streams (chunks of bytes, as the host's scene file holds them), the drag-and-drop
 * manager and view-window bases, the host's string table and MaxSDK.Util.Path. FPValue and FPInterfaceDesc are the
 * global classes the native glue also points at (NativeTypes.cs); the members here join them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Max;

/// <summary>A value passed to or returned from a function-published interface: void, a bool, an int, a string, an
/// IOResult or a reference.</summary>
public partial class FPValue : IDisposable
{
	public FPValueType type;
	public bool b;
	public int i;
	public string s;
	public object r;

	public static FPValue Create()
	{
		return new FPValue();
	}

	public static FPValue Create(bool value)
	{
		FPValue result = new FPValue();
		result.Set(value);
		return result;
	}

	public static FPValue Create(int value)
	{
		return new FPValue { type = FPValueType.Int, i = value };
	}

	public static FPValue Create(string value)
	{
		return new FPValue { type = FPValueType.String, s = value };
	}

	public static FPValue Create(IOResult value)
	{
		return new FPValue { type = FPValueType.IOResult, i = (int)value };
	}

	public static FPValue Create(DADMgr value)
	{
		return Create((object)value);
	}

	/// <summary>A reference to a host object (a scene file stream, a drag-and-drop manager ...).</summary>
	public static FPValue Create(object value)
	{
		return new FPValue { type = FPValueType.Reference, r = value };
	}

	/// <summary>A copy of <paramref name="value"/>.</summary>
	public static FPValue Create(FPValue value)
	{
		return new FPValue { type = value.type, b = value.b, i = value.i, s = value.s, r = value.r };
	}

	public void Set(bool value)
	{
		type = FPValueType.Bool;
		b = value;
	}

	/// <summary>Frees the value: it is void afterwards.</summary>
	public void Dispose()
	{
		type = FPValueType.Void;
		s = null;
		r = null;
	}

	public override string ToString()
	{
		switch (type)
		{
			case FPValueType.Bool: return b ? "true" : "false";
			case FPValueType.Int: return i.ToString();
			case FPValueType.String: return "\"" + s + "\"";
			case FPValueType.IOResult: return "IOResult." + (IOResult)i;
			case FPValueType.Reference: return r == null ? "undefined" : r.GetType().Name;
			default: return "(void)";
		}
	}
}

/// <summary>Describes a function-published interface: its id and names.</summary>
public partial class FPInterfaceDesc
{
	public FPInterfaceDesc(InterfaceID id)
	{
		ID = id;
	}

	public InterfaceID ID { get; private set; }

	/// <summary>The name scripts use.</summary>
	public string InternalName { get; set; }

	/// <summary>The name shown to the user.</summary>
	public string LocalName { get; set; }

	public int Flags { get; set; }

	/// <summary>The owner says the descriptor is never to be released; the stand-in releases none.</summary>
	public void NoRelease()
	{
	}
}

namespace Autodesk.Max
{
	public enum FPValueType
	{
		Void,
		Bool,
		Int,
		String,
		IOResult,
		Reference,
	}

	/// <summary>The arguments (or results) of a function-published call.</summary>
	public partial class LongPtr
	{
		private readonly List<FPValue> mValues;

		public LongPtr(params FPValue[] values)
		{
			mValues = new List<FPValue>(values);
		}

		public int Count { get { return mValues.Count; } }

		public FPValue GetAt(int index)
		{
			return mValues[index];
		}
	}

	/// <summary>The id of a function-published interface: two 32-bit parts.</summary>
	public sealed partial class InterfaceID
	{
		public InterfaceID(uint partA, uint partB)
		{
			PartA = partA;
			PartB = partB;
		}

		public uint PartA { get; private set; }

		public uint PartB { get; private set; }

		public override string ToString()
		{
			return string.Format("Interface_ID(0x{0:x8}, 0x{1:x8})", PartA, PartB);
		}
	}

	public static partial class InterfaceIDs
	{
		public static readonly InterfaceID MaterialExplorerManager = new InterfaceID(0x4a2d1f08, 0x7c3b5e61);
	}

	/// <summary>The function ids of the Material Explorer's function-published interface.</summary>
	public enum ACTIONS
	{
		SHOW_MATERIALEXPLORER,
		CLOSE_MATERIALEXPLORER,
		IS_MATERIALEXPLORER_INVIEWPORT,
		IS_MATERIALEXPLORER_OPEN,
		SAVE_MATERIALEXPLORER,
		LOAD_MATERIALEXPLORER,
		SAVE_MATERIALEXPLORER_TO_FILE,
		LOAD_MATERIALEXPLORER_FROM_FILE,
		GET_MATERIALEXPLORER_CCONTAINER,
		REFRESH_MATERIALEXPLORER,
	}

	/// <summary>The Material Explorer's function-published interface, as the host calls it.</summary>
	public partial interface IMaterialExplorerManager
	{
		FPInterfaceDesc GetDesc();

		FPValue Invoke(ACTIONS id, LongPtr arg_list, LongPtr res);
	}

	/// <summary>Result of a scene file read or write.</summary>
	public enum IOResult
	{
		OK,
		ERROR,
	}

	/// <summary>
	/// The host's scene file being written: a plug-in writes its data in chunks, each a 16-bit id, a 32-bit length
	/// and its bytes.
	/// </summary>
	public partial class ISave
	{
		private readonly BinaryWriter mWriter;
		private readonly Stack<long> mOpenChunks = new Stack<long>();

		public ISave(Stream stream)
		{
			mWriter = new BinaryWriter(stream);
		}

		public void BeginChunk(ushort id)
		{
			mWriter.Write(id);
			mOpenChunks.Push(mWriter.BaseStream.Position);
			mWriter.Write(0);
		}

		public void EndChunk()
		{
			long start = mOpenChunks.Pop();
			long end = mWriter.BaseStream.Position;
			mWriter.Seek((int)start, SeekOrigin.Begin);
			mWriter.Write((int)(end - start - sizeof(int)));
			mWriter.Seek((int)end, SeekOrigin.Begin);
			mWriter.Flush();
		}

		public IOResult Write(byte[] buffer, int count, out int written)
		{
			written = 0;
			if (mOpenChunks.Count == 0)
				return IOResult.ERROR;
			mWriter.Write(buffer, 0, count);
			written = count;
			return IOResult.OK;
		}
	}

	/// <summary>The host's scene file being read, chunk by chunk (see ISave).</summary>
	public partial class ILoad
	{
		private readonly BinaryReader mReader;
		private readonly Stack<long> mChunkEnds = new Stack<long>();
		private ushort mCurrentID;

		public ILoad(Stream stream)
		{
			mReader = new BinaryReader(stream);
		}

		/// <summary>Opens the next chunk of the current level; ERROR when the level holds no more.</summary>
		public IOResult OpenChunk()
		{
			long end = mChunkEnds.Count > 0 ? mChunkEnds.Peek() : mReader.BaseStream.Length;
			if (mReader.BaseStream.Position + sizeof(ushort) + sizeof(int) > end)
				return IOResult.ERROR;
			mCurrentID = mReader.ReadUInt16();
			int length = mReader.ReadInt32();
			mChunkEnds.Push(mReader.BaseStream.Position + length);
			return IOResult.OK;
		}

		public ushort CurChunkID()
		{
			return mCurrentID;
		}

		/// <summary>Bytes of the open chunk not read yet.</summary>
		public int CurChunkLength()
		{
			return (int)(mChunkEnds.Peek() - mReader.BaseStream.Position);
		}

		public IOResult Read(byte[] buffer, int count, out int read)
		{
			read = mReader.Read(buffer, 0, Math.Min(count, CurChunkLength()));
			return read == count ? IOResult.OK : IOResult.ERROR;
		}

		/// <summary>Closes the open chunk, skipping what was not read.</summary>
		public IOResult CloseChunk()
		{
			mReader.BaseStream.Seek(mChunkEnds.Pop(), SeekOrigin.Begin);
			return IOResult.OK;
		}
	}

	/// <summary>A point in window coordinates (passed on, not read, here).</summary>
	public partial class IPoint3
	{
	}

	/// <summary>What a notification tells its receivers (passed on, not read, here).</summary>
	public partial class INotifyInfo
	{
	}

	/// <summary>A window's drag-and-drop manager: what may be dragged from it and what a drop on it does.</summary>
	public abstract partial class DADMgr
	{
		/// <summary>The kind of item that may be dragged from the window; 0 for none.</summary>
		public virtual int CanDrag()
		{
			return 0;
		}

		/// <summary>Drops an item of <paramref name="type"/> at <paramref name="p"/>; returns non-zero when taken.</summary>
		public virtual int DragAndDrop(IntPtr hwnd, IPoint3 p, uint type)
		{
			return 0;
		}
	}

	/// <summary>A kind of window that the host can show in an extended viewport.</summary>
	public abstract partial class ViewWindow
	{
		public virtual void DestroyViewWindow(IntPtr hWnd)
		{
		}

		public virtual int CanCreate()
		{
			return 1;
		}

		public virtual int NumberCanCreate()
		{
			return -1;
		}
	}

	/// <summary>The host's core interface; here its string table.</summary>
	public partial class GlobalInterface
	{
		public const int IDS_MAX_MATERIALEXPLORER = 10261;

		private static readonly GlobalInterface sInstance = new GlobalInterface();

		private readonly Dictionary<int, string> mStrings = new Dictionary<int, string>
		{
			{ IDS_MAX_MATERIALEXPLORER, "Material Explorer" },
		};

		public static GlobalInterface Instance { get { return sInstance; } }

		/// <summary>The host's string of <paramref name="id"/>; empty for an unknown id.</summary>
		public string GetString(int id)
		{
			string value;
			return mStrings.TryGetValue(id, out value) ? value : string.Empty;
		}
	}
}

namespace MaxSDK.Util
{
	/// <summary>A file path as the host passes it.</summary>
	public partial class Path : IDisposable
	{
		private string mValue = string.Empty;

		public static Path Create()
		{
			return new Path();
		}

		/// <summary>Sets the path to a copy of <paramref name="value"/>.</summary>
		public void SetValClone(string value)
		{
			mValue = value ?? string.Empty;
		}

		public string GetCStr()
		{
			return mValue;
		}

		public void Dispose()
		{
			mValue = string.Empty;
		}

		public override string ToString()
		{
			return mValue;
		}
	}
}
