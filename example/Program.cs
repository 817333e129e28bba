// The caller's part: native objects come from the stand-in engine (pelvavio.StandIn), and the
// library's wrappers work on them.
using System;
using System.Collections.Generic;
using System.Drawing;
using pelvavio.Interface;
using pelvavio.Interface.Types;
using pelvavio.StandIn;

class Program
{
    /// <summary>
    /// Sets only Type. Callers fill the matching Value field before a Set, or pass the result to
    /// GetIpmParameter to state the type they expect back.
    /// </summary>
    static IPMParameter Parameter(IPMParameterType type)
    {
        IPMParameter parameter = new IPMParameter();
        parameter.Type = type;
        return parameter;
    }

    static void Main()
    {
        // Each wrapper is built around a native pointer. ToIntPtr hands an inner object's pointer
        // to the outer one, so the filter becomes the only item of the step and the step becomes
        // the only item of the chain.
        Engine engine = new Engine(StandInEngine.CreateObject());
        // These names and value types are the filter's parameters, and the Set and Get calls below
        // use the same names. sharpness is not among them, which the last parameter read relies
        // on.
        Filter filter = new Filter(StandInEngine.CreateFilter("Brightness and contrast", "brightnessContrast",
            new Dictionary<string, object> { { "contrast", 0 }, { "gamma", 1.0 }, { "enabled", 1 }, { "tint", new[] { 0.0, 0.0, 0.0 } } }));
        FilterStep step = new FilterStep(StandInEngine.CreateWithItems(filter.ToIntPtr()));
        FilterChain chain = new FilterChain(StandInEngine.CreateWithItems(step.ToIntPtr()));
        Picture picture = new Picture(StandInEngine.CreatePicture(4000, 3000, Color.SteelBlue, 300));
        chain.setPicture(picture, false);
        engine.setActiveFilterChain(chain);
        Console.WriteLine("Filter: {0} ({1})", filter.Name, filter.SymbolicName);

        IPMParameter contrast = Parameter(IPMParameterType.INT);
        contrast.Value.aInt = 25;
        IPMParameter gamma = Parameter(IPMParameterType.DOUBLE);
        gamma.Value.aDouble = 1.8;
        IPMParameter enabled = Parameter(IPMParameterType.BOOL);
        IPMParameter tint = Parameter(IPMParameterType.RGB);
        tint.Value.aRgb.r = 0.1;
        tint.Value.aRgb.b = 0.3;
        filter.SetIpmParameter("contrast", contrast);
        filter.SetIpmParameter("gamma", gamma);
        filter.SetIpmParameter("enabled", enabled);
        filter.SetIpmParameter("tint", tint);

        // Each read passes a fresh parameter whose Type picks the Value field that gets filled.
        Console.WriteLine("contrast = {0}", filter.GetIpmParameter("contrast", Parameter(IPMParameterType.INT)).Value.aInt);
        Console.WriteLine("gamma = {0}", filter.GetIpmParameter("gamma", Parameter(IPMParameterType.DOUBLE)).Value.aDouble);
        Console.WriteLine("enabled = {0}", filter.GetIpmParameter("enabled", Parameter(IPMParameterType.BOOL)).Value.aBool);
        IPMRgb rgb = filter.GetIpmParameter("tint", Parameter(IPMParameterType.RGB)).Value.aRgb;
        Console.WriteLine("tint = {0}/{1}/{2}", rgb.r, rgb.g, rgb.b);
        Console.WriteLine("unknown parameter reads as type {0}", filter.GetIpmParameter("sharpness", Parameter(IPMParameterType.INT)).Type);
        Console.WriteLine("PictureSize = {0}", chain.PictureSize);

        // Erasing the chain first makes revert act on a handle that is gone. Only EngineException
        // is caught, so any other failure ends the program.
        chain.eraseFilterChain();
        try
        {
            chain.revert();
        }
        catch (EngineException e)
        {
            Console.WriteLine("revert on the erased chain: {0}: {1}", e.GetType().Name, e.Message);
        }
    }
}
