using System;
using System.Drawing;

namespace pelvavio.Base
{
    /// <summary>
    /// A single shared instance that holds the text measurement callbacks used for layout.
    /// </summary>
    public class IPMXmlLayouter : IDisposable
   {
      //! Singleton Instance
      static IPMXmlLayouter _instance;

      //! Constructor
      private IPMXmlLayouter()
      {
      }


      /// <summary>
      /// Each callback field is null until the host assigns it.
      /// </summary>
      public delegate Size ButtonSizeCallback(string text);
      public ButtonSizeCallback buttonSizeCallback;
      //! Text measurement for checkboxes
      public delegate Size CheckBoxSizeCallback(string text);
      public CheckBoxSizeCallback checkBoxSizeCallback;

      //! Text measurement for comboboxes
      public delegate Size ComboBoxSizeCallback(string text);
      public ComboBoxSizeCallback comboBoxSizeCallback;

      //! Text measurement for labels
      public delegate Size LabelSizeCallback(string text, FontTypes ft);
      public LabelSizeCallback labelSizeCallback;

      // Text measurement for radiobuttons
      public delegate Size RadioButtonSizeCallback(string text);
      public RadioButtonSizeCallback radioButtonSizeCallback;

      //! Getter for Singleton Instance
      public static IPMXmlLayouter Instance
      {
         get
         {
            // Created on first access. Dispose does nothing and leaves the instance in place.
            if (_instance == null)
               _instance = new IPMXmlLayouter();
            return _instance;
         }
      }

      //! True if we're using this from Batch
      bool _forbatching = false;

      //! Setter for batching - is true when reading batch xml file
      public bool ForBatching
      {
         // Write-only, so the stored value can only be read from inside this class.
         set
         {
            _forbatching = value;
         }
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
