namespace pelvavio.Interface.Types
{
    /// <summary>
    /// A filter parameter: Type selects which field of Value is read or written.
    /// </summary>
    public class IPMParameter
    {
        public IPMParameterType Type;
        public IPMValue Value;
    }
}
