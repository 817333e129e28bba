/*
 * Turns native error codes into managed exceptions and converts data between native and managed
 * forms. ErrorDecoder, which the interface wrapper classes call after a failed native call, logs
 * every code and throws the matching exception. The convert2mcpp overloads copy native structs,
 * string arrays and a native vector of strings into managed objects. The convert2c overloads
 * allocate native memory with Module1.@new and fill it from managed values. FreeMemory releases
 * the null-terminated string arrays that convert2c builds.
 */
using pelvavio.Interface;

namespace pelvavio
{
    // Class for different kind of helpers
    public class InterfaceHelper
    {
        [System.Diagnostics.Conditional("SHOWDEBUGMESSAGEBOX")]
        static void showMessageBox(string err, int code, string objectFunction)
        {
        }

        // Analyses a given error code and throws the corresponding exception
        public static void ErrorDecoder(int errorCode, string errorString, string objectFunction)
        {
            // Runs for every code before the switch, so even codes that end up not throwing leave
            // a console trace.
            System.Console.WriteLine("ErrorDecoder : Found in function: " + objectFunction + "\nErrorString: " + errorString + "\nErrorCode: " + errorCode.ToString());

            switch (errorCode)
            {
                case (int)Error.FILE_FORMAT_UNRECOGNIZED:         throw new FileFormatUnrecognizedException(errorString);
                case (int)Error.FILE_IO_ERROR:                    throw new FileIOException(errorString);
                // The engine's own error text is not used here; the message is fixed.
                case (int)Error.MEM_ALLOC_FAILED:                 throw new System.OutOfMemoryException("Engine is out of Memory");
                case (int)Error.DEBUGGER_PRESENT:                 throw new EngineException(errorCode, errorString);
                case (int)Error.OPERATION_CANCELLED:              throw new EngineException(errorCode, errorString);
                case (int)Error.WRONG_COORDINATES:                throw new WrongCoordinates();
                case (int)Error.PIXEL_NOT_CALCULATED:             throw new PixelNotCalculated("Color of Pixel not calculated");
                // Codes without their own case throw only if the engine supplied text. An unlisted
                // code with "" falls through to break, and the caller continues as if the call had
                // succeeded.
                default:
                    if (errorString != "")
                    {
                        // Casting an int to the Error enum and calling ToString gives the member
                        // name, or the plain number when no member matches, so undefined codes
                        // still format.
                        string message = string.Format("Engine failure: {0} in {1}\nErrorCode: {2}\nErrorString: {3}",((pelvavio.Interface.Error)errorCode).ToString(), objectFunction, errorCode.ToString(), errorString);
                        throw new EngineException(errorCode, message);
                    }
                    break;
            }
        }

        public static void ErrorDecoder(pelvavio.Interface.Error errorCode, string errorString, string objectFunction)
        {
            // Lets callers pass the enum directly; it is cast to int and takes the same path.
            ErrorDecoder((int)errorCode, errorString, objectFunction);
        }

        #region MarshallingFunctions

        /// <summary>
        /// Releases a null-terminated array made by convert2c; followPointers releases its strings
        /// too.
        /// </summary>
        public static unsafe void FreeMemory(sbyte** pointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool followPointers)
        {
            // A null array is a no-op, so FreeMemory can be called on the null result of
            // convert2c.
            if (pointer == null)
            {
                return;
            }
            // With followPointers, each string is released with deleteArray up to the null
            // terminator. Without it, only the pointer array is released and the strings stay
            // allocated.
            for (int i = 0; followPointers && pointer[i] != null; ++i)
            {
                Module1.deleteArray(pointer[i]);
            }
            // The outer pointer array is released last, after the loop has read every element it
            // needs.
            Module1.delete(pointer);
        }

        public static unsafe void FreeMemory(System.IntPtr pointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool followPointers)
        {
            FreeMemory((sbyte**)pointer, followPointers);
        }

        public static string ReplaceBackSlasheWithSlashes(string str)
        {
            // Each backslash becomes a forward slash, so "a\b\c" becomes "a/b/c". A null string
            // throws NullReferenceException.
            return str.Replace('\\', '/');
        }

        /// <summary>
        /// Copies each field of the native image info. Char-pointer fields go through
        /// UnMarshalCharPointer and numeric fields are assigned directly. The value pointer must be
        /// non-null, since it is dereferenced at once.
        /// </summary>
        public static unsafe pelvavio.Interface.XnikImageInfo convert2mcpp(global::XnikImageInfo* value)
        {
            pelvavio.Interface.XnikImageInfo temp = new pelvavio.Interface.XnikImageInfo();
            temp.CameraVendor = StringConverter.UnMarshalCharPointer(value->CameraVendor);
            temp.CameraModel = StringConverter.UnMarshalCharPointer(value->CameraModel);
            temp.DateTime = StringConverter.UnMarshalCharPointer(value->DateTime);
            temp.Height = value->Height;
            temp.Width = value->Width;
            temp.FlashUsed = value->FlashUsed;
            temp.FocalLength = value->FocalLength;
            temp.ExposureTime = value->ExposureTime;
            temp.ApertureFNumber = value->ApertureFNumber;
            temp.Distance = value->Distance;
            temp.CCDWidth = value->CCDWidth;
            temp.ExposureBias = value->ExposureBias;
            temp.FocalLength35mmEquiv = value->FocalLength35mmEquiv;
            temp.ISOequivalent = value->ISOequivalent;
            temp.LightSource = value->LightSource;
            temp.Whitebalance = StringConverter.UnMarshalCharPointer(value->Whitebalance);
            temp.MeteringMode = value->MeteringMode;
            temp.ExposureProgram = StringConverter.UnMarshalCharPointer(value->ExposureProgram);
            temp.AFMode = StringConverter.UnMarshalCharPointer(value->AFMode);
            temp.ResolutionUnit = value->ResolutionUnit;
            temp.XResolution = value->XResolution;
            temp.YResolution = value->YResolution;
            temp.OriginalBitsPerPixel = value->OriginalBitsPerPixel;
			// Cast by numeric value, so the native and managed ColorMode numbering must agree.
			temp.OriginalColorMode = (pelvavio.Interface.ColorMode)(value->OriginalColorMode);
            temp.Sensitivity = StringConverter.UnMarshalCharPointer(value->Sensitivity);
            temp.WorkingProfileId = value->WorkingProfileId;
			temp.WorkingBitsPerChannel = value->WorkingBitsPerChannel;
			// Any non-zero int counts as true, and only 0 maps to false.
			temp.Float = value->Float==0?false:true;
            return temp;
        }

        public static unsafe pelvavio.Interface.XnikPoint convert2mcpp(global::XnikPoint* value)
        {
            pelvavio.Interface.XnikPoint temp = new pelvavio.Interface.XnikPoint();
            temp.x = value->x;
            temp.y = value->y;
            return temp;
        }

        public static unsafe pelvavio.Interface.XnikNewtonHandle convert2mcpp(global::XnikNewtonHandle* value)
        {
            pelvavio.Interface.XnikNewtonHandle temp = new pelvavio.Interface.XnikNewtonHandle();
            // The type is converted to UPointHandleType by numeric value.
            temp.type = (pelvavio.Interface.UPointHandleType)(value->type);

            // Native int flags become bools; 0 is false and any other value is true. The same rule
            // applies to constrain and inking below.
            temp.active = value->active == 0 ? false : true;

            // A fresh managed point is created and filled from the embedded native point.
            temp.point = new pelvavio.Interface.XnikPoint();
            temp.point.x = value->point.x;

            temp.point.y = value->point.y;

            temp.size = value->size;

            temp.hue = value->hue;

            temp.saturation = value->saturation;

            temp.brightness = value->brightness;

            temp.warmth = value->warmth;
            temp.contrast = value->contrast;

            temp.red = value->red;

            temp.green = value->green;

            temp.blue = value->blue;

            temp.constrain = value->constrain == 0 ? false : true;

            temp.inking = value->inking == 0 ? false : true;

            return temp;
        }

        public static unsafe string[] convert2mcpp(std.vector<std.@string>* value)
        {
            // Reads the vector's first and last element addresses from its first two 4-byte words.
            // This relies on 4-byte pointers, since addresses are handled as ints.
            int first = *(int*)value;
            int last = *(int*)((sbyte*)value + 4);

            // 28 is used as the byte stride between elements, so the count is the address span
            // divided by 28. For example, first 1000 and last 1084 give 84 / 28 = 3 strings.
            string[] returnString = new string[(last - first) / 28];
            for (int i = 0; i < returnString.Length; ++i)
            {
                // The address of element i is first plus i times 28.
                sbyte* temp = (sbyte*)(first + i * 28);
                // strings with a capacity of 16 or more are stored outside the object
                sbyte* text = *(uint*)(temp + 20) >= 16u ? (sbyte*)(*(int*)temp) : temp;
                returnString[i] = StringConverter.UnMarshalCharPointer(text);
            }
            return returnString;
        }

        /// <summary>
        /// Counts entries up to the null terminator, then converts each one. For example, {p0, p1,
        /// null} gives a two-element array. A null input gives null rather than an empty array.
        /// </summary>
        public static unsafe string[] convert2mcpp(sbyte** value)
        {
            if (value == null)
            {
                return null;
            }

            int i = 0;
            while (value[i] != null)
            {
                ++i;
            }

            string[] returnString = new string[i];

            for (i = 0; i < returnString.Length; ++i)
            {
                returnString[i] = StringConverter.UnMarshalCharPointer(value[i]);
            }
            return returnString;
        }

        /// <summary>
        /// Counterpart of convert2mcpp(sbyte**): a null-terminated array of native strings on the
        /// native heap, released with FreeMemory(pointer, true). A null array gives null.
        /// </summary>
        public static unsafe sbyte** convert2c(string[] value)
        {
            if (value == null)
            {
                return null;
            }
            // Allocates one extra slot so the array can end with a null pointer. This terminator
            // is what FreeMemory and convert2mcpp(sbyte**) stop on.
            sbyte** temp = (sbyte**)Module1.@new((uint)(sizeof(sbyte*) * (value.Length + 1)));
            for (int i = 0; i < value.Length; ++i)
            {
                // Each string is encoded with Encoding.Default; a null element makes GetBytes
                // throw ArgumentNullException.
                byte[] bytes = System.Text.Encoding.Default.GetBytes(value[i]);
                // One byte is added for the terminator: "ab" encodes to 2 bytes, so 3 are
                // allocated and text[2] is set to 0.
                sbyte* text = (sbyte*)Module1.@new((uint)(bytes.Length + 1));
                System.Runtime.InteropServices.Marshal.Copy(bytes, 0, (System.IntPtr)text, bytes.Length);
                text[bytes.Length] = 0;
                temp[i] = text;
            }
            // Writes the terminating null into the extra slot allocated above.
            temp[value.Length] = null;
            return temp;
        }

        public static unsafe global::XnikLUT* convert2c(pelvavio.Interface.XnikLUT value)
        {
            // Allocates three int-sized slots (12 bytes) for the three fields set below. The
            // returned block is not freed here and is left to the caller.
            global::XnikLUT* temp = (global::XnikLUT*)Module1.@new((uint)(sizeof(int) * 3));
            temp->elementNumber = value.elementNumber;
            temp->elementSize = value.elementSize;
            temp->elements = value.elements;
            return temp;
        }

        public static unsafe global::XnikNewtonHandle* convert2c(pelvavio.Interface.XnikNewtonHandle value)
        {
            // Allocates 15 int-sized slots (60 bytes), one for each of the 15 fields written
            // below. The block is returned to the caller unfreed.
            global::XnikNewtonHandle* temp = (global::XnikNewtonHandle*)Module1.@new((uint)(sizeof(int) * 15));
            temp->type = (int)value.type;

            // Bools become 1 or 0, the reverse of the convert2mcpp rule; constrain and inking
            // below follow the same rule.
            temp->active = value.active ? 1 : 0;
            temp->point.x = value.point.x;

            temp->point.y = value.point.y;
            temp->size = value.size;

            temp->hue = value.hue;
            temp->saturation = value.saturation;

            temp->brightness = value.brightness;
            temp->warmth = value.warmth;
            temp->contrast = value.contrast;

            temp->red = value.red;
            temp->green = value.green;

            temp->blue = value.blue;

            temp->constrain = value.constrain ? 1 : 0;
            temp->inking = value.inking ? 1 : 0;
            return temp;
        }
    }
    #endregion
}
