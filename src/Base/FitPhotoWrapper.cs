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
      /// is passed to Module1.afr before it is deleted.
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
         if (disposing)
         {
            GUI_Common.FitPhoto* imp = this._imp;
            if (imp != null)
            {
               global::Module1.afr(imp);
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
        global::Module1.afq(_imp,value);
      }

      //! Internal - set Height
      public void setHeight(double value)
      {
        global::Module1.afp(_imp, value);
      }

      //! Internal - set units
      public void setUnit(FitPhotoUnit unit)
      {
        // Converted by numeric value, so the managed and native FitPhotoUnit values must match.
        global::Module1.afo(_imp, (GUI_Common.FitPhotoUnit) unit);
      }

      //! Internal - return width
      public double getWidth()
      {
        return global::Module1.afn(_imp);
      }

      //! Internal - return height
      public double getHeight()
      {
        return global::Module1.afm(_imp);
      }

      //! Internal - returns Unit
      public FitPhotoUnit getUnit()
      {
        return (FitPhotoUnit)global::Module1.afl(_imp);
      }

      //! Internal - returns Minimum Width
      public double getMinWidth()
      {
        return global::Module1.afk(_imp);
      }

      //! Internal - returns Maximum Width
      public double getMaxWidth()
      {
        return global::Module1.afj(_imp);
      }

      //! Internal - returns Minimum Height
      public double getMinHeight()
      {
        return global::Module1.afi(_imp);
      }

      //! Internal - returns Maximum Height
      public double getMaxHeight()
      {
        return global::Module1.afh(_imp);
      }

      public void paramsToFilter()
      {
        global::Module1.afg(_imp);
      }
   }
}
