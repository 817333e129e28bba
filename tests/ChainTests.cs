/*
 * Drives the FilterChain, FilterStep, FilterChainView and SavePicture wrappers against
 * StandInEngine handles, and checks each call by reading back what the engine recorded through
 * Read. Each test builds native objects with the StandInEngine factories, wraps their handles and
 * calls wrapper methods. It then compares the recorded values, in call order, with an expected
 * array, so key lists and expected lists must stay aligned position by position. Call pins a
 * managed buffer so engine calls that write through a pointer can fill it, and failure paths are
 * asserted as EngineException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using pelvavio.Interface;
using pelvavio.Interface.Types;
using pelvavio.StandIn;
using Xunit;
using Native = pelvavio.Interface;

// Filter chains, steps, views and save pictures on the stand-in engine (jobs 7 to 10).
public class ChainTests
{
    /// <summary>
    /// Returns the boxed value the engine recorded under key for the object at handle, so expected
    /// arrays must use the same types the engine records: int, bool, tuples or IntPtr.
    /// </summary>
    static object Read(IntPtr handle, string key) => StandInEngine.Read(handle, key);

    /// <summary>
    /// Builds a filter whose single parameter amount is 3; it serves as a plain step item and as
    /// the target whose value copyFilter overwrites.
    /// </summary>
    static IntPtr Filter() => StandInEngine.CreateFilter("f", "f", new Dictionary<string, object> { { "amount", 3 } });

    /// <summary>
    /// Allocates size bytes and pins them so the GC cannot move them while fill writes through the
    /// raw address. It unpins in finally even if fill throws, and returns what fill wrote, with
    /// zeros wherever nothing was written.
    /// </summary>
    static byte[] Call(int size, Action<IntPtr> fill)
    {
        byte[] buffer = new byte[size];
        GCHandle pinned = GCHandle.Alloc(buffer, GCHandleType.Pinned);
        try { fill(pinned.AddrOfPinnedObject()); } finally { pinned.Free(); }
        return buffer;
    }

    [Fact]
    public void ChainCallsReachTheEngine()
    {
        // The step is created first so its handle can be passed as an item of the chain object;
        // unsetGreyedOut later records exactly this handle.
        IntPtr step = StandInEngine.CreateWithItems(), handle = StandInEngine.CreateWithItems(step);
        var chain = new FilterChain(handle);
        chain.revert();
        chain.unsetGreyedOut(new FilterStep(step));
        // A null step reaches the engine as IntPtr.Zero, which is what the third expected value
        // checks.
        chain.setInkingStep(null);
        chain.setInkingMode(Native.InkingMode.MASK);
        chain.setLostHighlights(true);
        chain.setLostShadows(false);
        // The RGB channel set is recorded as its flag value 7, after the flag and the two
        // thresholds.
        chain.setDoubleThreshold(true, 5, 250, Native.colorChannels.RGB);
        chain.freeHistogram();
        chain.recalcThumbnail(IntPtr.Zero, 0);
        // recalcChain.View is recorded as 1 in the first tuple element; the other arguments pass
        // through unchanged.
        chain.recalcRect(Native.recalcChain.View, 0, 0, 10, 10, 1);
        chain.cancelAllJobs();
        chain.setUndoSectionBegin();
        chain.setUndoSectionEnd();
        chain.setUndoCancelMarker();
        chain.undoUntilCancelMarker(null);
        chain.removeCancelMarker();
        chain.removeUndo();
        chain.cancelCurrentTask();
        chain.resetCancel();
        // Expected values and keys are paired by index, so adding a call means inserting into both
        // arrays at the same place. Calls without arguments record 1 when they reach the engine.
        Assert.Equal(new object[] { 1, step, IntPtr.Zero, 1, true, false, (true, 5, 250, 7), 1, 1, (1, 0, 0, 10, 10, 1), 1, 1, 1, 1, IntPtr.Zero, 1, 1, 1, 1 },
            new[] { "revert", "unsetGreyedOut", "setInkingStep", "setInkingMode", "setLostHighlights", "setLostShadows", "setDoubleThreshold", "freeHistogram", "recalcThumbnail", "recalcRect",
                "cancelAllJobs", "setUndoSectionBegin", "setUndoSectionEnd", "setUndoCancelMarker", "undoUntilCancelMarker", "removeCancelMarker", "removeUndo", "cancelCurrentTask", "resetCancel" }.Select(k => Read(handle, k)));
        // The same call with its fifth argument set to 0 is rejected by the engine, and the
        // wrapper raises EngineException carrying the engine's message text.
        Assert.Contains("incorrect arguments", Assert.Throws<EngineException>(() => chain.recalcRect(Native.recalcChain.View, 0, 0, 10, 0, 1)).Message);
    }

    [Fact]
    public void PictureIsSetLoadedAndSizedThroughThePictureView()
    {
        var chain = new FilterChain(StandInEngine.CreateWithItems());
        // With no picture attached, PictureSize returns Size.Empty rather than throwing, while
        // loadPicture does throw.
        Assert.Equal(Size.Empty, chain.PictureSize);
        Assert.Throws<EngineException>(() => chain.loadPicture());
        IntPtr picture = StandInEngine.CreatePicture(640, 480, Color.Gray, 72);
        // setPictureWithoutLoading attaches the picture and records useHistory but leaves loaded
        // false; only after loadPicture is loaded true and PictureSize 640 x 480.
        chain.setPictureWithoutLoading(new Picture(picture), true);
        Assert.Equal(new object[] { picture, false, true }, new[] { Read(chain.ToIntPtr(), "picture"), Read(chain.ToIntPtr(), "loaded"), Read(chain.ToIntPtr(), "useHistory") });
        chain.loadPicture();
        Assert.Equal(true, Read(chain.ToIntPtr(), "loaded"));
        Assert.Equal(new Size(640, 480), chain.PictureSize);

        FilterChainView view;
        // The view is taken after loading and follows the chain: after setPicture(null, false),
        // both the chain's size and the view's scaled size are Size.Empty.
        chain.getView(Native.recalcChain.View, out view);
        Assert.Equal(new Size(640, 480), view.ScalePictureSize);
        chain.setPicture(null, false);
        Assert.Equal(Size.Empty, chain.PictureSize);
        Assert.Equal(Size.Empty, view.ScalePictureSize);
    }

    [Fact]
    public void ThumbnailAndBlinkBuffersAreWorkedOutFromThePicture()
    {
        var chain = new FilterChain(StandInEngine.CreateWithItems());
        // A solid 10 x 10 picture makes every thumbnail byte the same grey: 29900 + 117400 + 5700
        // = 153000, divided by 1000 gives 153 for each of the four bytes.
        chain.setPicture(new Picture(StandInEngine.CreatePicture(10, 10, Color.FromArgb(100, 200, 50), 72)), false);
        // Grey from the colour: (100 * 299 + 200 * 587 + 50 * 114) / 1000.
        Assert.Equal(Enumerable.Repeat((byte)153, 4), Call(4, memory => chain.getThumbnailData(null, Native.LayerPosition.AFTER_FILTER, memory, 2, 2, 2)));

        byte[] input = { 10, 100, 240, 10, 100, 240 };
        byte[] output = null;
        // The input is pinned by hand rather than through Call because it must stay pinned while
        // Call pins the output; it is freed only after both blink calls.
        var pinnedInput = GCHandle.Alloc(input, GCHandleType.Pinned);
        output = Call(6, memory => chain.getBlinkOn(pinnedInput.AddrOfPinnedObject(), memory, 6, 2, 1, 20, 200, Native.colorChannels.RED | Native.colorChannels.BLUE, 0, 0, 1, 1));
        // Only the first pixel changes: on the selected red and blue bytes, values outside 20 to
        // 200 are inverted (10 to 245, 240 to 15), 100 is untouched, and the identical second
        // pixel is left as it was.
        Assert.Equal(new byte[] { 245, 100, 15, 10, 100, 240 }, output);
        // Blink off copies the input through unchanged, even with all channels and a 2 x 1 region
        // selected.
        output = Call(6, memory => chain.getBlinkOff(pinnedInput.AddrOfPinnedObject(), memory, 6, 2, 1, 20, 200, Native.colorChannels.RGB, 0, 0, 2, 1));
        pinnedInput.Free();
        Assert.Equal(input, output);
    }

    [Fact]
    public void StepsAreRemovedAppendedAndReplaced()
    {
        IntPtr a = StandInEngine.CreateWithItems(), b = StandInEngine.CreateWithItems(), c = StandInEngine.CreateWithItems();
        var chain = new FilterChain(StandInEngine.CreateWithItems(a, b, c));
        chain.removeFilterStep(new FilterStep(b));
        // Removing b again fails because it is no longer an item, and index 2 fails because only a
        // and c remain.
        Assert.Throws<EngineException>(() => chain.removeFilterStep(new FilterStep(b)));
        Assert.Throws<EngineException>(() => chain.removeFilterStepAt(2));
        // Index 0 now names a, leaving c as the only item.
        chain.removeFilterStepAt(0);
        Assert.Equal(new[] { c }, Read(chain.ToIntPtr(), "items"));
        // append adds the other chain's items after the existing ones and replace swaps in its
        // whole item list; a null chain throws instead of being ignored.
        chain.append(new FilterChain(StandInEngine.CreateWithItems(a)));
        Assert.Equal(new[] { c, a }, Read(chain.ToIntPtr(), "items"));
        chain.replace(new FilterChain(StandInEngine.CreateWithItems(b)));
        Assert.Equal(new[] { b }, Read(chain.ToIntPtr(), "items"));
        Assert.Throws<EngineException>(() => chain.append(null));
        chain.clear();
        Assert.Empty((IntPtr[])Read(chain.ToIntPtr(), "items"));

        // An empty item list still counts as valid; an erased chain and FilterChain.Empty do not.
        Assert.True(FilterChain.IsValid(chain));
        chain.eraseFilterChain();
        Assert.False(FilterChain.IsValid(chain));
        Assert.False(FilterChain.IsValid(FilterChain.Empty));
    }

    [Fact]
    public void StepCallsReachTheEngine()
    {
        IntPtr f1 = Filter(), f2 = Filter(), handle = StandInEngine.CreateWithItems(f1, f2);
        var step = new FilterStep(handle);
        step.unsetGreyedOut(); step.backup(); step.restore(); step.clearBackup(); step.backupSelections(); step.restoreSelections(); step.clearBackupSelections();
        step.setUserOn(true); step.beginUndoStep(); step.setMixerOn(true); step.setControlPointsOn(false); step.setPaintToolsOn(true); step.setFeatherOn(true);
        step.setFeather(12); step.setBaseFillOn(false); step.setBaseFill(40); step.setInkingMode(Native.InkingMode.OVERLAY); step.deleteControlPoint(1);
        step.setControlPointOn(0, true); step.setControlPointSize(0, 30); step.setControlPointOpacity(0, 70); step.setControlPointPosition(0, 5, 6);
        step.moveLastSelection(1, 2); step.moveAllSelections(-1, -2); step.eraseLastSelection(); step.eraseLastSelectionTool(); step.eraseAllSelections();
        step.eraseAllSelectionTools(); step.eraseAllPaintTools();
        // A key suffix after the colon is the control point index the call targeted; positions and
        // moves keep both coordinates as tuples, and OVERLAY is recorded as 2.
        Assert.Equal(new object[] { 1, 1, 1, 1, 1, 1, 1, true, 1, true, false, true, true, 12, false, 40, 2, 1, true, 30, 70, (5, 6), (1, 2), (-1, -2), 1, 1, 1, 1, 1 },
            new[] { "unsetGreyedOut", "backup", "restore", "clearBackup", "backupSelections", "restoreSelections", "clearBackupSelections", "setUserOn", "beginUndoStep",
                "setMixerOn", "setControlPointsOn", "setPaintToolsOn", "setFeatherOn", "setFeather", "setBaseFillOn", "setBaseFill", "setInkingMode", "deleteControlPoint:1",
                "setControlPointOn:0", "setControlPointSize:0", "setControlPointOpacity:0", "setControlPointPosition:0", "moveLastSelection", "moveAllSelections",
                "eraseLastSelection", "eraseLastSelectionTool", "eraseAllSelections", "eraseAllSelectionTools", "eraseAllPaintTools" }.Select(k => Read(handle, k)));

        // After f1 is removed only f2 remains, so index 1 is out of range and index 0 removes f2.
        // That leaves the step empty but still valid.
        step.removeFilter(new Native.Filter(f1));
        Assert.Throws<EngineException>(() => step.removeFilterAt(1));
        step.removeFilterAt(0);
        Assert.Empty((IntPtr[])Read(handle, "items"));
        Assert.True(FilterStep.IsValid(step));
        Assert.False(FilterStep.IsValid(FilterStep.Empty));
    }

    [Fact]
    public void StepsCopyFiltersSelectionsAndFeather()
    {
        IntPtr source = StandInEngine.CreateFilter("f", "f", new Dictionary<string, object> { { "amount", 9 } }), target = Filter();
        IntPtr handle = StandInEngine.CreateWithItems(), other = StandInEngine.CreateWithItems();
        var step = new FilterStep(handle);
        // copyFilter writes the source's parameter values into the target, so target's amount goes
        // from 3 to 9; a null source throws.
        step.copyFilter(new Native.Filter(source), new Native.Filter(target));
        Assert.Equal(9, Read(target, "amount"));
        Assert.Throws<EngineException>(() => step.copyFilter(null, new Native.Filter(target)));
        // The call is recorded on the step it is made on, as the source step handle and the flag
        // combination, which is recorded as 3.
        step.copyAllSelections(new FilterStep(other), Native.SelectionCopyType.BrushTools | Native.SelectionCopyType.Selections);
        Assert.Equal((other, 3), Read(handle, "copyAllSelections"));
        // copyFeather fails before this step's feather has been set; after setFeather(8) it sends
        // 8 to the other step as a setFeather call.
        Assert.Throws<EngineException>(() => step.copyFeather(new FilterStep(other)));
        step.setFeather(8);
        step.copyFeather(new FilterStep(other));
        Assert.Equal(8, Read(other, "setFeather"));
    }

    [Fact]
    public void ViewCallsReachTheEngine()
    {
        var chain = new FilterChain(StandInEngine.CreateWithItems());
        FilterChainView view;
        chain.getView(Native.recalcChain.Thumbnail, out view);
        // Values are read from the view's own handle, not the chain's.
        IntPtr handle = view.ToIntPtr();
        view.requestRegion(1, 2, 3, 4); view.requestOverallRegion(0, 0, 8, 8); view.cancelAllJobs(); view.setScaleFactor(0.5);
        view.setBlinkParameter(3, 250, Native.colorChannels.GREEN); view.setLostHighlights(true); view.setLostShadows(true);
        view.setDoubleThreshold(false, 1, 2, Native.colorChannels.BLUE); view.setScreenNr(1); view.setOutputProfileID(17);
        view.setOutputIntent(Native.CM_RenderingIntent.Saturation); view.setProofingOn(1); view.setProofingProfile(18);
        view.setProofingIntent(Native.CM_RenderingIntent.AbsoluteColorimetric); view.setBlackPointCorrectionOn(true);
        // viewType is 2 because the view was obtained for recalcChain.Thumbnail, where View
        // recorded 1 in the chain test; channels and rendering intents appear as numbers.
        Assert.Equal(new object[] { (1, 2, 3, 4), (0, 0, 8, 8), 1, 0.5, (3, 250, 2), true, true, (false, 1, 2, 4), 1, 17, 1, 1, 18, 3, true, 2 },
            new[] { "requestRegion", "requestOverallRegion", "cancelAllJobs", "setScaleFactor", "setBlinkParameter", "setLostHighlights", "setLostShadows", "setDoubleThreshold",
                "setScreenNr", "setOutputProfileID", "setOutputIntent", "setProofingOn", "setProofingProfile", "setProofingIntent", "setBlackPointCorrectionOn", "viewType" }.Select(k => Read(handle, k)));
    }

    [Fact]
    public void SavePictureSavesAndKeepsItsParameters()
    {
        IntPtr handle = StandInEngine.CreateSavePicture(new Dictionary<string, object> { { "progressive", 0 }, { "quality", 80 }, { "scale", 1.0 } });
        var save = new SavePicture(handle);
        save.save(); save.saveWithCache(); save.saveTemporarily();
        Assert.Equal(new object[] { 1, 1, 1 }, new[] { Read(handle, "save"), Read(handle, "saveWithCache"), Read(handle, "saveTemporarily") });

        // The Type field chooses which member of Value the wrapper writes or reads.
        IPMParameter p = new IPMParameter { Type = IPMParameterType.BOOL };
        p.Value.aBool = true;
        save.SetIpmParameter("progressive", p);
        p = new IPMParameter { Type = IPMParameterType.INT };
        p.Value.aInt = 95;
        save.SetIpmParameter("quality", p);
        p = new IPMParameter { Type = IPMParameterType.DOUBLE };
        p.Value.aDouble = 0.5;
        save.SetIpmParameter("scale", p);
        // Setting quality with a STRING parameter raises no error and does not disturb the
        // integer: reading INT still gives 95, and reading STRING gives a null aString.
        save.SetIpmParameter("quality", new IPMParameter { Type = IPMParameterType.STRING });
        Assert.True(save.GetIpmParameter("progressive", new IPMParameter { Type = IPMParameterType.BOOL }).Value.aBool);
        Assert.Equal(95, save.GetIpmParameter("quality", new IPMParameter { Type = IPMParameterType.INT }).Value.aInt);
        Assert.Equal(0.5, save.GetIpmParameter("scale", new IPMParameter { Type = IPMParameterType.DOUBLE }).Value.aDouble);
        Assert.Null(save.GetIpmParameter("quality", new IPMParameter { Type = IPMParameterType.STRING }).Value.aString);
        // These three names are skipped on read and hand back the parameter untouched, so aInt
        // stays 0.
        foreach (string skipped in new[] { "_acceptButton", "_cancelButton", "XXXquality" })
            Assert.Equal(0, save.GetIpmParameter(skipped, new IPMParameter { Type = IPMParameterType.INT }).Value.aInt);
        // The message names the engine call that failed: getIntegerSave for an INT read, and
        // setIntegerSave for a BOOL write, so a bool goes through the integer setter.
        Assert.Contains("in getIntegerSave", Assert.Throws<EngineException>(() => save.GetIpmParameter("missing", new IPMParameter { Type = IPMParameterType.INT })).Message);
        Assert.Contains("in setIntegerSave", Assert.Throws<EngineException>(() => save.SetIpmParameter("_acceptButton", new IPMParameter { Type = IPMParameterType.BOOL })).Message);

        IntPtr copy = StandInEngine.CreateSavePicture(new Dictionary<string, object>());
        // Copying the used parameters carries the current quality, 95, into a save object that
        // started with none.
        save.copyUsedParametersTo(new SavePicture(copy));
        Assert.Equal(95, Read(copy, "quality"));
        Assert.True(SavePicture.IsValid(save));
        // After eraseSave the handle no longer works, so save throws; a wrapper around a zero
        // handle is not valid.
        save.eraseSave();
        Assert.Throws<EngineException>(() => save.save());
        Assert.False(SavePicture.IsValid(new SavePicture(IntPtr.Zero)));
    }
}
