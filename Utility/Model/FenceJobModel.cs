/*
 * Plain holder for one fence job: name, platform, identifiers, type, parent job and job XML, all
 * kept as strings.
 */
using System;

namespace Utility.Model
{
    public class FenceJobModel
    {
        public string JobName { get; set; }
        public string Platform { get; set; }
        public string JobID { get; set; }
        public string Type { get; set; }
        public string JobXml { get; set; }
        public string ParentJobID { get; set; }
    }
}
