/*
 * Checks the Engine, Picture, manager and selection wrappers against StandInEngine objects by
 * calling them and reading back what the engine recorded. The broadest test uses reflection to
 * call every public instance method of each wrapper on an already freed handle with default
 * arguments. It requires each failure to be an EngineException naming that method. The other tests
 * check recorded values, what erase does to the stored handle, thumbnail pixels and resolution
 * fallbacks; Erased supplies the freed handles they rely on.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using pelvavio.Base;
using pelvavio.Interface;
using pelvavio.StandIn;
using Xunit;

// Engine, Picture, the managers and the selections on the stand-in engine (jobs 1, 3, 4, 11 to 14).
public class EngineWrapperTests
{
    static object Read(IntPtr handle, string key) => StandInEngine.Read(handle, key);

    // Any wrapper's erase frees the native object behind the handle.
    static IntPtr Erased()
    {
        // The wrapper is used only to free the object; calls through the returned handle then fail
        // as INVALID_HANDLE.
        IntPtr handle = StandInEngine.CreateObject();
        new CommunicationChannel(handle).erase();
        return handle;
    }

    [Fact]
    public void EveryWrapperCallOnAnInvalidHandleIsDecodedWithItsOwnName()
    {
        // These report failures through an out argument or their result instead.
        string[] reporting = { "getInteger", "getDouble", "getPoint", "getRGB", "getString", "getStringArray", "getHistogram", "getPoints", "getLUT", "setInteger", "isParameterEnabled" };
        // Members excluded from the sweep because they are not checked here as single engine
        // calls.
        string[] notEngineCalls = { "Handle", "ToIntPtr", "ToInt", "_init", "_saveMetadata", "getLastErrorString", "GetIpmParameter", "SetIpmParameter", "Dispose" };
        // Selection and SelectionTool take int handles, hence the casts.
        object[] wrappers =
        {
            new Engine(Erased()), new Picture(Erased()), new Filter(Erased()), new FilterChain(Erased()), new FilterStep(Erased()),
            new FilterChainView(Erased()), new SavePicture(Erased()), new ColorManager(Erased()), new ColorProfileList(Erased()),
            new CacheDbManager(Erased()), new CommunicationChannel(Erased()), new Selection((int)Erased()), new SelectionTool((int)Erased())
        };
        int checkedCalls = 0;
        foreach (object wrapper in wrappers)
        {
            // DeclaredOnly keeps inherited methods such as those of object out of the sweep, and
            // IsSpecialName below drops property accessors.
            foreach (MethodInfo method in wrapper.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // isParameterEnabled is swept only on SavePicture and skipped on every other
                // wrapper.
                if (notEngineCalls.Contains(method.Name) || method.IsSpecialName || (method.Name == "isParameterEnabled" && wrapper is SavePicture == false))
                    continue;
                // Arguments are defaults: XnikLUT gets a new instance, value types get their zero
                // value, and reference and by-ref parameters get null.
                object[] args = method.GetParameters().Select(p => p.ParameterType == typeof(pelvavio.Interface.XnikLUT) ? new pelvavio.Interface.XnikLUT()
                    : p.ParameterType.IsValueType && !p.ParameterType.IsByRef ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
                // Reflection wraps whatever the method throws in a TargetInvocationException, so
                // the engine's exception is checked as InnerException.
                Exception e = Record.Exception(() => method.Invoke(wrapper, args));
                // Methods that report failure through an out argument or their result must not
                // throw, except on SavePicture, where they are checked like the rest.
                if (reporting.Contains(method.Name) && !(wrapper is SavePicture))
                {
                    Assert.Null(e);
                    continue;
                }
                Assert.True(e?.InnerException is EngineException, wrapper.GetType().Name + "." + method.Name);
                // The message must carry the error name and the method's own name followed by a
                // newline, so each wrapper has to decode failures with its own name.
                Assert.StartsWith("Engine failure: INVALID_HANDLE in " + method.Name + "\n", e.InnerException.Message);
                checkedCalls++;
            }
        }
        // The lower bound keeps the sweep from passing while checking only a few methods, for
        // instance if the filters above skip too much.
        Assert.True(checkedCalls > 140, checkedCalls.ToString());
    }

    [Fact]
    public void EngineSettingsReachTheEngine()
    {
        IntPtr handle = StandInEngine.CreateObject();
        var engine = new Engine(handle);
        // Facilities are recorded per facility number: CHAIN under setLogFacility:2 and TILE under
        // setLogFacility:3, true for on and false for off.
        engine.setLogFacilityOn((int)LogFacility.CHAIN);
        engine.setLogFacilityOff((int)LogFacility.TILE);
        engine.setLogLevelOn(3);
        engine.setBlackPoint(0.1, 0.2, 0.3);
        engine.setWhitePoint(0.9, 0.8, 0.7);
        engine.setNeutralPoint(0.5, 0.5, 0.4);
        engine.setBlackContrastClip(0.02);
        engine.setWhiteContrastClip(0.01);
        engine.setEyedropperSampleSize(5);
        engine.setOverlayColor(1, 0, 0);
        engine.setOverlayOpacity(60);
        engine.setD1x10MP(1);
        var chain = new FilterChain(StandInEngine.CreateWithItems());
        engine.setActiveFilterChain(chain);
        Assert.Equal(chain.ToIntPtr(), Read(handle, "setActiveFilterChain"));
        // Passing null overwrites the recorded chain handle with IntPtr.Zero, which is the value
        // the final check expects.
        engine.setActiveFilterChain(null);
        // The static call is recorded under the zero handle.
        Engine.setNumberOfOpenPictures(4);

        Assert.Equal(new object[] { true, false, true, (0.1, 0.2, 0.3), (0.9, 0.8, 0.7), (0.5, 0.5, 0.4), 0.02, 0.01, 5, (1.0, 0.0, 0.0), 60, 1, IntPtr.Zero, 4 },
            new[] { Read(handle, "setLogFacility:2"), Read(handle, "setLogFacility:3"), Read(handle, "setLogLevel:3"), Read(handle, "setBlackPoint"), Read(handle, "setWhitePoint"),
                Read(handle, "setNeutralPoint"), Read(handle, "setBlackContrastClip"), Read(handle, "setWhiteContrastClip"), Read(handle, "setEyedropperSampleSize"),
                Read(handle, "setOverlayColor"), Read(handle, "setOverlayOpacity"), Read(handle, "setD1x10MP"), Read(handle, "setActiveFilterChain"), Read(IntPtr.Zero, "setNumberOfOpenPictures") });
    }

    [Fact]
    public unsafe void EraseClearsTheHandleWhereTheCodeDoesEvenWhenItFails()
    {
        var engine = new Engine(StandInEngine.CreateObject());
        engine.eraseEngine();
        Assert.True(engine.Handle() == null);
        // Even when erase fails on a freed handle and throws, Engine, ColorManager and
        // CacheDbManager still clear their handle.
        var failingEngine = new Engine(Erased());
        Assert.Throws<EngineException>(() => failingEngine.eraseEngine());
        Assert.True(failingEngine.Handle() == null);
        var failing = new ColorManager(Erased());
        Assert.Throws<EngineException>(() => failing.eraseColorManager());
        Assert.True(failing.Handle() == null);
        var cache = new CacheDbManager(Erased());
        Assert.Throws<EngineException>(() => cache.eraseCacheDbManager());
        Assert.True(cache.Handle() == null);

        // ColorProfileList and CommunicationChannel keep their handle after erase, so a second
        // erase or any later call reaches the freed object and throws.
        IntPtr listHandle = StandInEngine.CreateObject();
        var list = new ColorProfileList(listHandle);
        list.erase();
        Assert.Equal(listHandle, list.ToIntPtr());
        Assert.Throws<EngineException>(() => list.erase());
        IntPtr channelHandle = StandInEngine.CreateObject();
        var channel = new CommunicationChannel(channelHandle);
        channel.shutdown();
        Assert.Equal(1, Read(channelHandle, "shutdown"));
        channel.erase();
        Assert.Equal(channelHandle, channel.ToIntPtr());
        Assert.Throws<EngineException>(() => channel.shutdown());
    }

    [Fact]
    public void PictureCallsReachTheEngine()
    {
        IntPtr handle = StandInEngine.CreatePicture(40, 30, Color.Red, 300);
        var picture = new Picture(handle);
        IntPtr iptc = StandInEngine.CreateObject();
        picture.saveIPTC(new IPTC(iptc));
        // A null IPTC is recorded as IntPtr.Zero.
        picture.setIPTC(null);
        picture.rotateImageByFFM(true);
        picture.resetMetadata();
        picture.setProtected(true);
        Assert.Equal(new object[] { iptc, IntPtr.Zero, true, 1, true },
            new[] { Read(handle, "saveIPTC"), Read(handle, "setIPTC"), Read(handle, "rotateImageByFFM"), Read(handle, "resetMetadata"), Read(handle, "setProtected") });
        Assert.True(Picture.IsValid(picture));
        Assert.False(Picture.IsValid(Picture.Empty));
        Assert.False(Picture.IsValid(null));
        picture.erase();
        Assert.Throws<EngineException>(() => picture.erase());
    }

    [Fact]
    public void FileThumbnailIsThePictureFittedIntoTheBuffer()
    {
        var picture = new Picture(StandInEngine.CreatePicture(40, 20, Color.FromArgb(255, 200, 100, 50), 300));
        byte[] pixels = new byte[4 * 3 * 4];
        var memory = System.Runtime.InteropServices.GCHandle.Alloc(pixels, System.Runtime.InteropServices.GCHandleType.Pinned);
        picture.getFileThumbnailData(12, memory.AddrOfPinnedObject(), 4, 4);
        memory.Free();
        // 40 x 20 fits into 4 x 4 as 4 x 2: the top two rows in blue, green, red order, the rest black.
        Assert.Equal(new byte[] { 50, 100, 200 }, pixels.Skip(21).Take(3));
        // Bytes 24 to 35 are the whole third row, outside the fitted picture, so they stay zero.
        Assert.Equal(new byte[12], pixels.Skip(24).Take(12));
        Assert.Throws<EngineException>(() => picture.getFileThumbnailData(2, IntPtr.Zero, 4, 4));
    }

    [Fact]
    public void ResolutionFallsBackTo96AndToEmpty()
    {
        // A positive resolution is reported as is, a negative one falls back to 96 x 96, and a
        // picture on a freed handle gives Resolution.Empty rather than throwing.
        Assert.Equal(new Resolution(300, 300), new Picture(StandInEngine.CreatePicture(4, 4, Color.Red, 300)).Resolution);
        Assert.Equal(new Resolution(96, 96), new Picture(StandInEngine.CreatePicture(4, 4, Color.Red, -1)).Resolution);
        Assert.Equal(Resolution.Empty, new Picture(Erased()).Resolution);
    }

    [Fact]
    public void ColourCacheAndSelectionCallsReachTheEngine()
    {
        IntPtr cm = StandInEngine.CreateObject(), cache = StandInEngine.CreateObject();
        var colour = new ColorManager(cm);
        colour.setDefaultRenderingIntent(pelvavio.Interface.CM_RenderingIntent.RelativeColorimetric);
        colour.setDefaultRgbProfileId(3);
        colour.setDefaultCmykProfileId(4);
        colour.setOverrideEmbeddedProfiles(true);
        colour.setBlackPointCorrectionOn(true);
        var cacheManager = new CacheDbManager(cache);
        cacheManager.setImageCacheEnabled(1);
        cacheManager.setMaximumMegabytes(512);
        cacheManager.clearCache();
        cacheManager.clearCacheForThumbnails();
        // RelativeColorimetric is recorded as 2; the switches and counts keep their passed values.
        Assert.Equal(new object[] { 2, 3, 4, true, true, 1, 512, 1, 1 },
            new[] { Read(cm, "setDefaultRenderingIntent"), Read(cm, "setDefaultRgbProfileId"), Read(cm, "setDefaultCmykProfileId"), Read(cm, "setOverrideEmbeddedProfiles"),
                Read(cm, "setBlackPointCorrectionOn"), Read(cache, "setImageCacheEnabled"), Read(cache, "setMaximumMegabytes"), Read(cache, "clearCache"), Read(cache, "clearCacheForThumbnails") });
        // Unlike ColorProfileList, both managers report IntPtr.Zero after a successful erase.
        colour.eraseColorManager();
        cacheManager.eraseCacheDbManager();
        Assert.Equal(IntPtr.Zero, colour.ToIntPtr());
        Assert.Equal(IntPtr.Zero, cacheManager.ToIntPtr());
        IntPtr profile = StandInEngine.CreateObject();
        // ColorProfile hands back the same handle it was given.
        Assert.Equal(profile, new ColorProfile(profile).ToIntPtr());
    }

    [Fact]
    public void SelectionsRoundTripTheirIntHandles()
    {
        IntPtr handle = StandInEngine.CreateObject();
        // The int handle survives conversion through a second Selection and into a SelectionTool
        // unchanged.
        var selection = new Selection((int)handle);
        var tool = new SelectionTool(new Selection(selection.ToInt()).ToInt());
        Assert.Equal((int)handle, tool.ToInt());
        selection.clear();
        tool.clear();
        // Both wrappers share one handle, so the engine counts two clear calls on the same object.
        Assert.Equal(2, Read(handle, "clear"));
    }
}
