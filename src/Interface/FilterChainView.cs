using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace pelvavio.Interface
{
	public partial class FilterChainView
	{
        /// <summary>
        /// Raw native view pointer. It is not released by this wrapper.
        /// </summary>
        private unsafe __FilterChainViewHandle__* handle;

        /// <summary>
        /// Overall size of the scaled picture, not the region most recently returned by
        /// requestRegion.
        /// </summary>
        public System.Drawing.Size ScalePictureSize
        {
            get
            {
                // These are initialised for the compiler's definite-assignment rule; on failure
                // the catch returns Size.Empty, not these values.
                int width = 0;
                int height = 0;

                try
                {
                    getImageSize(out width, out height);
                    return new System.Drawing.Size(width, height);
                }
                catch (System.Exception)
                {
                    // Any failure turns into 0 x 0, which cannot be told apart from an empty view.
                    return System.Drawing.Size.Empty;
                }
            }
        }


		/// <summary>
		/// Constructor
		/// </summary>
        public unsafe FilterChainView(__FilterChainViewHandle__* newHandle)
		{
            // Unlike FilterChain, this constructor has no failure cleanup. A null pointer is
            // stored unchanged.
            this.handle = newHandle;
        }


        public unsafe FilterChainView(IntPtr newHandle)
        {
            // IntPtr.Zero becomes a null view handle, and native calls then receive a null
            // pointer.
            this.handle = (__FilterChainViewHandle__*)newHandle.ToPointer();
        }

		//! return the handle of this FilterChainView
		/*!
			\return: Handle of the FilterChainView object
		*/
        public unsafe __FilterChainViewHandle__* Handle()
        {
            // Returns the raw pointer without checking it; it can be null.
            return handle;
        }


        public unsafe IntPtr ToIntPtr()
        {
            // A null handle gives IntPtr.Zero.
            return new IntPtr(handle);
        }
        

		//!(Re-)initialize the interface module's static parameters
		public  void _init()
		{
        
        }


        //! Request relevant part of view region

        /*! Request the relevant part of parent filter chain. It is required 
			for a view (i.e. /a FilterChainView object) to get updated 
			whenever a change happened in its base.
			
			A part of a view is relevant as soon as something has been changed 
			there. A part of a view can also be relevant e.g. when the initially 
			fit-to-screen scaled version of an image is given to application and 
			a user moves the image's cut through the scaled image by moving the 
			scroll bars.

			With this method we request the relevant part of the view. Do call it 
			shortly after all parameters are set that could affect updating, i.e. 
			filter settings, output settings, screen number, scale factor. The 
			method determines the scale factor by itself, other settings need to 
			be given at call. Use received information to (re-)draw the window 
			section, i.e. invalidate your region. With the following 
			OnPaint()/Draw() call PELVAVIO adds one or more update requests for parts
			of your relevant region. The requests will telescope out into 
			detailed (re-)calculation order if the update request can not be 
			satisfied with available data. While also the parent filter chain 
			sends callbacks whenever parts are finished, this is the only one 
			where application should decide whether to draw or not at the time 
			of callback receit.

			First application sends a requestRegion(). Output values hold the
			desired information. Then, dependent on whether some relevant parts
			(not overall, be it image or overlay) had been changed since last 
			call the application invalidates the relevant machine independent 
			parts (!), e.g.

			paintThis->updateBlackRect(inputXLow(), inputYLow(), inputXHigh()-inputXLow(), 
				inputYHigh()-inputYLow());
			invalidateRect(NULL);

			To be able to (re-)draw relevant parts your application must ask PELVAVIO 
			(via FilterChainView::requestRegion()) for the x and y coordinates of 
			your screen and the width and height of the image, partially or 
			completely (i.e. overall, as it is called in our interface), to be 
			required from PELVAVIO. Be careful that you need to pass the width and 
			height values twice for the OSs coordinate system, and that you use 
			the inputXLow etc. methods to pass paintThis the machine dependent 
			coordinates and the width and height.

			Note that getImageSize will return you the overall(!) width and 
			height of the scaled picture, while requestRegion will just give 
			back the requested coordinates! In any case be careful to pass the 
			right sections to pelvavio in terms of machine independencies, as the 
			outcome is distorted otherwise (check for image layer).

			The requestRegion() method triggers calculations and the return 
			values will not hold any recalculation results for at least three 
			reasons:
			
			1. The method might not be able to determine whether the whole 
			relevant part is already (re-)calculated and available at the time
			of the call. Then it should NOT block till it is available, but
			3. what would make no sense anyway for both parts as e.g. the 
			parameter of an unsharpen mask filter might have been changed since
			last calculation so recalculation of the relevant part would not
			lead in valid new results, and
			2. it will then add an update request for the unavailable relevant 
			part to the (re)calculation queue. The method return values may 
			rather hold the relevant part's old data! In other words: by 
			decision of the plug-in it is not necessarily forced that 
			requestRegion() also recalcs the data. It uses the 
			recalcRect()-priority mechanism quite adaptively to telescope 
			into detailed calculation order if needed which cares for
			high-speed response and nice display. If you want a machine 
			independent complete update (e.g. after color-management) you 
			might simply set a very high priority, i.e. equal max int, for 
			your recalc call. 3. Therefore the call should rather be used for
			something like merely a preview calculation, where the actual
			completion flag output value is of importance for the progress
			control information. It certainly contains quite a lot
			information about the progress status of the relevant part.

			Be adviced that for e.g. new filter parameters the calculation
			might need some time to finish which is the reason why the user 
			can not expect filter callbacks that waited for this to happen 
			to return immediately. So reconsider the cancelation ability of 
			that class implementing the callback to tell when to stop 
			calculation afterwards. Precisely specified as description of 
			filter callback, especially
			\link pelvavio3_DisplayEvent() pelvavio3_DisplayEvent()\endlink.

			note: For the info that overall (re-)calculation had been 
			processed since last filter change use the overall return
			flag on completion!

			note: You may want to convert the (device independent) coordinates
			to match your (e.g. OS dependent) ones, i.e. in most OSs all
			your coordinates start with 0,0 at the upper left corner, decreasing
			x means movement to the left and decreasing y means movement
			towards the upper part (we call this screen orientation), while
			pelvavio3 coordinates depend on the image format: a raw image will start
			top left with 0,0, x will increase to the right and y will increase
			towards the lower part (device independent orientation), while a
			JPEG-2000 image might need re-conversion before display where x 
			will increase upwards and y will increase to the right when the 
			image is loaded by the program (i.e. in its native orientation, 
			which we here denote as machine dependent orientation). 
				
			\param[in] x x-coordinate of upper left corner of region 
			\param[in] y y-coordinate of upper left corner of region 
			\param[in] w width of region (not to be exceeded by calculation and 
				not yet calculated due to lower priority value)
			\param[in] h height of region (not to be exceeded by calculation and 
				not yet calculated due to lower priority value)
		*/
        public unsafe void requestRegion(int x, int y, int w, int h)
        {
            // Call this after the filter, output, screen and scale settings have changed. The call
            // only queues work; it returns the region to invalidate, possibly with old data.
            int returnValue = Module1.FilterChainView_requestRegion(handle, x, y, w, h);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "requestRegion");
            }
        }


        //! Request overall part of view

        /*! Request the overall relevant part of parent filter chain. It is 
			required for a view (i.e. /a FilterChainView object) to get 
			updated whenever a change happened in its base.
			
			The call works exactly in the same manner as 
			FilterChainView::requestRegion() call. Differences: preview
			priorities are ignored. Use it shortly after zoom filter settings,
			before the application sends the first requestRegion() or for
			recalcRect() calls, where display does not care - to reduce memory
			usage, i.e. when the memory limit of 2 GB is reached or close to be
			reached. All called subprocesses are created at priority 1, which
			is e.g. a half-complete filter chains with inkling in tense to the
			final one.
		*/
        public unsafe void requestOverallRegion(int x, int y, int w, int h)
        {
            // Same as requestRegion, except that preview priorities are ignored. Use it after zoom
            // changes and before the first requestRegion.
            int returnValue = Module1.FilterChainView_requestOverallRegion(handle, x, y, w, h);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "requestOverallRegion");
            }
        }


        //! Cancel all running job tasks

        /*! This method cancels all active processing tasks, which are 
			started by requestRegion(), and optimization tasks, which are 
			started by setSmartSharpen on the same view.
			
			\note. The method calls cancelAllJobs of the parent filter chain
			as well.
			
			Note that also all upcoming drawings controlled by these
			calculation jobs are cancelled. However as the lower priority 
			higher resolution queue is not instantaneous, it can not be 
			assumed that all callback related calculation jobs of the 
			canceled jobs are already cancelled. The method returns at once, 
			not waiting until the high priority queue is emptied.
		*/
        public unsafe void cancelAllJobs()
        {
            // According to the description above, this also cancels the parent chain's jobs. It
            // returns without waiting for the queues to empty.
            int returnValue = Module1.FilterChainView_cancelAllJobs(handle);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "cancelAllJobs");
            }
        }


        //! Sets zoom level of view

        /*! Special values are 0.0, 1.0 and -1.0 while the latter is NOT 
			recommended for use for performance reasons! There is no need to 
			actually always call this method when changing the zoom or repaint 
			area. If you keep track of how much the zoom has changed you can 
			also use another method to indirectly adapt the zoom which may 
			save re-calculation time - as described below.
			
			\note 0.0: This value sets scale factor automatically fit the 
			screen-resolution of the computer which allows 100% zoom (i.e. no 
			scaling of the image) if possible. If the picture is not large 
			enough, it will be scaled upwards as much that the image fits to 
			the largest length of the screen, at least!
			
			\note 1:0: This sets scale factor to 100%, or fit to screen.
			Note: this mode could easily take more time (caused by preview
			calculations), be cautious and use zoom only when showing the image!
			Calculations will take place for parts of the image. Also 
			application has to map the icc profile when showing the image, which 
			scales with zoom level (while PELVAVIO machine independent settings and 
			resolution scale independent work scale with the picture itself), 
			which is an additional time cost.
			
			\note -1.0: This determines the zoom factor by itself, caution: this
			value is NOT recommended for use with PELVAVIO3 because it is no valid 
			filter parameter. The scale factor is dynamical, specific and adapts 
			itself to the available memory, i.e. the (parent) image resolution, 
			e.g. it is also reduced (or retracted) when the output color profile 
			affects the color space of the image. In general that is the 
			recommended option, as PELVAVIO cares for zooming and adopts zoom levels 
			simultaneously dependent on cpu runtime, cache usage, memory 
			available a.s.o.

			All zoom levels except of -1.0 are scale independent and machine
			independent.
		*/
        public unsafe void setScaleFactor(double factor)
        {
            // 0.0 fits the screen, 1.0 means 100 %, and -1.0 lets the engine choose the factor.
            // -1.0 is not a valid filter parameter for PELVAVIO3.
            int returnValue = Module1.FilterChainView_setScaleFactor(handle, factor);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setScaleFactor");
            }
        }


        public unsafe void setBlinkParameter(int begin, int end, colorChannels cc)
        {
            // begin and end bound the warning range for channel cc, as in
            // FilterChain.setDoubleThreshold.
            int returnValue = Module1.FilterChainView_setBlinkParameter(handle, begin, end, (global::colorChannels)cc);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setBlinkParameter");
            }
        }


        //!(De-)activate blinking

        /*! \par Precondition: nothing
			\par Postcondition: on success blinking stays activated
			\param[in] isOn if allpoints shall be used (always colored blinking)
		*/
        public unsafe void setLostHighlights([MarshalAsAttribute(UnmanagedType.U1)] bool isOn)
        {
            // This sets the view's own flag, separate from FilterChain.setLostHighlights.
            int returnValue = Module1.FilterChainView_setLostHighlights(handle, isOn);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setLostHighlights");
            }
        }


        //!(De-)activate shadow blinking

        /*! \par Precondition: nothing
			\par Postcondition: on success blinking stays activated
			\param[in] isOn if true then do blinking
		*/
        public unsafe void setLostShadows([MarshalAsAttribute(UnmanagedType.U1)] bool isOn)
        {
            int returnValue = Module1.FilterChainView_setLostShadows(handle, isOn);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setLostShadows");
            }
        }


        public unsafe void setDoubleThreshold([MarshalAsAttribute(UnmanagedType.U1)] bool isOn, int begin, int end, colorChannels cc)
        {
            // This applies the two-sided threshold to this view only.
            int returnValue = Module1.FilterChainView_setDoubleThreshold(handle, isOn, begin, end, (global::colorChannels)cc);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setDoubleThreshold");
            }
        }


        //! Set ICC profile for output device

        /*!
			Choose an ICC output profile. This profile can only be chosen
			after you have chosen a screen number by calling setScreenNr.
			The default setting does not claim the machine's monitor ICC
			profile depending on the platform to be CMM target, instead it
			adapts a basic Adobe RGB profile so to work independent of the 
			machine brand and of the environment settings.
			\param[in] profileID	Profile id of some profile found in 
			InterfaceFramework::icmProfileDatabase
		*/
        public unsafe void setOutputProfileID(int profileID)
        {
            // Only valid after setScreenNr has been called for this view. The id must come from
            // InterfaceFramework.icmProfileDatabase.
            int returnValue = Module1.FilterChainView_setOutputProfileID(handle, profileID);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setOutputProfileID");
            }
        }


        public unsafe void setScreenNr(int screen)
        {
            // Must come before setOutputProfileID.
            int returnValue = Module1.FilterChainView_setScreenNr(handle, screen);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setScreenNr");
            }
        }


        //! Sets output intent of the view
        /*!
            The default setting works fine, relative mapping gives the best 
            results and is default in Photoshop - so this Plugin behaves 
            like Adobe default settings for Preview and Proof.
            \param[in] intent	Intent of CMM to choose, possible are
				photoAbsolutColorymetric (pelvavio3Profiles),
				colorimetric (LCMS alike),
				photoRelativeColorimetric (pelvavio3Profiles),
				relativeColorimetric (LCMS alike)
		*/
        public unsafe void setOutputIntent(CM_RenderingIntent intent)
        {
            // The intent value is cast to the native enum without checking its range.
            int returnValue = Module1.FilterChainView_setOutputIntent(handle, (global::CM_RenderingIntent)intent);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setOutputIntent");
            }
        }


        /// Toggle soft proofing for the output (default: 0 aka sOff)
        /*!
            \par Precondition: nothing
            \par Postcondition: soft-proofing is on or off
            \param[in] value Any value from the enum SoftProof is possible.
        */
        public unsafe void setProofingOn(int value)
        {
            // The value is passed as a plain int, so values outside the SoftProof enum are not
            // rejected here.
            int returnValue = Module1.FilterChainView_setProofingOn(handle, value);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setProofingOn");
            }
        }


        /// Set the profile for soft proofing
        /*!
            The default setting will show various profiles even after 
            packing the plugin, as it processes Adobe RGB values in its 
            calculations - if no proofing profile is chosen. If proofing 
            is turned on, yet no profile chosen, color management will be 
            disabled.
            \param[in] profileID Profile id of some profile found in InterfaceFramework::icmProfileDatabase.
        */
        public unsafe void setProofingProfile(int profileID)
        {
            // If proofing is on but no profile has been chosen, colour management is disabled.
            int returnValue = Module1.FilterChainView_setProofingProfile(handle, profileID);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setProofingProfile");
            }
        }


        //!Set rendering intent for use with profile for soft proofing
        /*!
            The default setting works fine, and does nothing at all. 
            Relative mapping gives the best results and is default in 
            Photoshop - so this Plugin behaves like Adobe default settings 
            for Preview and Proof.
            \param[in] intent	Intent of CMM to choose, possible are
				photoAbsolutColorymetric (pelvavio3 Profile),
				colorimetric (LCMS alike),
				photoRelativeColorimetric (pelvavio3 Profile),
				relativeColorimetric (LCMS alike)
		*/
        public unsafe void setProofingIntent(CM_RenderingIntent intent)
        {
            // The intent applies to the proofing profile only; the output intent is set
            // separately.
            int returnValue = Module1.FilterChainView_setProofingIntent(handle, (global::CM_RenderingIntent)intent);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setProofingIntent");
            }
        }


        //! Set black point correction
        /*!
            \param[in] value SBPC on if value is true, else off.
        */
        public unsafe void setBlackPointCorrectionOn([MarshalAsAttribute(UnmanagedType.U1)] bool value)
        {
            // The bool is marshalled as one byte; true turns black point correction on.
            int returnValue = Module1.FilterChainView_setBlackPointCorrectionOn(handle, value);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "setBlackPointCorrectionOn");
            }
        }


        /// <summary>
        /// The engine's text for its last failure.
        /// </summary>
        public unsafe string getLastErrorString()
        {
            return StringConverter.UnMarshalCharPointer(Module1.FilterChainView_getLastErrorString(handle));
        }


        //! Overall width and height of the picture that the view shows
        public unsafe void getImageSize(out int width, out int height)
        {
            int w = 0;
            int h = 0;
            int returnValue = Module1.FilterChainView_getImageSize(handle, &w, &h);
            if (0 != returnValue)
            {
                string message = getLastErrorString();
                InterfaceHelper.ErrorDecoder(returnValue, message, "getImageSize");
            }
            width = w;
            height = h;
        }
    }
}
