using System;
using CYTARIX.Data.Base.Attributes;

namespace CYTARIX.Data.Profiler
{
    /// <summary>
    /// This data is a profiler that starts in the profiler client.
    /// This location will setup a new profiler which validates the system,
    /// environment, machine, profiler instance with a new profiler session
    /// id which will be sent back to the client to store the profile results
    /// into the session.
    /// </summary>
    public interface IBeginProfiler
    {
        /// <summary>
        /// The environment the application is running in.
        /// </summary>
        [JsonEncrypt]
        Guid EnvironmentID { get; set; }

        /// <summary>
        /// The Machine currently being used.
        /// </summary>
        [JsonEncrypt]
        Guid MachineID { get; set; }

        /// <summary>
        /// The application running.
        /// </summary>
        [JsonEncrypt]
        Guid ApplicationID { get; set; }

        /// <summary>
        /// The application running.
        /// </summary>
        string Executable { get; set; }
    }
}
