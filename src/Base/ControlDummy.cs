using System;
using System.Collections.Generic;

namespace pelvavio.Base
{
   /// <summary>
   /// Holds a control's type, name, bounds, attributes and children. Dispose releases nothing.
   /// </summary>
   public class ControlDummy : IDisposable
   {
      /*! Constructor */
      public ControlDummy()
      {
      }
      #region IDisposable Members

      public void Dispose()
      {
         Dispose(true);
         System.GC.SuppressFinalize(this);
      }

      //! Implementation of IDisposable pattern
      protected virtual void Dispose(bool disposing)
      {
      }
         
      #endregion
      
      //! Parent, not owned by us
      ControlDummy _parent;

      //! Our type
      GUI_Common.DOMControlType _type;

      //! Owned (and volatile) list of child controls
      List<ControlDummy> _children;

      //! Owned attribute list
      System.Collections.Hashtable _attributes;

      //! Our name
      string _name;

      //! Our rectangle, relative to parent
      System.Drawing.Rectangle _rect;

      //! Getter for parent property
      public ControlDummy Parent
      {
         get
         {
            return _parent;
         }
      }

      //! Getter for child list
      public List<ControlDummy> Children
      {
         get
         {
            return _children;
         }
      }

      //! Getter for attribute list
      public System.Collections.Hashtable Attributes
      {
         get
         {
            return _attributes;
         }
      }

      //! Getter for name property
      public string Name
      {
         get
         {
            return _name;
         }
      }

      //! Getter for rectangle property
      public System.Drawing.Rectangle Bounds
      {
         get
         {
            return _rect;
         }
      }

      //! Getter for control type
      public ControlTypes ControlType
      {
         get
         {
            // Converted by numeric value, so ControlTypes must match the native DOMControlType
            // values.
            return (ControlTypes)_type;
         }
      }
   }
}
