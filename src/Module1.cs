/*
 * Gives managed code direct, offset-based access to native engine records: texture crops and
 * patterns, vectors, container and iterator bookkeeping, and an editor node read and written field
 * by field at fixed byte offsets. A small runtime section tracks a shared lock object and a
 * nesting depth. EnterExitScope creates the lock object on first entry. LeaveExitScope or
 * ReleaseExitScope drops it when the depth returns to zero. The lock and unlock helpers wrap
 * Monitor around that object, and the two exit-list initialisers enter a scope and then allocate
 * an unmanaged table of exit callbacks.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Engine;
using Engine.Editor;
using Engine.Resources;
using MathLib;
using std;

internal partial class Module1
{
	/// <summary>
	/// Bound to the C library's free, so every pointer passed here must have come from the C
	/// allocator. The two-pointer delete overload further down is a separate method that does
	/// nothing.
	/// </summary>
	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "free")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void delete(void* p0);

	/// <summary>
	/// Reports whether a lock object is currently stored. Every Try* helper and
	/// EnterExitScopeChecked rely on this test.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLockObject()
	{
		return GetLockObject() != null;
	}

	/// <summary>
	/// Nested entries share one lock object. Only the outermost entry, when none exists, creates a
	/// fresh object, clears ExitList and resets the depth to 0. The increment that follows then
	/// brings the depth to 1, so three nested calls leave the depth at 3.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void EnterExitScope()
	{
		if (!HasLockObject())
		{
			object owner = new object();
			ExitList = null;
			SetLockObject(owner);
			ExitLockDepth = 0;
		}
		ExitLockDepth++;
	}

	/// <summary>
	/// Undoes one EnterExitScope. The object is cleared only when the depth reaches exactly zero,
	/// so with a depth of 3 the first two calls leave the lock object in place.
	/// </summary>
	[DebuggerStepThrough]
	internal static void LeaveExitScope()
	{
		ExitLockDepth--;
		if (ExitLockDepth == 0)
		{
			ClearLockObject();
		}
	}

	/// <summary>
	/// Calls Monitor.Enter on whatever GetLockObject returns, so a scope must already be entered.
	/// Each call must be balanced by UnlockRuntime on the same thread, because Monitor.Exit throws
	/// if that thread does not hold the lock.
	/// </summary>
	[DebuggerStepThrough]
	internal static void LockRuntime()
	{
		Monitor.Enter(GetLockObject());
	}

	[DebuggerStepThrough]
	internal static void UnlockRuntime()
	{
		Monitor.Exit(GetLockObject());
	}

	/// <summary>
	/// Enters the monitor only when a lock object exists, and returns true exactly when it did.
	/// Callers should unlock only after a true result.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryLockRuntime()
	{
		bool result = false;
		if (HasLockObject())
		{
			Monitor.Enter(GetLockObject());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Mirrors TryLockRuntime. It skips Monitor.Exit and returns false when no lock object is
	/// stored.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryUnlockRuntime()
	{
		bool result = false;
		if (HasLockObject())
		{
			Monitor.Exit(GetLockObject());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Always raises the depth, even when the result is false. A false result means no lock object
	/// is present after entering.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnterExitScopeChecked()
	{
		EnterExitScope();
		return HasLockObject();
	}

	/// <summary>
	/// Performs the same decrement-then-clear steps as LeaveExitScope.
	/// </summary>
	[DebuggerStepThrough]
	internal static void ReleaseExitScope()
	{
		ExitLockDepth--;
		if (ExitLockDepth == 0)
		{
			ClearLockObject();
		}
	}

	/// <summary>
	/// Returns 1 after creating an empty exit table, and 0 if the scope check fails. The scope
	/// depth raised by EnterExitScopeChecked is not lowered in this method.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (EnterExitScopeChecked())
		{
			// 128 bytes holding 32 entries gives 4 bytes per recorded entry. AllocHGlobal throws
			// OutOfMemoryException rather than returning null.
			IntPtr hGlobal = Marshal.AllocHGlobal(128);
			void* pv = hGlobal.ToPointer();
			// The raw block is passed through _encode_pointer before being stored. OnExitBegin
			// therefore holds the encoded value, not the address AllocHGlobal returned.
			OnExitBegin = (delegate*<void>*)_encode_pointer(pv);
			// Begin equal to end marks the table as empty. Entries are counted by the distance
			// between the two pointers.
			OnExitEnd = OnExitBegin;
			OnExitListSize = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Builds the same 128-byte, 32-entry table in the app-domain fields. Unlike _initatexit_m, it
	/// returns 1 even when the scope check fails and nothing is allocated.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (EnterExitScopeChecked())
		{
			IntPtr hGlobal = Marshal.AllocHGlobal(128);
			void* pv = hGlobal.ToPointer();
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(pv);
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer's numeric value as a method token in this module. The value is truncated
	/// to int, resolved to a RuntimeMethodHandle, and that method's native entry point is returned.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle module = GetThisModuleHandle();
		RuntimeMethodHandle method = module.ResolveMethodHandle((int)(nint)methodToken);
		return (delegate*<void*>)method.GetFunctionPointer().ToPointer();
	}

	/// <summary>
	/// Fills the four crop fields in argument order and returns the same pointer, so a call can be
	/// nested in an expression, as InitTexturePattern does.
	/// </summary>
	internal unsafe static TextureCrop* InitTextureCrop(TextureCrop* _this, float left, float top, float width, float height)
	{
		_this->left = left;
		_this->top = top;
		_this->width = width;
		_this->height = height;
		return _this;
	}

	/// <summary>
	/// Sets the frame count, then initialises the embedded crop in place through its address, not
	/// through a copy.
	/// </summary>
	internal unsafe static TexturePattern* InitTexturePattern(TexturePattern* _this, int frame_count, float left, float top, float width, float height)
	{
		_this->frame_count = frame_count;
		InitTextureCrop(&_this->crop, left, top, width, height);
		return _this;
	}

	/// <summary>
	/// Marks the element as existing with flag 1 and puts it at screen origin (0, 0).
	/// </summary>
	internal unsafe static KeyframeElementInfo* InitKeyframeElementInfo(KeyframeElementInfo* _this)
	{
		_this->element_exist_flag = 1;
		_this->screen_x = 0f;
		_this->screen_y = 0f;
		return _this;
	}

	/// <summary>
	/// Delegates the reset to ClearVector3d and returns the same pointer for chaining.
	/// </summary>
	internal unsafe static vector3d* ResetVector3d(vector3d* _this)
	{
		ClearVector3d(_this);
		return _this;
	}

	/// <summary>
	/// The constructor-style entry point. It only forwards to SetVector3d, so both write all four
	/// components.
	/// </summary>
	internal unsafe static vector3d* InitVector3d(vector3d* _this, float x, float y, float z, float w)
	{
		return SetVector3d(_this, x, y, z, w);
	}

	internal unsafe static vector3d* SetVector3d(vector3d* _this, float x, float y, float z, float w)
	{
		_this->x = x;
		_this->y = y;
		_this->z = z;
		_this->w = w;
		return _this;
	}

	/// <summary>
	/// Computes in double and rounds once to float. For rate 0.25, x0 2 and x1 10 the result is 2 +
	/// (10 − 2) × 0.25 = 4. Rates outside 0..1 extrapolate rather than clamp.
	/// </summary>
	internal static float Lerp(float rate, float x0, float x1)
	{
		return (float)(x0 + ((double)x1 - (double)x0) * (double)rate);
	}

	/// <summary>
	/// Cubic Hermite blend with weights 2t³−3t²+1, −2t³+3t², t³−2t²+t and t³−t² for x0, x1, v0 and
	/// v1. At rate 0 it returns x0 and at rate 1 it returns x1. At rate 0.5 the weights are 0.5,
	/// 0.5, 0.125 and −0.125, so x0 0, x1 1 and zero slopes give 0.5. The slopes are applied as
	/// given, with no scaling by any interval length.
	/// </summary>
	internal static float HermiteInterpolate(float rate, float x0, float x1, float v0, float v1)
	{
		float squared = rate * rate;
		float cubed = (float)((double)rate * (double)rate * rate);
		return (float)((2.0 * (double)cubed - 3.0 * (double)squared + 1.0) * (double)x0 + (-2.0 * (double)cubed + 3.0 * (double)squared) * (double)x1 + ((double)cubed - 2.0 * (double)squared + (double)rate) * (double)v0 + ((double)cubed - (double)squared) * (double)v1);
	}

	/// <summary>
	/// Records which container this helper belongs to and returns the helper for chaining.
	/// LoadContainerPointer reads the same field back.
	/// </summary>
	internal unsafe static _Aux_cont* StoreContainerPointer(_Aux_cont* _this, _Container_base_aux* _Pcont)
	{
		_this->_Mycont = _Pcont;
		return _this;
	}

	internal unsafe static _Container_base_aux* LoadContainerPointer(_Aux_cont* _this)
	{
		return _this->_Mycont;
	}

	internal unsafe static _Container_base_aux* ToContainerBase(_Container_base_aux* _this)
	{
		return _this;
	}

	/// <summary>
	/// Reinterprets the start of each container as an _Aux_cont* slot and hands both slots to
	/// SwapAuxContPointers. It then passes both _Myproxy values to SwapProxies, so both steps act
	/// on the two containers together.
	/// </summary>
	internal unsafe static void SwapContainerBase(_Container_base_aux* _this, _Container_base_aux* _Right)
	{
		SwapAuxContPointers((_Aux_cont**)(void*)_this, (_Aux_cont**)(void*)_Right);
		SwapProxies(_this->_Myproxy, _Right->_Myproxy);
	}

	/// <summary>
	/// Intentionally does nothing; the container base owns nothing that needs releasing here.
	/// </summary>
	internal unsafe static void DestroyContainerBase(_Container_base_aux* _this)
	{
	}

	/// <summary>
	/// A null proxy is the "not attached" state that IteratorHasValue tests for.
	/// </summary>
	internal unsafe static _Iterator_base_aux* InitIteratorBase(_Iterator_base_aux* _this)
	{
		_this->_Myproxy = null;
		return _this;
	}

	/// <summary>
	/// Attaches the iterator by sharing the container's proxy pointer, not by copying the proxy
	/// itself.
	/// </summary>
	internal unsafe static void AssignIteratorBase(_Iterator_base_aux* _this, _Container_base_aux* _Pcont)
	{
		_this->_Myproxy = _Pcont->_Myproxy;
	}

	/// <summary>
	/// Compares only proxy pointers. Two iterators on the same container compare equal, and two
	/// unattached iterators compare equal too.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorEquals(_Iterator_base_aux* _this, _Iterator_base_aux* _Other)
	{
		return _this->_Myproxy == _Other->_Myproxy;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorHasValue(_Iterator_base_aux* _this)
	{
		return _this->_Myproxy != null;
	}

	/// <summary>
	/// Placement allocation: the size is ignored and the caller's storage is returned unchanged, so
	/// the caller owns that memory and must size it correctly.
	/// </summary>
	internal unsafe static void* AllocatePlacement(uint size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// Matching placement delete. It releases nothing, because AllocatePlacement allocated nothing.
	/// </summary>
	internal unsafe static void delete(void* P0, void* P1)
	{
	}

	internal unsafe static float* FloatPointerOf(float* v)
	{
		return v;
	}

	/// <summary>
	/// Reinterprets the vector as its components in order x, y, z, w, so index 0 is x. Writes
	/// through the result change the vector itself.
	/// </summary>
	internal unsafe static float* Vector3dToFloats(vector3d* v)
	{
		return (float*)v;
	}

	internal unsafe static float* Color4ToFloats(Color4* v)
	{
		// Same reinterpretation for a colour. The node's colour spans offsets 28 to 44, which is
		// four floats.
		return (float*)v;
	}

	internal unsafe static float* AsFloatPointer(float* v)
	{
		return v;
	}

	internal unsafe static float* Vector3dAsFloats(vector3d* v)
	{
		return (float*)v;
	}

	internal unsafe static float* Color4AsFloats(Color4* v)
	{
		return (float*)v;
	}

	/// <summary>
	/// The texture shares its start with TextureBase, so destruction is passed straight to the
	/// base.
	/// </summary>
	internal unsafe static void DestroyTexture(Texture* _this)
	{
		DestroyTextureBase((TextureBase*)_this);
	}

	/// <summary>
	/// Narrows the base list count to int. Counts above int.MaxValue would wrap.
	/// </summary>
	internal unsafe static int GetTexturePatternCount(Texture* _this)
	{
		return (int)GetListCount((TextureBase*)_this);
	}

	internal unsafe static TexturePatternIterator* GetTexturePatternBegin(Texture* _this, TexturePatternIterator* _Result)
	{
		// Writes the begin position into the caller's iterator and returns that same iterator
		// pointer.
		CreateBeginIterator((TextureBase*)_this, _Result);
		return _Result;
	}

	/// <summary>
	/// Fills the caller-supplied iterator with the end position. Together with GetTexturePatternBegin this
	/// gives a half-open range.
	/// </summary>
	internal unsafe static TexturePatternIterator* GetTexturePatternEnd(Texture* _this, TexturePatternIterator* _Result)
	{
		CreateEndIterator((TextureBase*)_this, _Result);
		return _Result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsTextureRepeatPattern(Texture* _this)
	{
		// The repeat flag lives in byte 24 of the texture. Any nonzero byte reads as true, and the
		// setter writes a one-byte bool.
		return *(byte*)((nint)_this + 24) != 0;
	}

	internal unsafe static void SetTextureRepeatPattern(Texture* _this, [MarshalAs(UnmanagedType.U1)] bool repeat)
	{
		*(bool*)((nint)_this + 24) = repeat;
	}

	/// <summary>
	/// The name buffer starts at offset 0 of the node, so the node pointer itself is returned as
	/// the buffer.
	/// </summary>
	internal unsafe static ItemBuffer* GetNodeName(IdeNode* _this)
	{
		return (ItemBuffer*)_this;
	}

	internal unsafe static void SetNodeName(IdeNode* _this, ItemBuffer* v)
	{
		// Copies through CopyItemBuffer into the node's own buffer rather than rebinding a
		// pointer. The caller keeps ownership of v.
		CopyItemBuffer((ItemBuffer*)_this, v);
	}

	internal unsafe static Color4* GetNodeColor(IdeNode* _this)
	{
		// Returns a pointer into the node, so colour edits go straight into node memory. The
		// colour occupies offsets 28 to 44.
		return (Color4*)((nint)_this + 28);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNodeDisplayed(IdeNode* _this)
	{
		// Flag bytes sit at 44 and 45. Reads accept any nonzero byte as true, and the setters
		// store a one-byte bool.
		return *(byte*)((nint)_this + 44) != 0;
	}

	internal unsafe static void SetNodeDisplayed(IdeNode* _this, [MarshalAs(UnmanagedType.U1)] bool v)
	{
		*(bool*)((nint)_this + 44) = v;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsFieldEnabled(IdeNode* _this)
	{
		return *(byte*)((nint)_this + 45) != 0;
	}

	internal unsafe static void SetFieldEnabled(IdeNode* _this, [MarshalAs(UnmanagedType.U1)] bool v)
	{
		*(bool*)((nint)_this + 45) = v;
	}

	internal unsafe static NodeTypeConst GetNodeType(IdeNode* _this)
	{
		// Each enum field is stored as a 4-byte int, starting at 48 after the two flag bytes and
		// two bytes of padding. The setters write the enum through an int pointer.
		return *(NodeTypeConst*)((nint)_this + 48);
	}

	internal unsafe static void SetNodeType(IdeNode* _this, NodeTypeConst v)
	{
		*(int*)((nint)_this + 48) = (int)v;
	}

	internal unsafe static EmitterTypeConst GetEmitterType(IdeNode* _this)
	{
		return *(EmitterTypeConst*)((nint)_this + 52);
	}

	internal unsafe static void SetEmitterType(IdeNode* _this, EmitterTypeConst v)
	{
		*(int*)((nint)_this + 52) = (int)v;
	}

	internal unsafe static FieldTypeConst GetFieldType(IdeNode* _this)
	{
		return *(FieldTypeConst*)((nint)_this + 56);
	}

	internal unsafe static void SetFieldType(IdeNode* _this, FieldTypeConst v)
	{
		*(int*)((nint)_this + 56) = (int)v;
	}

	internal unsafe static int GetActiveStart(IdeNode* _this)
	{
		// Start and its range are adjacent ints at 60 and 64. Life and its range follow the same
		// pattern at 68 and 72.
		return *(int*)((nint)_this + 60);
	}

	internal unsafe static void SetActiveStart(IdeNode* _this, int v)
	{
		*(int*)((nint)_this + 60) = v;
	}

	internal unsafe static int GetActiveStartRange(IdeNode* _this)
	{
		return *(int*)((nint)_this + 64);
	}

	internal unsafe static void SetActiveStartRange(IdeNode* _this, int v)
	{
		*(int*)((nint)_this + 64) = v;
	}

	internal unsafe static int GetLife(IdeNode* _this)
	{
		return *(int*)((nint)_this + 68);
	}

	internal unsafe static void SetLife(IdeNode* _this, int v)
	{
		*(int*)((nint)_this + 68) = v;
	}

	internal unsafe static int GetLifeRange(IdeNode* _this)
	{
		return *(int*)((nint)_this + 72);
	}

	internal unsafe static void SetLifeRange(IdeNode* _this, int v)
	{
		*(int*)((nint)_this + 72) = v;
	}

	internal unsafe static ExpirationTypeConst GetExpirationType(IdeNode* _this)
	{
		return *(ExpirationTypeConst*)((nint)_this + 76);
	}

	internal unsafe static void SetExpirationType(IdeNode* _this, ExpirationTypeConst v)
	{
		*(int*)((nint)_this + 76) = (int)v;
	}

	internal unsafe static float GetSortPriority(IdeNode* _this)
	{
		return *(float*)((nint)_this + 80);
	}

	internal unsafe static void SetSortPriority(IdeNode* _this, float v)
	{
		*(float*)((nint)_this + 80) = v;
	}

	internal unsafe static TranslateParentNodeInfluenceTypeConst GetTranslateParentInfluence(IdeNode* _this)
	{
		return *(TranslateParentNodeInfluenceTypeConst*)((nint)_this + 84);
	}

	internal unsafe static void SetTranslateParentInfluence(IdeNode* _this, TranslateParentNodeInfluenceTypeConst v)
	{
		*(int*)((nint)_this + 84) = (int)v;
	}

	internal unsafe static RotateParentNodeInfluenceTypeConst GetRotateParentInfluence(IdeNode* _this)
	{
		return *(RotateParentNodeInfluenceTypeConst*)((nint)_this + 88);
	}

	internal unsafe static void SetRotateParentInfluence(IdeNode* _this, RotateParentNodeInfluenceTypeConst v)
	{
		*(int*)((nint)_this + 88) = (int)v;
	}

	internal unsafe static ScaleParentNodeInfluenceTypeConst GetScaleParentInfluence(IdeNode* _this)
	{
		return *(ScaleParentNodeInfluenceTypeConst*)((nint)_this + 92);
	}

	internal unsafe static void SetScaleParentInfluence(IdeNode* _this, ScaleParentNodeInfluenceTypeConst v)
	{
		*(int*)((nint)_this + 92) = (int)v;
	}

	internal unsafe static GenerateTypeConst GetGenerateType(IdeNode* _this)
	{
		return *(GenerateTypeConst*)((nint)_this + 96);
	}

	internal unsafe static void SetGenerateType(IdeNode* _this, GenerateTypeConst v)
	{
		*(int*)((nint)_this + 96) = (int)v;
	}

	internal unsafe static RandomSeedTypeConst GetRandomSeedType(IdeNode* _this)
	{
		return *(RandomSeedTypeConst*)((nint)_this + 100);
	}

	internal unsafe static void SetRandomSeedType(IdeNode* _this, RandomSeedTypeConst v)
	{
		*(int*)((nint)_this + 100) = (int)v;
	}

	internal unsafe static int GetRandomSeed(IdeNode* _this)
	{
		return *(int*)((nint)_this + 104);
	}

	internal unsafe static void SetRandomSeed(IdeNode* _this, int v)
	{
		*(int*)((nint)_this + 104) = v;
	}

	internal unsafe static int GetGenerateCount(IdeNode* _this)
	{
		return *(int*)((nint)_this + 108);
	}

	internal unsafe static void SetGenerateCount(IdeNode* _this, int v)
	{
		*(int*)((nint)_this + 108) = v;
	}

	internal unsafe static int GetGenerateTime(IdeNode* _this)
	{
		return *(int*)((nint)_this + 112);
	}

	internal unsafe static void SetGenerateTime(IdeNode* _this, int v)
	{
		*(int*)((nint)_this + 112) = v;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNodeLooping(IdeNode* _this)
	{
		// The looping flag takes one byte at 116. The next int starts at 120, which keeps it
		// 4-byte aligned.
		return *(byte*)((nint)_this + 116) != 0;
	}

	internal unsafe static void SetNodeLooping(IdeNode* _this, [MarshalAs(UnmanagedType.U1)] bool v)
	{
		*(bool*)((nint)_this + 116) = v;
	}

	internal unsafe static int GetRepeatTime(IdeNode* _this)
	{
		return *(int*)((nint)_this + 120);
	}

	internal unsafe static void SetRepeatTime(IdeNode* _this, int v)
	{
		*(int*)((nint)_this + 120) = v;
	}

	internal unsafe static int GetInterval(IdeNode* _this)
	{
		return *(int*)((nint)_this + 124);
	}

	internal unsafe static void SetInterval(IdeNode* _this, int v)
	{
		*(int*)((nint)_this + 124) = v;
	}

	internal unsafe static int GetIntervalRange(IdeNode* _this)
	{
		return *(int*)((nint)_this + 128);
	}

	internal unsafe static void SetIntervalRange(IdeNode* _this, int v)
	{
		*(int*)((nint)_this + 128) = v;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsTimingEndlessRepeat(IdeNode* _this)
	{
		// Same one-byte flag layout at 132, with the repeat count resuming at 136.
		return *(byte*)((nint)_this + 132) != 0;
	}

	internal unsafe static void SetTimingEndlessRepeat(IdeNode* _this, [MarshalAs(UnmanagedType.U1)] bool v)
	{
		*(bool*)((nint)_this + 132) = v;
	}

	internal unsafe static int GetTimingRepeatCount(IdeNode* _this)
	{
		return *(int*)((nint)_this + 136);
	}

	internal unsafe static void SetTimingRepeatCount(IdeNode* _this, int v)
	{
		*(int*)((nint)_this + 136) = v;
	}

	internal unsafe static FloatCurveNative* GetGenerateTiming(IdeNode* _this)
	{
		// The float curve spans 40 bytes, from 140 up to the shape type at 180. The getter exposes
		// it in place.
		return (FloatCurveNative*)((nint)_this + 140);
	}

	internal unsafe static void SetGenerateTiming(IdeNode* _this, FloatCurveNative* P1)
	{
		// Replaces the contents through CopyFloatCurve rather than by a raw byte copy, so the
		// curve's own copy logic decides what is duplicated.
		CopyFloatCurve((FloatCurveNative*)((nint)_this + 140), P1);
	}

	internal unsafe static GenerateShapeTypeConst GetGenerateShapeType(IdeNode* _this)
	{
		return *(GenerateShapeTypeConst*)((nint)_this + 180);
	}

	internal unsafe static void SetGenerateShapeType(IdeNode* _this, GenerateShapeTypeConst v)
	{
		*(int*)((nint)_this + 180) = (int)v;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetGenerateShapeNormal(IdeNode* _this)
	{
		// One-byte flag at 184. The float at 188 follows after padding.
		return *(byte*)((nint)_this + 184) != 0;
	}

	internal unsafe static void SetGenerateShapeNormal(IdeNode* _this, [MarshalAs(UnmanagedType.U1)] bool v)
	{
		*(bool*)((nint)_this + 184) = v;
	}

	internal unsafe static float GetGenerateShapeInside(IdeNode* _this)
	{
		return *(float*)((nint)_this + 188);
	}

	internal unsafe static void SetGenerateShapeInside(IdeNode* _this, float v)
	{
		*(float*)((nint)_this + 188) = v;
	}

	internal unsafe static vector3d* GetGenerateShapeOutside(IdeNode* _this)
	{
		// Paired vectors sit 16 bytes apart, at 192 and 208, which is the size of four floats. The
		// angle fields resume at 224.
		return (vector3d*)((nint)_this + 192);
	}

	internal unsafe static vector3d* GetGenerateShapeSlope(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 208);
	}

	internal unsafe static float GetHorizontalStartAngle(IdeNode* _this)
	{
		return *(float*)((nint)_this + 224);
	}

	internal unsafe static void SetHorizontalStartAngle(IdeNode* _this, float v)
	{
		*(float*)((nint)_this + 224) = v;
	}

	internal unsafe static float GetHorizontalEndAngle(IdeNode* _this)
	{
		return *(float*)((nint)_this + 228);
	}

	internal unsafe static void SetHorizontalEndAngle(IdeNode* _this, float v)
	{
		*(float*)((nint)_this + 228) = v;
	}

	internal unsafe static float GetVerticalStartAngle(IdeNode* _this)
	{
		return *(float*)((nint)_this + 232);
	}

	internal unsafe static void SetVerticalStartAngle(IdeNode* _this, float v)
	{
		*(float*)((nint)_this + 232) = v;
	}

	internal unsafe static float GetVerticalEndAngle(IdeNode* _this)
	{
		return *(float*)((nint)_this + 236);
	}

	internal unsafe static void SetVerticalEndAngle(IdeNode* _this, float v)
	{
		*(float*)((nint)_this + 236) = v;
	}

	internal unsafe static TranslateTypeConst GetTranslateType(IdeNode* _this)
	{
		return *(TranslateTypeConst*)((nint)_this + 240);
	}

	internal unsafe static void SetTranslateType(IdeNode* _this, TranslateTypeConst v)
	{
		*(int*)((nint)_this + 240) = (int)v;
	}

	internal unsafe static vector3d* GetTranslateValueInitial(IdeNode* _this)
	{
		// Vector fields have no setters. Callers change them by writing through the returned
		// pointer, with each vector taking 16 bytes: 244, then 260, then the curve at 276.
		return (vector3d*)((nint)_this + 244);
	}

	internal unsafe static vector3d* GetTranslateValueRange(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 260);
	}

	internal unsafe static CurveMap* GetTranslateValueCurve(IdeNode* _this)
	{
		// Each CurveMap takes 40 bytes, as at 276 to 316, 348 to 388, 456 to 496 and onward.
		return (CurveMap*)((nint)_this + 276);
	}

	internal unsafe static void SetTranslateValueCurve(IdeNode* _this, CurveMap* P1)
	{
		// Curve setters copy into the node's embedded map with CopyCurveMap. The argument map
		// stays owned by the caller.
		CopyCurveMap((CurveMap*)((nint)_this + 276), P1);
	}

	internal unsafe static vector3d* GetNodeVectorC(IdeNode* _this)
	{
		// Unnamed vector pairs follow each curve: C and D at 316 and 332, before the speed curve
		// at 348.
		return (vector3d*)((nint)_this + 316);
	}

	internal unsafe static vector3d* GetNodeVectorD(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 332);
	}

	internal unsafe static CurveMap* GetTranslateSpeedCurve(IdeNode* _this)
	{
		return (CurveMap*)((nint)_this + 348);
	}

	internal unsafe static void SetTranslateSpeedCurve(IdeNode* _this, CurveMap* P1)
	{
		CopyCurveMap((CurveMap*)((nint)_this + 348), P1);
	}

	internal unsafe static vector3d* GetNodeVectorE(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 388);
	}

	internal unsafe static vector3d* GetNodeVectorF(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 404);
	}

	internal unsafe static RotateTypeConst GetRotateType(IdeNode* _this)
	{
		// The rotation block repeats the translation layout: a type int, two vectors, a value
		// curve, two vectors, a speed curve and two more vectors.
		return *(RotateTypeConst*)((nint)_this + 420);
	}

	internal unsafe static void SetRotateType(IdeNode* _this, RotateTypeConst v)
	{
		*(int*)((nint)_this + 420) = (int)v;
	}

	internal unsafe static vector3d* GetNodeVectorG(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 424);
	}

	internal unsafe static vector3d* GetNodeVectorH(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 440);
	}

	internal unsafe static CurveMap* GetRotateValueCurve(IdeNode* _this)
	{
		return (CurveMap*)((nint)_this + 456);
	}

	internal unsafe static void SetRotateValueCurve(IdeNode* _this, CurveMap* P1)
	{
		CopyCurveMap((CurveMap*)((nint)_this + 456), P1);
	}

	internal unsafe static vector3d* GetNodeVectorI(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 496);
	}

	internal unsafe static vector3d* GetNodeVectorJ(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 512);
	}

	internal unsafe static CurveMap* GetRotateSpeedCurve(IdeNode* _this)
	{
		return (CurveMap*)((nint)_this + 528);
	}

	internal unsafe static void SetRotateSpeedCurve(IdeNode* _this, CurveMap* P1)
	{
		CopyCurveMap((CurveMap*)((nint)_this + 528), P1);
	}

	internal unsafe static vector3d* GetNodeVectorK(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 568);
	}

	internal unsafe static vector3d* GetNodeVectorL(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 584);
	}

	internal unsafe static ScaleTypeConst GetScaleType(IdeNode* _this)
	{
		return *(ScaleTypeConst*)((nint)_this + 600);
	}

	internal unsafe static void SetScaleType(IdeNode* _this, ScaleTypeConst v)
	{
		*(int*)((nint)_this + 600) = (int)v;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNodeScaleLocked(IdeNode* _this)
	{
		// The scale-lock byte at 604 sits right after the scale type. Vector M starts at 608.
		return *(byte*)((nint)_this + 604) != 0;
	}

	internal unsafe static void SetNodeScaleLocked(IdeNode* _this, [MarshalAs(UnmanagedType.U1)] bool v)
	{
		*(bool*)((nint)_this + 604) = v;
	}

	internal unsafe static vector3d* GetNodeVectorM(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 608);
	}

	internal unsafe static vector3d* GetNodeVectorN(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 624);
	}

	internal unsafe static CurveMap* GetScaleValueCurve(IdeNode* _this)
	{
		return (CurveMap*)((nint)_this + 640);
	}

	internal unsafe static void SetScaleValueCurve(IdeNode* _this, CurveMap* P1)
	{
		CopyCurveMap((CurveMap*)((nint)_this + 640), P1);
	}

	internal unsafe static vector3d* GetNodeVectorO(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 680);
	}

	internal unsafe static vector3d* GetNodeVectorP(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 696);
	}

	internal unsafe static CurveMap* GetScaleSpeedCurve(IdeNode* _this)
	{
		return (CurveMap*)((nint)_this + 712);
	}

	internal unsafe static void SetScaleSpeedCurve(IdeNode* _this, CurveMap* P1)
	{
		CopyCurveMap((CurveMap*)((nint)_this + 712), P1);
	}

	internal unsafe static vector3d* GetNodeVectorQ(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 752);
	}

	internal unsafe static vector3d* GetNodeVectorR(IdeNode* _this)
	{
		return (vector3d*)((nint)_this + 768);
	}

	internal unsafe static FieldCollisionShapeTypeConst GetFieldCollisionShapeType(IdeNode* _this)
	{
		// Five consecutive 4-byte enums, from 784 to 800, describe field collision.
		return *(FieldCollisionShapeTypeConst*)((nint)_this + 784);
	}

	internal unsafe static void SetFieldCollisionShapeType(IdeNode* _this, FieldCollisionShapeTypeConst v)
	{
		*(int*)((nint)_this + 784) = (int)v;
	}

	internal unsafe static FieldPlaneTypeConst GetFieldPlaneType(IdeNode* _this)
	{
		return *(FieldPlaneTypeConst*)((nint)_this + 788);
	}

	internal unsafe static void SetFieldPlaneType(IdeNode* _this, FieldPlaneTypeConst v)
	{
		*(int*)((nint)_this + 788) = (int)v;
	}

	internal unsafe static FieldPlaneShapeTypeConst GetFieldPlaneShapeType(IdeNode* _this)
	{
		return *(FieldPlaneShapeTypeConst*)((nint)_this + 792);
	}

	internal unsafe static void SetFieldPlaneShapeType(IdeNode* _this, FieldPlaneShapeTypeConst v)
	{
		*(int*)((nint)_this + 792) = (int)v;
	}

	internal unsafe static FieldJudgeTypeConst GetFieldJudgeType(IdeNode* _this)
	{
		return *(FieldJudgeTypeConst*)((nint)_this + 796);
	}

	internal unsafe static void SetFieldJudgeType(IdeNode* _this, FieldJudgeTypeConst v)
	{
		*(int*)((nint)_this + 796) = (int)v;
	}

	internal unsafe static FieldCollisionSizeTypeConst GetFieldCollisionSizeType(IdeNode* _this)
	{
		return *(FieldCollisionSizeTypeConst*)((nint)_this + 800);
	}

	internal unsafe static void SetFieldCollisionSizeType(IdeNode* _this, FieldCollisionSizeTypeConst v)
	{
		*(int*)((nint)_this + 800) = (int)v;
	}

	internal unsafe static vector3d* GetNodeVectorS(IdeNode* _this)
	{
		// Vector S sits between the size type and the size curve at 820. The curve runs to 860.
		return (vector3d*)((nint)_this + 804);
	}

	internal unsafe static CurveMap* GetCollisionSizeCurve(IdeNode* _this)
	{
		return (CurveMap*)((nint)_this + 820);
	}

	internal unsafe static void SetCollisionSizeCurve(IdeNode* _this, CurveMap* P1)
	{
		CopyCurveMap((CurveMap*)((nint)_this + 820), P1);
	}

	internal unsafe static FieldCollisionPositionTypeConst GetFieldCollisionPositionType(IdeNode* _this)
	{
		return *(FieldCollisionPositionTypeConst*)((nint)_this + 860);
	}

	internal unsafe static void SetFieldCollisionPositionType(IdeNode* _this, FieldCollisionPositionTypeConst v)
	{
		*(int*)((nint)_this + 860) = (int)v;
	}

	internal unsafe static vector3d* GetNodeVectorT(IdeNode* _this)
	{
		// The last exposed field is a 16-byte vector at 864, directly after the position-type int
		// at 860.
		return (vector3d*)((nint)_this + 864);
	}
}
