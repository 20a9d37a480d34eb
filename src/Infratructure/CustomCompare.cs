using System.Collections.Generic;

namespace Infratructure
{
    // Orders persons by Age, youngest first.
    public class CustomCompare<T> : IComparer<T> where T : Person
    {
        public int Compare(T x, T y)
        {
            return x.Age.CompareTo(y.Age);
        }
    }
}
