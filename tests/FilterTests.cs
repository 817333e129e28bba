/*
 * Drives Filter and FakeFilter against handles made by StandInEngine.CreateFilter. Each test makes
 * its own handle from a fixed dictionary of named parameters and checks engine state directly with
 * StandInEngine.Read. Typed IPMParameter values go through SetIpmParameter and GetIpmParameter,
 * and the tests pin down which types report success, which leave the parameter untouched and how a
 * failed read shows. Further tests cover caching of names, forwarding of on, undo and backup
 * calls, copying between filters, and the events FakeFilter raises.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using pelvavio.Interface;
using pelvavio.Interface.Types;
using pelvavio.StandIn;
using Xunit;

// Filter parameters and fake filters on the stand-in engine (jobs 5 and 6).
public class FilterTests
{
    /// <summary>
    /// Initial value of "table"; the write test replaces it with a two-element LUT, so the
    /// read-back shows the new values and not these.
    /// </summary>
    static readonly pelvavioLut Lut = new pelvavioLut { elementNumber = 3, elementSize = 2, elements = new byte[] { 1, 2, 3, 4, 5, 6 } };

    /// <summary>
    /// Each call makes a fresh handle so tests share no parameter state. GetAllDialogParameter()
    /// counts these twelve entries, and "histogram" is never written, so reading it returns these
    /// initial values.
    /// </summary>
    static IntPtr NewFilter(string name = "Contrast") => StandInEngine.CreateFilter(name, "contrast", new Dictionary<string, object>
    {
        { "on", 0 }, { "amount", 10 }, { "gamma", 1.0 }, { "centre", new Point(1, 2) }, { "tint", new[] { 0.1, 0.2, 0.3 } },
        { "label", "old" }, { "modes", new[] { "a" } }, { "histogram", new[] { 4, 5, 6 } }, { "curve", new[] { 0.0, 0.0, 1.0, 1.0 } },
        { "table", Lut }, { "reset", 0 }, { "opacity", 100 }
    });

    /// <summary>
    /// Builds an empty parameter of the given type; callers fill the matching Value field
    /// afterwards.
    /// </summary>
    static IPMParameter P(IPMParameterType type)
    {
        return new IPMParameter { Type = type };
    }

    [Fact]
    public void ParametersOfEveryTypeAreWrittenAndReadBack()
    {
        var filter = new Filter(NewFilter());
        IPMParameter p;
        // Only the BOOL and INT writes check their return value; every write is verified by the
        // reads below.
        p = P(IPMParameterType.BOOL); p.Value.aBool = true; Assert.True(filter.SetIpmParameter("on", p));
        p = P(IPMParameterType.INT); p.Value.aInt = 42; Assert.True(filter.SetIpmParameter("amount", p));
        p = P(IPMParameterType.DOUBLE); p.Value.aDouble = 2.2; filter.SetIpmParameter("gamma", p);
        p = P(IPMParameterType.POINT); p.Value.aPoint = new Point(7, 8); filter.SetIpmParameter("centre", p);
        p = P(IPMParameterType.RGB); p.Value.aRgb = new IPMRgb { r = 0.5, g = 0.6, b = 0.7 }; filter.SetIpmParameter("tint", p);
        p = P(IPMParameterType.STRING); p.Value.aString = "new"; filter.SetIpmParameter("label", p);
        p = P(IPMParameterType.STRINGARRAY); p.Value.aArray = new[] { "x", "yz" }; filter.SetIpmParameter("modes", p);
        p = P(IPMParameterType.DBLPOINTLIST); p.Value.aPointList = new[] { new XnikDblPoint { x = 0.5, y = 0.25 } }; filter.SetIpmParameter("curve", p);
        p = P(IPMParameterType.LUT); p.Value.aLut = new pelvavioLut { elementNumber = 2, elementSize = 1, elements = new byte[] { 9, 8 } }; filter.SetIpmParameter("table", p);
        // EVENT carries no value; its effect is checked below as the raw "reset" entry becoming 1.
        filter.SetIpmParameter("reset", P(IPMParameterType.EVENT));

        Assert.True(filter.GetIpmParameter("on", P(IPMParameterType.BOOL)).Value.aBool);
        Assert.Equal(42, filter.GetIpmParameter("amount", P(IPMParameterType.INT)).Value.aInt);
        Assert.Equal(2.2, filter.GetIpmParameter("gamma", P(IPMParameterType.DOUBLE)).Value.aDouble);
        Assert.Equal(new Point(7, 8), filter.GetIpmParameter("centre", P(IPMParameterType.POINT)).Value.aPoint);
        Assert.Equal(new IPMRgb { r = 0.5, g = 0.6, b = 0.7 }, filter.GetIpmParameter("tint", P(IPMParameterType.RGB)).Value.aRgb);
        Assert.Equal("new", filter.GetIpmParameter("label", P(IPMParameterType.STRING)).Value.aString);
        Assert.Equal(new[] { "x", "yz" }, filter.GetIpmParameter("modes", P(IPMParameterType.STRINGARRAY)).Value.aArray);
        // HISTOGRAM is never set, so the read returns the created values.
        Assert.Equal(new[] { 4, 5, 6 }, filter.GetIpmParameter("histogram", P(IPMParameterType.HISTOGRAM)).Value.aHistogram);
        XnikDblPoint[] curve = filter.GetIpmParameter("curve", P(IPMParameterType.DBLPOINTLIST)).Value.aPointList;
        Assert.Equal(new[] { 0.5, 0.25 }, new[] { curve[0].x, curve[0].y });
        pelvavioLut lut = filter.GetIpmParameter("table", P(IPMParameterType.LUT)).Value.aLut;
        Assert.Equal(new[] { 2, 1 }, new[] { lut.elementNumber, lut.elementSize });
        Assert.Equal(new byte[] { 9, 8 }, lut.elements);
        // StandInEngine.Read bypasses Filter and shows what the EVENT write stored on the handle.
        Assert.Equal(1, StandInEngine.Read(filter.ToIntPtr(), "reset"));
    }

    [Fact]
    public void AFailedReadTurnsTheTypeToNoneAndSomeTypesReadNothing()
    {
        var filter = new Filter(NewFilter());
        // An unknown name, or a type that doesn't match the stored value (amount holds an int and
        // is asked for as STRING), sets Type to NONE instead of throwing.
        Assert.Equal(IPMParameterType.NONE, filter.GetIpmParameter("missing", P(IPMParameterType.INT)).Type);
        Assert.Equal(IPMParameterType.NONE, filter.GetIpmParameter("amount", P(IPMParameterType.STRING)).Type);
        Assert.Equal(IPMParameterType.NONE, filter.GetIpmParameter("missing", P(IPMParameterType.LUT)).Type);
        // These types have no read path: the same object comes back with its type and earlier
        // value untouched, even for a missing name.
        foreach (IPMParameterType type in new[] { IPMParameterType.EVENT, IPMParameterType.GROUP, IPMParameterType.CURVE, IPMParameterType.POINT_3D, IPMParameterType.PICTURE })
        {
            IPMParameter p = P(type);
            p.Value.aInt = 5;
            Assert.Same(p, filter.GetIpmParameter("missing", p));
            Assert.Equal(type, p.Type);
            Assert.Equal(5, p.Value.aInt);
        }
        IPMParameter empty = P(IPMParameterType.INT);
        // An empty name and a name starting with XXX leave Type at INT rather than NONE, unlike
        // the plain missing name above.
        Assert.Equal(IPMParameterType.INT, filter.GetIpmParameter("", empty).Type);
        Assert.Equal(IPMParameterType.INT, filter.GetIpmParameter("XXXmissing", empty).Type);
    }

    [Fact]
    public void SettingReportsOnlyTheIntegerPathAndRejectsAnEmptyHandle()
    {
        var filter = new Filter(NewFilter());
        IPMParameter p = P(IPMParameterType.INT);
        // For INT, both an empty name and an unknown name give false.
        Assert.False(filter.SetIpmParameter("", p));
        Assert.False(filter.SetIpmParameter("missing", p));
        // BOOL also gives false for an unknown name, while CURVE and an empty DBLPOINTLIST give
        // true although no such parameter exists.
        Assert.False(filter.SetIpmParameter("missing", P(IPMParameterType.BOOL)));
        Assert.True(filter.SetIpmParameter("missing", P(IPMParameterType.CURVE)));
        p = P(IPMParameterType.DBLPOINTLIST);
        p.Value.aPointList = new XnikDblPoint[0];
        Assert.True(filter.SetIpmParameter("missing", p));
        p = P(IPMParameterType.DOUBLE);
        // DOUBLE on an unknown name throws an EngineException whose message names the engine call
        // setDouble, instead of returning false.
        Assert.Contains("in setDouble", Assert.Throws<EngineException>(() => filter.SetIpmParameter("missing", p)).Message);
    }

    [Fact]
    public void NamesAreCachedAndNameFallsBackToTheSymbolicName()
    {
        IntPtr handle = NewFilter("Levels");
        var filter = new Filter(handle);
        // Name and SymbolicName are read once and kept, so erasing the handle through
        // CommunicationChannel leaves them unchanged.
        Assert.Equal("Levels", filter.Name);
        Assert.Equal("contrast", filter.SymbolicName);
        new CommunicationChannel(handle).erase();
        Assert.Equal("Levels", filter.Name);
        Assert.Equal("contrast", filter.SymbolicName);
        // _init clears the kept names, so the next Name read asks the erased handle and throws.
        filter._init();
        Assert.Throws<EngineException>(() => filter.Name);

        // A filter created without a display name reports its symbolic name as Name.
        IntPtr unnamed = StandInEngine.CreateFilter(null, "vignette", new Dictionary<string, object>());
        Assert.Equal("vignette", new Filter(unnamed).Name);
    }

    [Fact]
    public void FilterCallsReachTheEngine()
    {
        IntPtr handle = NewFilter();
        var filter = new Filter(handle);
        filter.setOn(true);
        filter.setUserOn(false);
        filter.setControlPointOn(2, true);
        filter.beginUndoStep();
        filter.backupParameter();
        filter.restoreParameter();
        filter.clearBackupParameter();
        filter.restoreOriginalParameters();
        // Each call leaves an entry keyed by its engine call name, with the point index appended
        // for setControlPointOn; the boolean calls store the value passed and the others store 1.
        Assert.Equal(new object[] { true, false, true, 1, 1, 1, 1, 1 },
            new[] { "setOn", "setUserOn", "setControlPointOn:2", "beginUndoStep", "backupParameter", "restoreParameter", "clearBackupParameter", "restoreOriginalParameters" }.Select(k => StandInEngine.Read(handle, k)));
        // Given a text, only the matching parameter names come back; given none, all twelve
        // created names come back.
        Assert.Equal(new[] { "histogram" }, filter.GetAllDialogParameter("hist"));
        Assert.Equal(12, filter.GetAllDialogParameter().Length);
    }

    [Fact]
    public void ParametersAndOpacityAreCopiedToAnotherFilter()
    {
        var source = new Filter(NewFilter());
        IntPtr target = NewFilter();
        IPMParameter p = P(IPMParameterType.INT);
        p.Value.aInt = 77;
        // The same INT value 77 goes to both amount and opacity on the source.
        source.SetIpmParameter("amount", p);
        source.SetIpmParameter("opacity", p);
        // Only the listed names are copied, so gamma on the target keeps its created 1.0; opacity
        // arrives only through copyOpacityTo.
        source.copyParametersTo(new[] { "amount", "label" }, new Filter(target));
        source.copyOpacityTo(new Filter(target));
        Assert.Equal(new object[] { 77, 77, 1.0 }, new[] { StandInEngine.Read(target, "amount"), StandInEngine.Read(target, "opacity"), StandInEngine.Read(target, "gamma") });
        // Copying a name the source lacks, or copying opacity to a null filter, throws
        // EngineException.
        Assert.Throws<EngineException>(() => source.copyParametersTo(new[] { "missing" }, new Filter(target)));
        Assert.Throws<EngineException>(() => source.copyOpacityTo(null));
    }

    [Fact]
    public void FakeFilterIsBackedBySavePictureOrHandle()
    {
        IntPtr saveHandle = StandInEngine.CreateSavePicture(new Dictionary<string, object> { { "quality", 90 } });
        var backedBySave = new FakeFilter(new SavePicture(saveHandle));
        // A FakeFilter built on a SavePicture takes that picture's handle as its own.
        Assert.Equal((nint)saveHandle, backedBySave.ToIntPtr());
        int error;
        // The answer comes from the SavePicture's parameters: quality exists and size doesn't.
        Assert.True(backedBySave.isParameterEnabled("quality", out error));
        Assert.Equal(0, error);
        Assert.False(backedBySave.isParameterEnabled("size", out error));

        IntPtr filterHandle = NewFilter();
        var backedByHandle = new FakeFilter(filterHandle);
        Assert.Equal((nint)filterHandle, backedByHandle.ToIntPtr());
        Assert.True(backedByHandle.isParameterEnabled("amount", out error));
        // On an unknown handle the answer is false and error carries INVALID_HANDLE.
        Assert.False(new FakeFilter((nint)1234).isParameterEnabled("quality", out error));
        Assert.Equal((int)Error.INVALID_HANDLE, error);

        var seen = new List<object>();
        // SettingParameter receives the filter, the name and the very parameter object passed in.
        // SetIpmParameter reports true even though this handle has no quality parameter.
        backedByHandle.SettingParameter += (sender, name, parameter) => seen.AddRange(new object[] { sender, name, parameter });
        IPMParameter p = P(IPMParameterType.INT);
        Assert.True(backedByHandle.SetIpmParameter("quality", p));
        Assert.Equal(new object[] { backedByHandle, "quality", p }, seen);

        // A GettingParameter handler can fill the returned parameter; here it writes the name's
        // length, 7 for "quality".
        backedByHandle.GettingParameter += (sender, name, parameter) => parameter.Value.aInt = name.Length;
        Assert.Equal(7, backedByHandle.GetIpmParameter("quality", P(IPMParameterType.INT)).Value.aInt);
    }

    [Fact]
    public void ParameterEnabledIsAskedOfTheEngine()
    {
        var filter = new Filter(NewFilter());
        int error;
        // Filter asks the engine; a missing name gives false with error 0, unlike the invalid
        // handle above.
        Assert.True(filter.isParameterEnabled("amount", out error));
        Assert.False(filter.isParameterEnabled("missing", out error));
        Assert.Equal(0, error);
    }
}
