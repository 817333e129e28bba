using System;
using GUI_Common;

namespace pelvavio.Base
{
    //! Wrapper class
   unsafe public class FitPhotoWrapper : IDisposable
   {
      GUI_Common.FitPhoto* _imp;

      #region IDisposable Members

      /// <summary>
      /// There is no finalizer, so the native object is released only through Dispose. The object
      /// is passed to Module1.FitPhoto_delete before it is deleted.
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
         if (disposing)
         {
            GUI_Common.FitPhoto* imp = this._imp;
            if (imp != null)
            {
               global::Module1.FitPhoto_delete(imp);
               global::Module1.delete(imp);
               this._imp = null;
            }
         }
      }

      public void Dispose()
      {
         Dispose(true);
         System.GC.SuppressFinalize(this);
      }

      #endregion

      //! Internal - set width
      public void setWidth(double value)
      {
        global::Module1.FitPhoto_setWidth(_imp,value);
      }

      //! Internal - set Height
      public void setHeight(double value)
      {
        global::Module1.FitPhoto_setHeight(_imp, value);
      }

      //! Internal - set units
      public void setUnit(FitPhotoUnit unit)
      {
        // Converted by numeric value, so the managed and native FitPhotoUnit values must match.
        global::Module1.FitPhoto_setUnit(_imp, (GUI_Common.FitPhotoUnit) unit);
      }

      //! Internal - return width
      public double getWidth()
      {
        return global::Module1.FitPhoto_getWidth(_imp);
      }

      //! Internal - return height
      public double getHeight()
      {
        return global::Module1.FitPhoto_getHeight(_imp);
      }

      //! Internal - returns Unit
      public FitPhotoUnit getUnit()
      {
        return (FitPhotoUnit)global::Module1.FitPhoto_getUnit(_imp);
      }

      //! Internal - returns Minimum Width
      public double getMinWidth()
      {
        return global::Module1.FitPhoto_getMinWidth(_imp);
      }

      //! Internal - returns Maximum Width
      public double getMaxWidth()
      {
        return global::Module1.FitPhoto_getMaxWidth(_imp);
      }

      //! Internal - returns Minimum Height
      public double getMinHeight()
      {
        return global::Module1.FitPhoto_getMinHeight(_imp);
      }

      //! Internal - returns Maximum Height
      public double getMaxHeight()
      {
        return global::Module1.FitPhoto_getMaxHeight(_imp);
      }

      public void paramsToFilter()
      {
        global::Module1.FitPhoto_paramsToFilter(_imp);
      }
   }
}
