using CYTARIX.Api.Core;

namespace CYTARIX.Api
{
    /// <summary>
    /// Starts the back end through the shared entry point.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args) => BaseProgram.Main<Startup>(args);
    }
}
