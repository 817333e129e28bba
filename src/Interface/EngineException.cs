namespace pelvavio.Interface
{
    /// <summary>
    /// A failure reported by the engine; ErrorCode is the engine's code.
    /// </summary>
    public class EngineException : System.Exception
    {
        public readonly int ErrorCode;

        public EngineException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }
    }
}
