/*
 * Copies a managed string into unmanaged memory as UTF-16 and writes a pointer to it into the
 * caller's variable. The node owns that memory and frees it in Dispose.
 */
namespace msclr.interop
{
    using System;

    internal class WideStringContextNode : context_node_base, System.IDisposable
    {
        private IntPtr _ip;
        public unsafe WideStringContextNode(char** _to_object, string _from_object)
        {
            // StringToHGlobalUni allocates a null-terminated copy. A null string gives
            // IntPtr.Zero, which FreeString then skips.
            IntPtr buffer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(_from_object);
            this._ip = buffer;
            *_to_object = (char*)this._ip.ToPointer();
        }

        private void OnFinalize()
        {
            this.FreeString();
        }

        private void FreeString()
        {
            if (this._ip != System.IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(this._ip);
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both branches call FreeString, so the string is freed whether or not disposing is
            // true.
            if (disposing)
            {
                this.FreeString();
                return;
            }

            this.FreeString();
        }

        /// <summary>
        /// The pointer handed out is valid only until this runs.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
