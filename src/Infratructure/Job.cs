/*
 * Holds a job's identifier, name and WorkAge as settable properties.
 */
namespace Infratructure
{
    public class Job
    {
        public int JobId { get; set; }

        public string JobName { get; set; }

        public int WorkAge { get; set; }
    }
}
