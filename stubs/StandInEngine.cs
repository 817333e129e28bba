// Stand-in for the caller's side of the native engine: creates native objects on the stand-in
// engine (stubs/Module1.Engine.cs) the way a caller gets them from the real engine, and reads back
// what the library's calls stored in them.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace pelvavio.StandIn
{
    public static class StandInEngine
    {
        /// <summary>
        /// An object that starts with no state: an engine, colour manager, colour profile list or
        /// profile, cache manager, communication channel, IPTC block, selection or selection tool.
        /// </summary>
        public static IntPtr CreateObject()
        {
            return Module1.NewObject(new Module1.StandInObject());
        }

        /// <summary>
        /// A picture of width x height pixels in one colour; a resolution of -1 means none.
        /// </summary>
        public static IntPtr CreatePicture(int width, int height, Color colour, int resolution)
        {
            Module1.StandInObject state = new Module1.StandInObject();
            state.Values["width"] = width;
            state.Values["height"] = height;
            state.Values["colour"] = colour;
            state.Values["resolution"] = resolution;
            return Module1.NewObject(state);
        }

        /// <summary>
        /// A filter with its parameters: int (also for bool and event parameters), double, Point,
        /// double[] of red, green and blue, string, string[], int[] (histogram), double[] of x, y
        /// pairs (point list) or pelvavioLut.
        /// </summary>
        public static IntPtr CreateFilter(string name, string symbolicName, IDictionary<string, object> parameters)
        {
            Module1.StandInObject state = WithParameters(parameters);
            state.Values["name"] = name;
            state.Values["symbolicName"] = symbolicName;
            return Module1.NewObject(state);
        }

        public static IntPtr CreateSavePicture(IDictionary<string, object> parameters)
        {
            return Module1.NewObject(WithParameters(parameters));
        }

        /// <summary>
        /// A filter chain of steps, or a filter step of filters.
        /// </summary>
        public static IntPtr CreateWithItems(params IntPtr[] items)
        {
            Module1.StandInObject state = new Module1.StandInObject();
            state.Items = new List<IntPtr>(items).ConvertAll(item => (long)item);
            return Module1.NewObject(state);
        }

        /// <summary>
        /// What a call stored under the library method's name (a count for actions), a parameter
        /// by its name, or "items" for the steps of a chain or filters of a step; null when there is
        /// none. IntPtr.Zero reads what the calls without a handle stored.
        /// </summary>
        public static unsafe object Read(IntPtr handle, string key)
        {
            object value;
            Module1.StandInObject state = handle == IntPtr.Zero ? Module1.engineWide : Module1.Find((void*)handle);
            if (key == "items")
                return state.Items.ConvertAll(item => (IntPtr)item).ToArray();
            if (state.Values.TryGetValue(key, out value) || state.Parameters.TryGetValue(key, out value))
                return value;
            return null;
        }

        static Module1.StandInObject WithParameters(IDictionary<string, object> parameters)
        {
            Module1.StandInObject state = new Module1.StandInObject();
            foreach (KeyValuePair<string, object> parameter in parameters)
                state.Parameters[parameter.Key] = parameter.Value;
            return state;
        }
    }
}
