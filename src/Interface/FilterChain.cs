using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace pelvavio.Interface
{
	public partial class FilterChain : InterfaceBase
	{

        /// <summary>
        /// Created on first access of Empty and then shared by every caller; it wraps a zero
        /// handle.
        /// </summary>
        private static FilterChain _empty = null;
        private unsafe __FilterChainHandle__* handle;

        /// <summary>
        /// Shared placeholder chain whose handle is zero, so IsValid reports it as invalid. Native
        /// calls made through it receive a null chain pointer.
        /// </summary>
        public static FilterChain Empty
        {
            get
            {
                // The check and the assignment are not done under a lock, so two threads reading
                // Empty at the same moment can each build their own instance.
                if (_empty == null)
                {
                    _empty = new FilterChain(IntPtr.Zero);
                }

                return _empty;
            }
        }

        /// <summary>
        /// The result is marshalled as a single byte (U1), not as a four-byte Win32 BOOL.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public static bool IsValid(FilterChain fc)
        {
            // A null reference and a wrapper around a zero handle both count as invalid, so the
            // Empty instance never passes this test.
            if (null == fc)
                return false;

            if (fc.ToIntPtr() == IntPtr.Zero)
                return false;

            return true;
        }


        /// <summary>
        /// Full picture dimensions, read through the chain's Picture view.
        /// </summary>
        public System.Drawing.Size PictureSize
        {
            get
            {
                int imageWidth, imageHeight;
                // Stays null if getView throws; the catch below also covers that case.
                FilterChainView winView = null;

                try
                {
                    getView(recalcChain.Picture, out winView);
                    winView.getImageSize(out imageWidth, out imageHeight);

                    // Width and height come straight from the view, in the engine's pixel units.
                    return new System.Drawing.Size(imageWidth, imageHeight);
                }
                catch (System.Exception)
                {
                    // Every failure is turned into Size.Empty (0 x 0), so a caller cannot tell a
                    // failed lookup from a zero-sized picture.
                    return System.Drawing.Size.Empty;
                }
            }
        }


		/// <summary>
		/// Constructor
		/// </summary>
        public unsafe FilterChain(__FilterChainHandle__* newHandle)
		{
            // Dispose(true) in the finally block runs only if an exception is thrown before this
            // flag is set to true.
            bool setupSucceeded = false;
            try
            {
                // The wrapper stores the native pointer as given. A null pointer is accepted and
                // yields an invalid chain.
                this.handle = newHandle;

                setupSucceeded = true;
            }
            finally
            {
                if (!setupSucceeded)
                {
                    this.Dispose(true);
                }
            }

        }


        /// <summary>
        /// Same as the pointer constructor; IntPtr.Zero becomes a null handle, which is how Empty
        /// is built.
        /// </summary>
        public unsafe FilterChain(IntPtr newHandle)
        {
            bool setupSucceeded = false;
            try
            {
                this.handle = (__FilterChainHandle__*)newHandle.ToPointer();

                setupSucceeded = true;
            }
            finally
            {
                if (!setupSucceeded)
                {
                    this.Dispose(true);
                }
            }

        }


		//! return the handle of this FilterChain
		/*!
			\return: Handle of the FilterChain object
		*/
        public unsafe __FilterChainHandle__* Handle()
        {
            // Returns the raw native pointer without checking it. It is null for Empty and after
            // eraseFilterChain.
            return handle;
        }


        public unsafe IntPtr ToIntPtr()
        {
            // A null handle gives IntPtr.Zero, which is the value IsValid tests for.
            return new IntPtr(handle);
        }
        

		//!(Re-)initialize the interface module's static parameters
		public  void _init()
		{
        }


        //! revert all changes
		/*!
			Everything is undone.
		*/
        public unsafe void revert()
        {
            // Every native call returns 0 on success. Any other value is an error code that is
            // passed, together with the engine's last error text, to ErrorDecoder.
            int returnValue = Module1.FilterChain_revert(handle);
            if (0 != returnValue)
            {
                // The error text is fetched right after the failing call and before any other
                // native call is made.
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "revert");
            }
        }


        //! disable greyed-out status
		/*!
			\param[in] step	Step to deactivate 
		*/
        public unsafe void unsetGreyedOut(FilterStep step)
        {
            // A null step is passed to the engine as a null pointer and is not rejected here.
            int returnValue = Module1.FilterChain_unsetGreyedOut(handle, (step != null)? step.Handle() : null);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "unsetGreyedOut");
            }
        }


        //! returns a thumbnail as grayscale image
		/*!
			\param[in]	fpos	the last filter which was used to compute the thumbnail
			\param[in]	lpos	the position of the layer
			\param[out]	memory	array of grayscale data (m_width * m_height)
			\param[in]	rowBytes	length of a line in memory
			\param[in]	width	width of the image in memory
			\param[in]	height	height of the image in memory
		*/
        public unsafe void getThumbnailData(Filter fpos, LayerPosition lpos, IntPtr memory, int rowByte, int width, int height)
        {
            // The engine writes into memory, so the buffer must hold at least rowByte * height
            // bytes. For example, 160 x 120 grayscale with rowByte 160 needs 19200 bytes.
            // IntPtr.Zero reaches the engine as a null pointer.
            int returnValue = Module1.FilterChain_getThumbnailData(handle, (fpos != null)? fpos.Handle() : null, (global::LayerPosition)lpos, (byte*)memory.ToPointer(), rowByte, width, height);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "getThumbnailData");
            }
        }


        //! Enable Inking (PELVAVIO Tools)
		/*!
			Sets a global Filter, which wraps the FilterChain around, which is inked in one time.
			\param[in] step the inking step
			
		*/
        public unsafe void setInkingStep(FilterStep step)
        {
            int returnValue = Module1.FilterChain_setInkingStep(handle, (step != null)? step.Handle() : null);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setInkingStep");
            }
        }


        //! set the parameters of an inking step
		/*!
			\param[in]  mode the inking mode
		*/
        public unsafe void setInkingMode(InkingMode mode)
        {
            int returnValue = Module1.FilterChain_setInkingMode(handle, (global::InkingMode)mode);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setInkingMode");
            }
        }


        //! Deletion of the filter chain
		/*!
			Note that this 
			is necessary to avoid memory leaks!
			\par Precondition:
				Grant that you call this method once and only once.
			\par Postcondition:
				You can't work with this filter chain any more. this is the 
				easiest way to give pelvavio the chance to delete the chain when/where 
				you wish. Note that it is <em>unlikely that the object behind
				this pointer still exists after the method was called once</em>, 
				so it is a certainly points now somewhere inside space and it 
				makes not much sense to hold on to the pointer at all...
		*/
        public unsafe void eraseFilterChain()
        {
            // The handle is cleared before the error is checked, so it is dropped even when
            // erasing fails and ErrorDecoder then raises.
            int returnValue = Module1.FilterChain_eraseFilterChain(handle);
            // From here on, every call on this wrapper passes a null chain pointer, and IsValid
            // returns false. The method must not be called a second time.
            handle = null;
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "eraseFilterChain");
            }
        }


		public unsafe void getBlinkOn(IntPtr inputImage, IntPtr outputImage, int rowByte, int width, int height, int begin, int end, colorChannels cc, int x0, int y0, int x1, int y1)
        {
            // Both image pointers are passed unchecked. Each buffer must cover rowByte * height
            // bytes, and x0, y0, x1, y1 select the rectangle to process.
            int returnValue = Module1.FilterChain_getBlinkOn(handle, (byte*)inputImage.ToPointer(), (byte*)outputImage.ToPointer(), rowByte, width, height, begin, end, (global::colorChannels)cc, x0, y0, x1, y1);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "getBlinkOn");
            }
        }


		public unsafe void getBlinkOff(IntPtr inputImage, IntPtr outputImage, int rowByte, int width, int height, int begin, int end, colorChannels cc, int x0, int y0, int x1, int y1)
        {
            // Same buffer and rectangle rules as getBlinkOn.
            int returnValue = Module1.FilterChain_getBlinkOff(handle, (byte*)inputImage.ToPointer(), (byte*)outputImage.ToPointer(), rowByte, width, height, begin, end, (global::colorChannels)cc, x0, y0, x1, y1);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "getBlinkOff");
            }
        }


		//!(De-)activate highlight blinking
		/*!
			\param[in] isOn if true then do blinking
			\par Precondition: nothing
			\par Postcondition: on success blinking is activated
		*/
        public unsafe void setLostHighlights([MarshalAsAttribute(UnmanagedType.U1)] bool isOn)
        {
            // The bool is marshalled as one byte, matching the U1 attribute on the parameter.
            int returnValue = Module1.FilterChain_setLostHighlights(handle, isOn);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setLostHighlights");
            }
        }


		//!(De-)activate shadow blinking
		/*!
			\param[in] isOn if true then do blinking
			\par Precondition: nothing
			\par Postcondition: on success blinking is activated
		*/
        public unsafe void setLostShadows([MarshalAsAttribute(UnmanagedType.U1)] bool isOn)
        {
            int returnValue = Module1.FilterChain_setLostShadows(handle, isOn);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setLostShadows");
            }
        }


		public unsafe void setDoubleThreshold([MarshalAsAttribute(UnmanagedType.U1)] bool isOn, int begin, int end, colorChannels cc)
        {
            // begin and end bound the value range per colour channel cc; isOn switches this
            // two-sided warning on or off.
            int returnValue = Module1.FilterChain_setDoubleThreshold(handle, isOn, begin, end, (global::colorChannels)cc);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setDoubleThreshold");
            }
        }


        //! Free memory allocated by saveHistogram
		/*!
			This method will only work as long as the result isn't removed
			from the chain! You need to call it before!
			\par Precondition: you have to call saveHistogram before...
			\par Postcondition: the histogram will be removed method
		*/
        public unsafe void freeHistogram()
        {
            // Must follow saveHistogram and come before the result leaves the chain.
            int returnValue = Module1.FilterChain_freeHistogram(handle);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "freeHistogram");
            }
        }


        //! invalidates the thumbnail which calls a recalc
		/*!
			The thumbnail is grayscale only, it has exactly the same
			dimensions as the original thumbnail (see Layer::getThumbnail())
			\param[in] memory	pointer on a reserved memory area (in bytes)
			\param[in] rowByte	stride width of the picture in bytes
		*/
        public unsafe void recalcThumbnail(IntPtr memory, int rowByte)
        {
            // The buffer is grayscale with the same dimensions as the layer thumbnail; rowByte is
            // its stride in bytes.
            int returnValue = Module1.FilterChain_recalcThumbnail(handle, (byte*)memory.ToPointer(), rowByte);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "recalcThumbnail");
            }
        }


		//!(Re-)calculates given region
		/*!
			(Re-)calculates given region of different image representations 
			depending on the chosen view type. Use it after modifications 
			and before you take results. This method decides what needs to be 
			recalculated and what not, if it has not been (re-)calculated 
			before. If only (re-)calculation of the thumbnail is desired, a 
			dummy region (e.g. 0, 0, 1, 1) must reside in the object. Use view 
			related methods, e.g. getImageSize (if one wants to have a look at 
			the result), before and after recalcRect/join to determine what has 
			changed by the processing! It is also necessary to call 
			getImageSize before FilterChain::recalcRect, but not after any more.
			\param[in] viewType Type of the input view: Picture, Scaled, 
				Present, Output Preview, Output or Thumbnail
			\param[in] x0 x-coordinate of upper left corner of region to be calculated
			\param[in] y0 y-coordinate of upper left corner of region to be calculated
			\param[in] x1 x-coordinate of lower right corner of region to be 
				calculated (if zero incorrect arguments error will be returned)
			\param[in] y1 y-coordinate of lower right corner of region to be 
				calculated (if zero incorrect arguments error will be returned)
			\param[in] priority If zero it is a low priority call, i.e. part 
				of a bigger display refreshing, if non-zero it is a high 
				priority call, i.e. a response because of user interaction. If 
				a high priority request is made only those parts will be 
				(re-)calculated that are really(!) needed by the request. No 
				additional calculation of maybe surrounding filters, e.g. 
				sharpen, smooth, will be performed.
		*/
        public unsafe void recalcRect(recalcChain viewType, int x0, int y0, int x1, int y1, int priority)
        {
            // According to the description above, passing zero for x1 or y1 makes the engine
            // return an incorrect-arguments error. A priority of 0 marks a background refresh; any
            // non-zero value limits the work to what this request strictly needs.
            int returnValue = Module1.FilterChain_recalcRect(handle, (global::recalcChain)viewType, x0, y0, x1, y1, priority);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "recalcRect");
            }
        }


        //! Cancel all running job tasks
		/*!
			This method cancels all active optimization tasks, which are 
			started by FilterChain::recalcRect, Join::join or 
			LayerPosition::recalcSimAlignment, and calculation jobs to get the 
			ratings for the Personalize Film Toning.
		*/
        public unsafe void cancelAllJobs()
        {
            int returnValue = Module1.FilterChain_cancelAllJobs(handle);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "cancelAllJobs");
            }
        }


        //! removes a filter step from the filter chain
		/*!
			\param[in] filterStep	pointer on the step which will be removed
		*/
        public unsafe void removeFilterStep(FilterStep filterStep)
        {
            // Removes by identity. removeFilterStepAt below removes by index instead.
            int returnValue = Module1.FilterChain_removeFilterStep(handle, (filterStep != null)? filterStep.Handle() : null);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "removeFilterStep");
            }
        }


        //! removes a filter step
		/*!
			\param[in]	nr		index of the step which will be removed
		*/
        public unsafe void removeFilterStepAt(int nr)
        {
            int returnValue = Module1.FilterChain_removeFilterStepAt(handle, nr);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "removeFilterStepAt");
            }
        }


        //! set picture as basis for calculations
		/*!
			\param[in] picture	input picture
            \param[in] useHistory	use the input picture history	
		*/
        public unsafe void setPicture(Picture picture, [MarshalAsAttribute(UnmanagedType.U1)] bool useHistory)
        {
            // Either this or setPictureWithoutLoading must be followed by exactly one loadPicture
            // call.
            int returnValue = Module1.FilterChain_setPicture(handle, (picture != null)? picture.Handle() : null, useHistory);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setPicture");
            }
        }


        //! This is necessary, if setPicture has been called before the host loaded the bate data of the image
		/*!
			\param[in] picture	input picture
		*/
        public unsafe void setPictureWithoutLoading(Picture picture, [MarshalAsAttribute(UnmanagedType.U1)] bool useHistory)
        {
            // Use when the host has not yet loaded the image data; call loadPicture once the data
            // becomes available.
            int returnValue = Module1.FilterChain_setPictureWithoutLoading(handle, (picture != null)? picture.Handle() : null, useHistory);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setPictureWithoutLoading");
            }
        }


        //! Load picture
		/*!
			This method must be called once after the picture has been loaded by 
			setPicture and setPictureWithoutLoading. 
			Do call this method once in any case. If setPictureWithoutLoading is 
			used to set the picture, you'll need to call this method at that time 
			the image data are available.

			\par Precondition: (must)
				the picture has been set
			\par Precondition: (may)
				the picture has not been loaded before by pelvavio's library. 
				If it has been, the memory is not 
				freed and not occupied again, so this call should not 
				produce memory leaks and undo will be possible till the point 
                the application calls setPicture again
		*/
        public unsafe void loadPicture()
        {
            // Requires a picture set by setPicture or setPictureWithoutLoading.
            int returnValue = Module1.FilterChain_loadPicture(handle);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "loadPicture");
            }
        }


        //! Set the beginning of an undo section
        /*!
            This method sets the begin of a section to undo with the 
            undoUntilCancelMarker call at once. To be useful filters must be 
            added after this marker. You should call this method only once 
            per filter (chain) but any time you need to add an undo section.
        */
        public unsafe void setUndoSectionBegin()
        {
            // Filters added after this marker form the section that undoUntilCancelMarker removes.
            int returnValue = Module1.FilterChain_setUndoSectionBegin(handle);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setUndoSectionBegin");
            }
        }


        //! Set the end of an undo section
        /*!
            This method closes an open undo section.
        */
        public unsafe void setUndoSectionEnd()
        {
            int returnValue = Module1.FilterChain_setUndoSectionEnd(handle);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setUndoSectionEnd");
            }
        }


        //! This method is deprecated
        /*!
            It does exactly the same as setUndoSectionBegin but does not allow 
            to set the end of sections.
        */
        public unsafe void setUndoCancelMarker()
        {
            int returnValue = Module1.FilterChain_setUndoCancelMarker(handle);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setUndoCancelMarker");
            }
        }


        //! This method undoes all filters until the specified filter (which is not undone) is found
        /*!
            \param[in] filter the filter which not be removed
        */
        public unsafe void undoUntilCancelMarker(Filter filter)
        {
            // Undoing stops at the given filter, which is itself kept.
            int returnValue = Module1.FilterChain_undoUntilCancelMarker(handle, (filter != null)? filter.Handle() : null);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "undoUntilCancelMarker");
            }
        }


        //! This method is deprecated
        /*!
            It does exactly the same as removeChainEnd but is not appropriate
            to remove the end of the chain if setUndoSectionBegin was called 
            before. Use removeChainEnd instead!
        */
        public unsafe void removeCancelMarker()
        {
            int returnValue = Module1.FilterChain_removeCancelMarker(handle);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "removeCancelMarker");
            }
        }


        //! Remove undo beginning under last added filter
        /*!
            Deletion of the so far stored filters from the filter chain, 
            this is evidently the easiest undo. Keep in mind, that the 
            layer manipulations will be destroyed as well.
        */
        public unsafe void removeUndo()
        {
            // Layer manipulations are discarded together with the filters.
            int returnValue = Module1.FilterChain_removeUndo(handle);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "removeUndo");
            }
        }


        //! Cancel present task
        /*!
            This method cancels all active processing tasks, which are 
            started by recalcRect(). This method is different from the 
            method cancelAllJobs as that method removes all pending jobs,
            while this method removes only the current processing task.
            After cancellation is finished pelvavio3_DisplayEvent setting 
            controlMask to controlComplete will be sent. Know that this 
            call is not meant to be blocking, it returns immediately.
        */
        public unsafe void cancelCurrentTask()
        {
            // Returns without waiting for the cancellation to finish. Completion is reported later
            // through the display event.
            int returnValue = Module1.FilterChain_cancelCurrentTask(handle);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "cancelCurrentTask");
            }
        }


        //! Reset cancel flag of calculation modules
        /*!
            As recalculation can be cancelled it is important to release the 
            cancellation state at a later time for subsequent recalculation 
            requests. This method resets the cancel flag of calculation modules. 
            Use it before start of a new recalculation.
        */
        public unsafe void resetCancel()
        {
            // Call this before starting a new recalculation; otherwise the cancel flag left by an
            // earlier cancellation remains set.
            int returnValue = Module1.FilterChain_resetCancel(handle);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "resetCancel");
            }
        }


        //! This method removes all filters and marker in the filter chain
        /*!
            Warning!!! This method is not optimal, because it may delete 
            layers aligned to this Filter Chain! Use this method only 
            for the Photoshop plugin or to set a new FilterChain.
        */
        public unsafe void clear()
        {
            // This can also delete layers aligned to this chain.
            int returnValue = Module1.FilterChain_clear(handle);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "clear");
            }
        }


        //! appends a filter chain at the end of the stored
        /*!
			This method allows to copy a new filter chain into pelvavio's library.
			\param[in] appendChain filter chain to be added
        */
        public unsafe void append(FilterChain appendChain)
        {
            // Uses the other wrapper's private handle directly. A null chain is passed to the
            // engine as a null pointer.
            int returnValue = Module1.FilterChain_append(handle, (appendChain != null)? appendChain.handle : null);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "append");
            }
        }


        //! replaces the stored filter chain with a new one
		/*!
        \par Precondition:
			You may wish to call this method somewhere in the event() method 
			after you opened a new image and you need to adapt the filter 
			chain.
		\param[in] replaceChain filter chain to be replaced
        */
        public unsafe void replace(FilterChain replaceChain)
        {
            // Same null handling as append.
            int returnValue = Module1.FilterChain_replace(handle, (replaceChain != null)? replaceChain.handle : null);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "replace");
            }
        }


        /// <summary>
        /// The engine's text for its last failure.
        /// </summary>
        public unsafe string getLastErrorString()
        {
            return StringConverter.UnMarshalCharPointer(Module1.FilterChain_getLastErrorString(handle));
        }


        //! returns a view of the filter chain
        /*!
            \param[in]  viewType the representation that the view shows
            \param[out] view     the view
        */
        public unsafe void getView(recalcChain viewType, out FilterChainView view)
        {
            __FilterChainViewHandle__* viewHandle = null;
            int returnValue = Module1.FilterChain_getView(handle, (global::recalcChain)viewType, &viewHandle);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "getView");
            }
            view = new FilterChainView(viewHandle);
        }
    }
}
