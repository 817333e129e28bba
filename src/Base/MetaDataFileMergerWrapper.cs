/*
 * Disposable wrapper with only a private constructor and no state; both Dispose methods do nothing
 * beyond suppressing finalization.
 */
using System;
using GUI_Common;

namespace pelvavio.Base
{
   //! Wrapper class
   public class MetaDataFileMergerWrapper : IDisposable
   {
      //! Constructor
      MetaDataFileMergerWrapper()
      {
      }

      #region IDisposable Members

      protected virtual void Dispose(bool disposing)
      {
      }

      public void Dispose()
      {
         Dispose(true);
         System.GC.SuppressFinalize(this);
      }

      #endregion
   }
    
}
