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

        /// <summary>
        /// Owns the objects added to _clean_up_list and releases them together when the context is
        /// disposed.
        /// </summary>
        class marshal_context : IDisposable
        {
            internal readonly LinkedList<Object> _clean_up_list;

            public marshal_context()
            {
                _clean_up_list = new LinkedList<Object>();
            }

            private unsafe void _clean_up()
            {
                foreach (Object _item in _clean_up_list)
                {
                    // Entries that are not IDisposable are skipped. The others are disposed in
                    // list order.
                    IDisposable _object = _item as IDisposable;
                    if (_object != null)
                    {
                        _object.Dispose();
                    }
                }
            }

            protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
            {
                if (A_0 == true)
                {
                    this._clean_up();
                }
            }

            public unsafe void Dispose()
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
                Module1.free(_ptr);
            }

            unsafe private void _finalize()
            {
                Module1.free(_ptr);
            }
            [HandleProcessCorruptedStateExceptions]
            protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
            {
                // Both paths pass _ptr to Module1.free.
                if (A_0 == true)
                {
                    Module1.free(_ptr);
                }
                else
                {
                    _finalize();
                }
            }
            
            public unsafe void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        unsafe class UnmanagedStringHandle : context_node_base, IDisposable
        {
            IntPtr _ip;
            /// <summary>
            /// Copies the string into native memory as UTF-16 and writes its address into the
            /// caller's slot. This handle owns that memory, so the caller's pointer is invalid once
            /// the handle is disposed.
            /// </summary>
            public unsafe UnmanagedStringHandle(char** _to_object, String _from_object)
            {
                IntPtr _i_ptr = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(_from_object);
                _ip = _i_ptr;
                *((void**)_to_object) = (void*)_ip;
            }
            private unsafe void finalize()
            {
                free();
            }
            private unsafe void free()
            {
                // Zero means no block is held, so there is nothing to free.
                if (_ip != IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(_ip);
                    _ip = IntPtr.Zero;

                }
            }
            [HandleProcessCorruptedStateExceptions]
            protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
            {
                // Both the disposing and the finalizing paths free the same native block.
                if (A_0 == true)
                {
                    this.free();
                }
                else
                {
                    this.free();
                }
            }

            public unsafe void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
