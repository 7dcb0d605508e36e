// Stand-in for the maker's Wellazo.DesignPatterns and Wellazo base libraries (not available here).
namespace Wellazo.DesignPatterns
{
    /// <summary>
    /// One shared instance of T per process, created on first use.
    /// </summary>
    public class Singleton<T> where T : new()
    {
        private static readonly object sync = new object();
        private static T instance;
        private static bool created;

        public static T Instance()
        {
            lock (sync)
            {
                if (!created)
                {
                    instance = new T();
                    created = true;
                }
                return instance;
            }
        }
    }
}

namespace Wellazo
{
    /// <summary>
    /// The base of the errors that the maker's libraries raise.
    /// </summary>
    public class Exception : System.Exception
    {
        public Exception(string message, System.Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
