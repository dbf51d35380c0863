/*
 * Three disposable holders of unmanaged memory. marshal_context keeps a list of objects and
 * disposes each IDisposable in it when it is disposed. NativePointerHandle releases its pointer
 * through the C runtime's free. UnmanagedStringHandle copies a string into global memory, writes
 * that memory's address into the caller's pointer, and frees the memory once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace msclr
{
    namespace interop
    {
        class context_node_base
        {
            public static bool _Needs_Context = true;
        }

        class marshal_context : IDisposable
        {
            /// <summary>
            /// Other code in the assembly fills this list, since it is internal. Entries are
            /// disposed in list order.
            /// </summary>
            internal readonly LinkedList<Object> _clean_up_list;

            public marshal_context()
            {
                _clean_up_list = new LinkedList<Object>();
            }

            private void _clean_up()
            {
                // Entries that are not IDisposable are skipped and not removed. Disposed entries
                // also stay in the list.
                foreach (Object _item in _clean_up_list)
                {
                    IDisposable _object = _item as IDisposable;
                    if (_object != null)
                    {
                        _object.Dispose();
                    }
                }
            }

            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    this._clean_up();
                }
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        class NativePointerHandle : context_node_base, IDisposable
        {
            unsafe sbyte* _ptr;
            private unsafe void free()
            {
                NativeMethods.free(_ptr);
            }

            unsafe private void _finalize()
            {
                NativeMethods.free(_ptr);
            }
            [HandleProcessCorruptedStateExceptions]
            protected virtual unsafe void Dispose(bool disposing)
            {
                // Both paths pass _ptr to NativeMethods.free.
                if (disposing)
                {
                    NativeMethods.free(_ptr);
                }
                else
                {
                    _finalize();
                }
            }
            
            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        unsafe class UnmanagedStringHandle : context_node_base, IDisposable
        {
            IntPtr _ip;
            /// <summary>
            /// StringToHGlobalUni copies the text as UTF-16 with a terminating null. The caller's
            /// pointer stays valid only until this handle is freed. A null string gives
            /// IntPtr.Zero, which free then skips.
            /// </summary>
            public UnmanagedStringHandle(char** _to_object, String _from_object)
            {
                _ip = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(_from_object);
                *_to_object = (char*)_ip;
            }
            private void finalize()
            {
                free();
            }
            private void free()
            {
                // Resetting _ip after FreeHGlobal turns any later call into a no-op, so disposing
                // twice releases the block only once.
                if (_ip != IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(_ip);
                    _ip = IntPtr.Zero;

                }
            }
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose(bool disposing)
            {
                // Both branches release the block, because the memory is unmanaged and must be
                // returned whichever path runs.
                if (disposing)
                {
                    this.free();
                }
                else
                {
                    this.free();
                }
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
