/*
 * Adds one blob container and one trace file linked to it, both belonging to the test user, to the
 * context's change tracking. Nothing is saved, so the caller must call SaveChanges.
 */
using Microsoft.EntityFrameworkCore;
using CYTARIX.Data.Extensions;
using CYTARIX.Data.Trace;
using CYTARIX.Data.Core.Test;

namespace CYTARIX.Data.Context.Extensions
{
    public static class PopulateDataExtensions
    {
        public static void PopulateTestData(this DbContext dbContext)
        {
            TestUser testUser = TestUser.Instance;
            var testCustomerID = testUser.CustomerID;
            // The container key is fixed, so running this twice against the same context or store
            // clashes on that key.
            var containerId = BlobContainer.TestGuid;

            // ContainerWeek is derived from local time, while the trace file's timestamps below
            // use UTC.
            BlobContainer container = new BlobContainer()
            {
                ID = containerId,
                ContainerWeek = DateTime.Now.GetStartOfWeek(DayOfWeek.Sunday),
                CustomerID = testCustomerID,
                BlobConnectionString = "",
            };
            dbContext.Add(container);

            // The trace file's ID, ProfilerID and file name are new random GUIDs on every call.
            // The file name is the GUID followed by ".etl".
            TraceFile traceFile = new TraceFile()
            {
                ID = Guid.NewGuid(),
                CustomerID = testCustomerID,
                ProfilerID = Guid.NewGuid(),
                BlobContainerID = containerId,
                StartTime = DateTime.UtcNow,
                FileType = TraceFileType.Rollover,
                FileName = Guid.NewGuid() + ".etl",
                TriggerType = TraceTriggerType.Manual,
                TriggerAverageValue = 75.0m,
                DefaultUrgencyID = 1,
                OwnerID = testUser.UserID,
                CreatedDate = DateTime.UtcNow,
            };
            dbContext.Add(traceFile);
        }
    }
}
