/*
 * Settable person data; Age is the key CustomCompare sorts on.
 */
namespace Infratructure
{
    public class Person
    {
        public int PId { get; set; }

        public string Name { get; set; }

        public int Age { get; set; }

        public int JobId { get; set; }
    }
}
