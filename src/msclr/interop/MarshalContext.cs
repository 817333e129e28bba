/*
 * marshal_context keeps a list of nodes and disposes each disposable one when it is disposed,
 * while each node type owns one unmanaged buffer and releases it on disposal. Nodes derive from
 * context_node_base, whose static _Needs_Context is true.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
   //! Base of all marshalling context nodes
   internal class context_node_base
   {
      public context_node_base()
      {
      }

      public static bool _Needs_Context = true;
   }

   //! Keeps marshalled objects alive and releases them on disposal
   internal class marshal_context : IDisposable
   {
      /// <summary>
      /// CleanUp walks this list in insertion order and leaves it unchanged; entries that are not
      /// IDisposable are skipped.
      /// </summary>
      internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

      public marshal_context()
      {
      }

      //! Disposes every node that was collected
      void CleanUp()
      {
         foreach (object node in _clean_up_list)
         {
            IDisposable disposable = node as IDisposable;
            if (disposable != null)
               disposable.Dispose();
         }
      }

      protected virtual void Dispose(bool disposing)
      {
         if (disposing)
            CleanUp();
      }

      public void Dispose()
      {
         Dispose(true);
         System.GC.SuppressFinalize(this);
      }
   }

   //! Holds a native narrow string buffer and frees it on disposal
   internal class NativeSignedPointerHolder : context_node_base, IDisposable
   {
      unsafe sbyte* _ptr;

      //! Releases the native buffer
      unsafe void ReleasePointer()
      {
         global::Module1.deleteArray(_ptr);
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual unsafe void Dispose(bool disposing)
      {
         // Both branches, like ReleasePointer, pass _ptr to Module1.deleteArray, so the buffer is
         // released the same way whichever path runs.
         if (disposing)
            global::Module1.deleteArray(_ptr);
         else
            ReleasePointer();
      }

      public void Dispose()
      {
         Dispose(true);
         System.GC.SuppressFinalize(this);
      }
   }

   //! Copies a managed string into unmanaged wide-character memory
   internal class UnmanagedUnicodeString : context_node_base, IDisposable
   {
      IntPtr _ip;

      public unsafe UnmanagedUnicodeString(char** toObject, string fromObject)
      {
         // StringToHGlobalUni copies the string as null-terminated UTF-16 into global-heap memory
         // and returns IntPtr.Zero for null; the address is written through toObject so the
         // caller's pointer refers to this copy until disposal.
         _ip = Marshal.StringToHGlobalUni(fromObject);
         *toObject = (char*)_ip.ToPointer();
      }

      //! Releases the unmanaged copy
      void ReleaseString()
      {
         if (_ip != IntPtr.Zero)
            Marshal.FreeHGlobal(_ip);
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose(bool disposing)
      {
         // The IntPtr.Zero check covers a null source string, for which nothing was allocated.
         if (disposing)
         {
            if (_ip != IntPtr.Zero)
               Marshal.FreeHGlobal(_ip);
         }
         else
         {
            ReleaseString();
         }
      }

      public void Dispose()
      {
         Dispose(true);
         System.GC.SuppressFinalize(this);
      }
   }
}
