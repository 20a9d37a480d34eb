/*
 * Builds two small in-memory lists, people and jobs linked by JobId, then runs a long series of
 * LINQ queries over them: filtering, grouping, sorting, joining, paging, element lookup,
 * projection and aggregation. Each result only goes into a local and none is printed. Some results
 * stay deferred and are never enumerated, so their queries never run. GetPropertyValue lets two of
 * the sorts choose the key property by a name string given at run time.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Infratructure;

namespace Linq_LambadaDemo
{
    class Program
    {
        static void Main(string[] args)
        {
            for (int i = 0; i < 50; i++)
            {
                // Debug.WriteLine is conditional on DEBUG, so these fifty lines appear only in
                // debug builds.
                Debug.WriteLine("测试DebugView！！deg");
            }

            List<Person> persons = new List<Person>();

            // The ages 16, 18, 20, 17 and 24 drive the worked results below; JobId 3 is shared by
            // two people.
            persons.Add(new Person { PId = 1, Name = "张三", Age = 16, JobId = 1 });
            persons.Add(new Person { PId = 2, Name = "小红", Age = 18, JobId = 2 });
            persons.Add(new Person { PId = 3, Name = "王武", Age = 20, JobId = 3 });
            persons.Add(new Person { PId = 4, Name = "小梅", Age = 17, JobId = 4 });
            persons.Add(new Person { PId = 5, Name = "小李", Age = 24, JobId = 3 });

            List<Job> jobs = new List<Job>();

            jobs.Add(new Job { JobId = 1, JobName = "制造业", WorkAge = 3 });
            jobs.Add(new Job { JobId = 2, JobName = "IT行业", WorkAge = 5 });
            jobs.Add(new Job { JobId = 3, JobName = "建筑业", WorkAge = 2 });
            jobs.Add(new Job { JobId = 4, JobName = "金融业", WorkAge = 1 });



            var q0 = persons.Select(k => k.Name).ToList();

            var q00 = persons.Select((k, index) => new { index = index, k = k }).ToList();

            var q1 = persons.Where(k => k.Age > 18).ToList();

            // The second lambda parameter is the zero-based position, so only index 4 (小李, 24)
            // passes both tests.
            var q2 = persons.Where((k, r) => { return r > 3 && k.Age > 18; }).ToList();

            var q3 = persons.Where(k => k.Age > 18 && k.JobId == 3).ToList();

            var q4 = persons.Where(k => (k.Age > 18 || k.JobId == 3)).ToList();

            // Group keys come out in order of first appearance: 1, 2, 3, 4.
            var q5 = persons.Where(k => k.Age > 10).GroupBy(j => j.JobId).Select(l => l.Key).ToList();

            var groupsByJobId = persons.Where(k => k.Age > 10).GroupBy(j => j.JobId);

            // ToDictionary throws on a duplicate key; grouping makes each JobId key unique.
            var q5s = groupsByJobId.ToDictionary(r => r.Key);
            var q5ss = groupsByJobId.ToDictionary(r => r.Key, rr => rr.Select(r => r.Name));

            var q6 = persons.Where(k => k.Age > 10).GroupBy(a => new Person() { PId = a.PId, Name = a.Name, Age = a.Age, JobId = a.JobId }).Select(a => a.Key).ToList();

            // Distinct is deferred here and in q8, so neither query is evaluated.
            var q7 = persons.Select(k => k.JobId).Distinct();

            IEnumerable<int> q8 = persons.Select(k => k.JobId).Distinct();

            var q9 = persons.Where(k => k.Age > 10).OrderBy(k => k.Age).ToList();

            var q11 = persons.Where(k => k.Age > 10).OrderBy(k => k, new CustomCompare<Person>()).ToList();

            var q10 = persons.Where(k => k.Age > 10).OrderByDescending(k => k.Age).ToList();

            var q13 = persons.Where(k => k.Age > 10).OrderByDescending(k => k.Age).ThenBy(k => k.JobId).ThenByDescending(k => k.Name).ToList();

            // The key is a boxed object, so the default comparer orders the values through their
            // IComparable implementation.
            var q14 = persons.OrderBy(k => GetPropertyValue(k, "Age")).ToList();

            var q15 = persons.OrderBy(k => GetPropertyValue(k, "JobId")).ToList();

            var q16 = persons.Where(k => k.Age > 10).Count();

            // (16+18+20+17+24)/5 gives 19.
            var q17 = persons.Average(k => k.Age);

            var q18 = persons.Sum(k => k.Age);

            var q19 = persons.Where(k => k.Name.Contains("小")).ToList();

            var q20 = persons.Join(jobs, k => k.JobId, j => j.JobId, (k, j) => new { PId = k.PId, Name = k.Name, Age = k.Age, JobName = j.JobName }).ToList();

            // The join yields four rows, not zero, so DefaultIfEmpty adds no default element.
            var q22 = persons.Join(jobs, k => k.JobId, j => j.JobId, (k, j) => new { PId = k.PId, Name = k.Name, Age = k.Age, JobName = j.JobName }).DefaultIfEmpty().ToList();

            var q21 = persons.Where(o => o.Age > 10).Take(3).ToList();

            // TakeWhile stops at the first failure, and the first person is 16, so the list is
            // empty.
            var q23 = persons.TakeWhile(k => k.Age > 18).ToList();

            var q25 = persons.TakeWhile((k, index) => index < 2).ToList();

            var q24 = persons.Skip(2);

            // The first person has JobId 1, so nothing is skipped.
            var q27 = persons.SkipWhile(r => r.JobId == 3);

            // Indexes 0 to 3 are skipped, leaving only 小李.
            var q26 = persons.SkipWhile((r, index) => index <= 3);

            // Single throws unless exactly one match exists; here only 小红 has JobId 2.
            var q28 = persons.Single(r => r.JobId == 2);

            var q29 = persons.SingleOrDefault(r => r.JobId == 2);

            var q30 = persons.First(r => r.JobId == 2);

            var q31 = persons.FirstOrDefault(r => r.JobId == 2);

            var q32 = persons.Last(r => r.JobId == 2);

            var q33 = persons.LastOrDefault(r => r.JobId == 2);

            var q34 = persons.SelectMany(r => new List<string> { r.Name, r.Age.ToString() });

            var q34_0 = persons.SelectMany((r, index) => new List<string> { r.Name, r.Age.ToString(), index.ToString() });

            // The result selector pairs each person's JobId with every string produced for that
            // person.
            var q35 = persons.SelectMany(r => new List<string> { r.Name, r.Age.ToString() }, (r, rr) => new List<object> { r.JobId, rr });

            var q36 = Enumerable.Repeat(persons.First(), 10);

            var q37 = persons.Min(r => r.Age);

            var q38 = persons.Max(r => r.Age);

            // False, because 张三 is 16; Any on the next line is true.
            var q39 = persons.All(r => r.Age > 18);

            var q40 = persons.Any(r => r.Age > 18);

            var q41 = persons.Any();

            var q42 = persons.Cast<object>();

            var q43 = persons.OfType<Job>();

        }

        static object GetPropertyValue(object obj, string property)
        {
            // GetProperty returns null for an unknown name, so the next line then throws
            // NullReferenceException.
            PropertyInfo propertyInfo = obj.GetType().GetProperty(property);
            return propertyInfo.GetValue(obj, null);
        }
    }
}
