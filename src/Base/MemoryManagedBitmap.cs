/*
 * Keeps bitmap pixels either in a MemoryObject or in a block from Marshal.AllocHGlobal, and hands
 * them out as GDI+ bitmaps and downscaled copies. The constructor fixes stride and size from the
 * pixel format before InitMemory allocates. Reading the memory needs Lock first and Unlock after;
 * the Bitmap property locks without unlocking, so callers pair it with Unlock as
 * DuplicateUnMemoryManaged does. A static counter sums the bytes of live instances.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using pelvavio.Interface;

namespace pelvavio.Base
{
   /*! A bitmap whose pixel memory is held either by a managed memory object or by unmanaged memory */
   public class MemoryManagedBitmap : IDisposable
   {
      // Constructor
      public MemoryManagedBitmap(int width, int height, PixelFormat pFormat, bool noManagedMemory)
      {
            _width = width;
            _height = height;
            _locked = false;
            _isDisposed = false;
            _pFormat = pFormat;
            InitMemory(noManagedMemory);
      }

      public MemoryManagedBitmap(int width, int height, PixelFormat pFormat) : this(width, height, pFormat, false)
      { }

      public int Stride
      {
         get { return this._stride; }
      }

      public int Width
      {
         get { return this._width; }
      }

      public int Height
      {
         get { return this._height; }
      }

      public int MemoryUsed
      {
          get { return this._memsize; }
      }

      static int CalcStride(int width)
      {
         // Rounds a row of width pixels at 24 bits up to whole 32-bit words and turns words into
         // bytes: for width 10, (240 + 31) / 32 = 8 words, shifted left by 2 gives 32 bytes.
         return (width * 3*8 + 31 ) / 32 << 2; // 3 bpp!!!
      }

      static int CalcStride(int width, int bpp)
      {
         return (width * bpp + 31 ) / 32 << 2;
      }

      /// <summary>
      /// Besides returning the byte count, this sets _bpp and _stride, which Bitmap and Scale read
      /// later. Formats not listed fall to 24 bits per pixel.
      /// </summary>
      int CalcNeededSize()
      {
         switch(this._pFormat)
            {
            case PixelFormat.Format48bppRgb:
               _bpp = 48;
               _stride = (_width * 48 + 31) / 32 << 2;
               break;
            case PixelFormat.Format64bppPArgb:
            case PixelFormat.Format64bppArgb:
               _bpp = 64;
               _stride = (_width * 64 + 31) / 32 << 2;
               break;
            case PixelFormat.Format32bppPArgb:
            case PixelFormat.Format32bppArgb:
            case PixelFormat.Format32bppRgb:
               _bpp = 32;
               _stride = (_width * 32 + 31) / 32 << 2;
               break;
            case PixelFormat.Format24bppRgb:
            default:
               _bpp = 24;
               // Example: width 10 gives a 32-byte stride, so a height of 5 needs 160 bytes.
               _stride = (_width * 24 + 31) / 32 << 2; // 3 bpp!!!
               break;
         }
         // Allocation size is height * stride; the stride already counts the bytes of each pixel.
         return (_height * _stride);
      }

      void InitMemory(bool noManagedMemory)
      {
            this._memsize = CalcNeededSize();
            this._lockedPtr = IntPtr.Zero;

            // Unmanaged memory is marked locked from the start and stays so, because Lock returns
            // this address directly and Unlock ignores it.
            if (noManagedMemory)
            {
                IntPtr mem = Marshal.AllocHGlobal(this._memsize);
                this._unManagedMemory = mem;
                this._locked = true;
            }
            else
            {
                MemoryObject obj = MemoryObject.allocate(this._memsize, false);
                this._obj = obj;
                if (obj == null)
                   throw new System.InvalidOperationException();

                this._unManagedMemory = IntPtr.Zero;
                this._locked = false;
            }

            _totalMemUsed += _memsize;
      }

      /// <summary>
      /// Nearest-neighbour copy: each destination pixel takes the source pixel at the truncated
      /// positions x * scale and y * scale, where scale is source size over destination size. With
      /// scale 2.5, destination pixel 3 reads source pixel 7, bytes 21 to 23 of its row.
      /// Destination rows start at y * strideDest, leaving row padding untouched.
      /// </summary>
      unsafe static void copyMemory24bpp(byte *src, byte *dest, int width, int height,
                                        double scale, int strideSrc, int strideDest)
      {
         for (int y = 0; y < height; y++)
         {
            byte* target = dest + y * strideDest;
            int sourceY = (int)((double)y * scale) * strideSrc;
            for (int x = 0; x < width; x++)
            {
               int sourceX = (int)((double)x * scale) * 3 + sourceY;
               target[0] = src[sourceX];
               target[1] = src[sourceX + 1];
               target[2] = src[sourceX + 2];
               target += 3;
            }
         }
      }

      /// <summary>
      /// Same sampling with four bytes per pixel; all four bytes are copied.
      /// </summary>
      unsafe static void copyMemory32bpp(byte *src, byte *dest, int width, int height,
                                        double scale, int strideSrc, int strideDest)
      {
         for (int y = 0; y < height; y++)
         {
            byte* target = dest + y * strideDest;
            int sourceY = (int)((double)y * scale) * strideSrc;
            for (int x = 0; x < width; x++)
            {
               int sourceX = (int)((double)x * scale) * 4 + sourceY;
               target[0] = src[sourceX];
               target[1] = src[sourceX + 1];
               target[2] = src[sourceX + 2];
               target[3] = src[sourceX + 3];
               target += 4;
            }
         }
      }

      // Private members
      MemoryObject _obj;
      int _width;
      int _height;
      int _stride;
      bool _locked;
      int _memsize;
      int _bpp;
      PixelFormat _pFormat;

      IntPtr _unManagedMemory;

      IntPtr _lockedPtr;
      
      bool _isDisposed;

      /// <summary>
      /// Sum of _memsize over instances not yet disposed; InitMemory adds and Cleanup subtracts.
      /// </summary>
      static int _totalMemUsed = 0;

      /*! Locks the bitmap memory & get pointer
        \return A pointer to the locked memory
        \param readOnly true if you only want to read operations on the memory
       */
      public IntPtr Lock(bool readOnly)
      {
         if (_isDisposed) throw new InvalidOperationException();

         if (this._unManagedMemory != IntPtr.Zero)
            return this._unManagedMemory;
         
         // Throw exception if there's no obj
         MemoryObject obj = _obj;
            if (obj == null)
               throw new InvalidOperationException();
         
         // if we're already locked, return pointer
         if (_locked == true)
            return _lockedPtr;

         // Lock calls are not counted: a later Lock returns _lockedPtr with the first call's read
         // or write mode, and one Unlock ends them all.
         this._locked = true;

         if (readOnly == true)
            obj.readLock(out _lockedPtr);
         else
            obj.writeLock(out _lockedPtr);
         
         return (_lockedPtr);
      }

      //! Unlocks the bitmap memory
      public void Unlock()
      {
         if (_isDisposed) throw new InvalidOperationException();

         // For unmanaged memory Unlock does nothing, so the pointer from Lock stays valid until
         // Dispose.
         if (this._unManagedMemory == IntPtr.Zero)
         {
            MemoryObject obj = this._obj;
            if (obj != null)
               obj.unlock();
            _locked = false;
            _lockedPtr = IntPtr.Zero;
         }
      }

      public bool IsDisposed
      {
         get { return _isDisposed; }
      }

      public System.Drawing.Bitmap Bitmap
      {
         get {
            if (_isDisposed) throw new InvalidOperationException();

            IntPtr mem = Lock(true);

            Bitmap ret;
            
            try {
               // This constructor draws on the given memory without copying it, so the lock stays
               // held and the Bitmap is valid only until Unlock or Dispose. On ArgumentException
               // the error is printed, null is returned and the lock still stays held.
               ret = new Bitmap(this._width, this._height, this._stride, this._pFormat, mem);
               return ret;
               } catch(ArgumentException e) { 
                  Console.WriteLine(e.ToString());
               }
               return null;
         }
      }

      public Bitmap DuplicateUnMemoryManaged()
      {
         if (_isDisposed) throw new InvalidOperationException();

         Bitmap im = this.Bitmap;
         Bitmap dup = null;

         if (im!=null)
            dup = new Bitmap(im);
         
         Unlock();

         return dup;
      }

      /*! Scale the image down to specific size */
      public unsafe MemoryManagedBitmap Scale(Size s)
      {
         if (_isDisposed) throw new InvalidOperationException();

         MemoryManagedBitmap mb = null;

         try
         {
            int width = this._width;
            int height = this._height;
            // The larger shrink ratio decides, so the result fits inside s and keeps its aspect:
            // 4000 by 3000 into 800 by 800 gives ratios 5 and 3.75, scale 0.2, back 5 and 800 by
            // 600. A target larger than the image gives scale above 1, which throws and yields
            // null through the catch.
            double scale = 1.0 / Math.Max((double)width / s.Width, (double)height / s.Height);
            if(scale > 1.0)
               throw new InvalidOperationException();

            double back = 1 / scale;

            int newWidth = (int)((double)width * scale);
            int newHeigth = (int)((double)height * scale);

            mb = new MemoryManagedBitmap(newWidth, newHeigth, this._pFormat);
            
            // Lock destination bitmap
            IntPtr finalptr = mb.Lock (false);
            byte *finalscan0 = (byte *)finalptr.ToPointer();


            // Lock image
            IntPtr ntr = Lock(true);
            byte *srcScan0 = (byte *)ntr.ToPointer();

            int pp = this._bpp / 8;
            
            if (pp == 3)
            {
               int fStride = mb._stride;
               int iStride = this._stride;
               copyMemory24bpp(srcScan0, finalscan0, newWidth, newHeigth, back, iStride, fStride); 
            }
            else if (pp == 4)
            {
               int fStride = mb._stride;
               int iStride = this._stride;
               copyMemory32bpp(srcScan0, finalscan0, newWidth, newHeigth, back, iStride, fStride); 
            }
         }
         catch(Exception)
         {
            // A bitmap that could not be filled is not handed out.
            if (mb != null)
               mb.Dispose();
            mb = null;
         }
         if (mb != null)
            mb.Unlock();

         // Runs after the catch, so the source lock is released whether or not copying succeeded.
         Unlock ();

         return (mb);
      }

      #region IDisposable Members

      /// <summary>
      /// With no finalizer, only an explicit Dispose reaches Cleanup.
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
          if (disposing)
              Cleanup();
      }

      void Cleanup()
      {
         // Set first so that Lock, Unlock, Bitmap, DuplicateUnMemoryManaged and Scale throw
         // InvalidOperationException from now on.
         _isDisposed = true;

         this._lockedPtr = IntPtr.Zero;
         // Instances built with noManagedMemory have no _obj, so they take the else branch and
         // free their AllocHGlobal block.
         MemoryObject obj = this._obj;
            if (obj != null)
            {
               obj.earse();
               _obj = null;
            }
            else if (this._unManagedMemory != IntPtr.Zero)
            {
               Marshal.FreeHGlobal(this._unManagedMemory);
               this._unManagedMemory = IntPtr.Zero;
            }

            // Zeroing _memsize below makes a second Dispose subtract nothing and find nothing to
            // release.
            _totalMemUsed -= this._memsize;

         _width = 0;
         _height = 0;
         _pFormat = PixelFormat.Undefined;
         _stride = 0;
         _memsize = 0;
      }

      public void Dispose()
      {
         Dispose(true);
         System.GC.SuppressFinalize(this);
      }

      #endregion
   }
}
