/*
 * Wraps a native label set held by pointer. The public constructor allocates and builds a new
 * native set, while getPreset wraps the pointer returned for a named preset through the private
 * constructor. loadSet, UsedLabels and IsEqualTo pass that pointer, and the other wrapper's
 * pointer, straight to the native calls.
 */
using System;
using GUI_Common;

namespace pelvavio.Base
{
   public partial class LabelSetWrapper : IDisposable
   {
      //! Instance pointer
      unsafe GUI_Common.LabelSet* _instance;

      //! Constructor
      public unsafe LabelSetWrapper()
      {
         // The native block is built in place. If LabelSet_construct throws, constructed stays
         // false and the finally block deletes the block before the exception leaves. When
         // allocation returns null, construction is skipped and _instance stays null.
         GUI_Common.LabelSet* memory = (GUI_Common.LabelSet*)global::Module1.@new(404u);
         GUI_Common.LabelSet* ls = null;
         bool constructed = false;
         try
         {
            if (memory != null)
               ls = global::Module1.LabelSet_construct(memory);
            constructed = true;
         }
         finally
         {
            if (!constructed)
               global::Module1.delete(memory);
         }
         _instance = ls;
      }

      //! Constructor for internal use only, when coming from static function
      unsafe LabelSetWrapper(GUI_Common.LabelSet *instance)
      {
         _instance = instance;
      }

      //! Returns number of used labels
      public unsafe int UsedLabels
      {
         get { return (int)global::Module1.LabelSet_getUsedLabels(_instance); }
         set { global::Module1.LabelSet_setUsedLabels(_instance, (uint)value); }
      }

      //! Static function to initialize a predefined set
      public static unsafe LabelSetWrapper getPreset(string name)
      {
         return new LabelSetWrapper(global::Module1.LabelSet_getPreset(NameToSet(name)));
      }
      
      public unsafe GUI_Common.LabelSet* LabelSet 
      {
         get { return _instance; }
      }

      public unsafe void loadSet(string name)
      {
         DefaultLabelSet def = NameToSet(name);
         global::Module1.LabelSet_loadSet(_instance, def);
      }
      public unsafe bool IsEqualTo(LabelSetWrapper y)
      {
         GUI_Common.LabelSet *y_instance = y._instance;
         // y is dereferenced first, so a null argument throws NullReferenceException before the
         // native compare runs.
         return global::Module1.LabelSet_isEqualTo(_instance, y_instance);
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
