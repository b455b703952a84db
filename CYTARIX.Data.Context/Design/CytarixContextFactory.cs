using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace CYTARIX.Data.Context.Design
{
    public class CytarixContextFactory : IDesignTimeDbContextFactory<CytarixContext>
    {
        /// <summary>
        /// Used by the design-time tools; pass the connection string as an argument in the form
        /// connection=value.
        /// </summary>
        public CytarixContext CreateDbContext(string[] args)
        {
            Console.WriteLine($"Arg count {args.Length}");
            // When no argument begins with connection=, the context is made without a connection
            // string, which is enough for tools that do not reach the database.
            string connnectionString = args.FirstOrDefault(a => a.StartsWith("connection="))
                ?.Replace("connection=", string.Empty);
            // Reports only whether a connection string arrived, so its value never reaches the
            // console.
            Console.WriteLine("Connection string " + (string.IsNullOrEmpty(connnectionString) ? "missing" : "received"));
            var optionsBuilder = new DbContextOptionsBuilder<CytarixContext>();
            optionsBuilder.UseSqlServer(connnectionString);

            return new CytarixContext(optionsBuilder.Options);
        }
    }
}
