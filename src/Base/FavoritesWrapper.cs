/*
 * Exposes a native favorites set as indexed strings held in a managed list. Reset resets the
 * native set and then calls Refresh, so the list is rebuilt after the native change.
 */
using System;
using System.Collections.Generic;
using GUI_Common;

namespace pelvavio.Base
{
   public partial class FavoritesWrapper : IDisposable
   {
      unsafe GUI_Common.FavoritesSet* _component;

      List<string> favorties;

        /// <summary>
        /// Indexes the managed list, so an index outside 0 to Count minus one throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string this[int index]
        {
            get
            {
                return favorties[index];
            }
        }

        public int Count
        {
            get
            {
                return favorties.Count;
            }
        }
      
      //! Reset existing list
      public unsafe void Reset()
      {
        global::Module1.FavoritesSet_reset(_component);
         Refresh();
      }


      protected virtual void Dispose(bool disposing)
      {
      }

      #region IDisposable Members

      public void Dispose()
      {
         Dispose(true);
         System.GC.SuppressFinalize(this);
      }

      #endregion
   }
}
