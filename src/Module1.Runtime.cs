using System;
using System.Runtime.InteropServices;

/// <summary>
/// Memory, the runtime lock and at-exit state, the checked-iterator proxies and the small helpers
/// the adapter classes call.
/// </summary>
internal unsafe partial class Module1
{
	internal static void* ExitList;
	internal static int ExitLockDepth;
	internal static delegate*<void>* OnExitBegin;
	internal static delegate*<void>* OnExitEnd;
	internal static uint OnExitListSize;
	internal static delegate*<void>* __onexitbegin_app_domain;
	internal static delegate*<void>* __onexitend_app_domain;
	internal static uint __exit_list_size_app_domain;

	private static object lock_object_;

	/// <summary>
	/// The per-process value _encode_pointer mixes into a pointer.
	/// </summary>
	private static readonly nint pointer_cookie_ = (nint)new Random().Next(1, int.MaxValue);

	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "calloc")]
	private static extern void* calloc(uint count, uint size);

	[DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove")]
	private static extern void* memmove(void* dst, void* src, uint count);

	/// <summary>
	/// Allocates a zeroed native block from the allocator that delete (libc free) releases.
	/// </summary>
	internal static void* OperatorNew(uint size)
	{
		void* p = calloc(1u, size);
		if (p == null)
		{
			throw new OutOfMemoryException();
		}
		return p;
	}

	internal static void OperatorDelete(void* p)
	{
		delete(p);
	}

	internal static void FreeMemory(void* p)
	{
		delete(p);
	}

	/// <summary>
	/// Copies _MaxCount bytes from _Src to _Dst, which may overlap; more than _DstSize bytes is an
	/// invalid parameter.
	/// </summary>
	internal static int memmove_s(void* _Dst, uint _DstSize, void* _Src, uint _MaxCount)
	{
		if (_MaxCount > _DstSize)
		{
			_invalid_parameter_noinfo();
		}
		memmove(_Dst, _Src, _MaxCount);
		return 0;
	}

	/// <summary>
	/// A checked-iterator violation: an unbound iterator, iterators of two containers, or a step
	/// past either end.
	/// </summary>
	internal static void _invalid_parameter_noinfo()
	{
		throw new InvalidOperationException("invalid iterator or container parameter");
	}

	internal static object GetLockObject()
	{
		return lock_object_;
	}

	internal static void SetLockObject(object value)
	{
		lock_object_ = value;
	}

	internal static void ClearLockObject()
	{
		lock_object_ = null;
	}

	internal static void* _encode_pointer(void* ptr)
	{
		return (void*)((nint)ptr ^ pointer_cookie_);
	}

	internal static float MaxFloat(float a, float b)
	{
		return a < b ? b : a;
	}

	internal static float MinFloat(float a, float b)
	{
		return b < a ? b : a;
	}

	internal static int MinInt(int a, int b)
	{
		return b < a ? b : a;
	}

	internal static string ToManagedString(char* s)
	{
		return new string(s);
	}

	internal static void AssignNativeHandle(std.NativeHandle* target, std.NativeHandle* source)
	{
		*target = *source;
	}

	internal static MathLib.vector3d* ClearVector3d(MathLib.vector3d* v)
	{
		return SetVector3d(v, 0f, 0f, 0f, 0f);
	}

	/// <summary>
	/// Gives a container its own proxy, which points back at it; iterators copy the proxy pointer.
	/// </summary>
	internal static void AllocateProxy(std._Container_base_aux* container)
	{
		container->_Myproxy = StoreContainerPointer((std._Aux_cont*)OperatorNew((uint)sizeof(std._Aux_cont)), container);
	}

	/// <summary>
	/// Frees a container's proxy; the last step of every release chain.
	/// </summary>
	internal static void ReleaseProxy(std._Container_base_aux* container)
	{
		OperatorDelete(container->_Myproxy);
		container->_Myproxy = null;
	}

	internal static void SwapAuxContPointers(std._Aux_cont** left, std._Aux_cont** right)
	{
		std._Aux_cont* p = *left;
		*left = *right;
		*right = p;
	}

	/// <summary>
	/// After the proxy pointers were swapped, each proxy is pointed back at its new owner.
	/// </summary>
	internal static void SwapProxies(std._Aux_cont* left, std._Aux_cont* right)
	{
		std._Container_base_aux* c = left->_Mycont;
		left->_Mycont = right->_Mycont;
		right->_Mycont = c;
	}

	/// <summary>
	/// The container an iterator is bound to.
	/// </summary>
	internal static std._Container_base_aux* GetBoundContainer(std._Iterator_base_aux* self)
	{
		return self->_Myproxy == null ? null : LoadContainerPointer(self->_Myproxy);
	}

	internal static void ReleaseNodeVectorProxy(std.NodeListHead* self)
	{
		ReleaseProxy((std._Container_base_aux*)self);
	}

	internal static void ReleaseTextureProxy(std.LeafNode* self)
	{
		ReleaseProxy((std._Container_base_aux*)self);
	}

	internal static void ReleaseTrackMapProxy(std.TrackNodeStore* self)
	{
		ReleaseProxy((std._Container_base_aux*)self);
	}

	internal static void ReleaseCurveMapProxy(std.SpanNode* self)
	{
		ReleaseProxy((std._Container_base_aux*)self);
	}

	internal static void ReleaseChannelMapProxy(std.EntryNode* self)
	{
		ReleaseProxy((std._Container_base_aux*)self);
	}
}
