/*
 * Manages native memory created while handing managed strings to native code. marshal_context
 * keeps a list of cleanup objects: ConvertString passes that list to StringMarshaler.marshal_as
 * together with the string, and Dispose later calls Dispose on each item in the list that
 * implements IDisposable. NativeBuffer and HGlobalUnicodeString each own one native block and
 * release it either on Dispose or from their finalizer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class context_node_base
    {
        public context_node_base() {}

        public static bool _Needs_Context = true;
    }

    /// <summary>Represents a marshal context. A marshal context manages blocks of memory
    /// that are allocated during the transition between managed and native
    /// code.</summary>
    /// <seealso cref="context_node_base"/>
    internal partial class marshal_context : IDisposable
    {
        public unsafe char* ConvertString(ref string _from)
        {
            return StringMarshaler.marshal_as(ref _from, _clean_up_list);
        }

        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context() {}

        private void DoDispose()
        {
            IDisposable disposable;
            foreach (object obj in _clean_up_list)
            {
                disposable = obj as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The context has no finalizer, so its cleanup happens only through Dispose(true). If
            // the context is never disposed, any blocks in its list are freed only by their own
            // finalizers.
            if (disposing)
            {
                DoDispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public partial class StringMarshaler
        {
        }
    }

    internal class NativeBuffer : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        ~NativeBuffer()
        {
            Dispose(false);
        }

        private void DisposeManaged()
        {
            DoDispose();
        }

        private unsafe void DoDispose()
        {
            // A null _ptr means there is no block, so nothing is passed to FreeMemory.
            if (_ptr != null)
            {
                Module1.FreeMemory(_ptr);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                DoDispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class HGlobalUnicodeString : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe HGlobalUnicodeString(char** _to_object, string _from_object)
        {
            // Marshal.StringToHGlobalUni returns IntPtr.Zero for a null string; in that case the
            // caller's slot becomes null and DoDispose skips FreeHGlobal. Otherwise the pointer
            // written to the caller's slot points into this object's allocation and becomes
            // invalid once Dispose frees it.
            _ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)_ip.ToPointer();
        }

        ~HGlobalUnicodeString()
        {
            Dispose(false);
        }

        private void DisposeManaged()
        {
            DoDispose();
        }

        private void DoDispose()
        {
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                DoDispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
