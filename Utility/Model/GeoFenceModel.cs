/*
 * Extends the base fence model with an array of fence rows, two deploy delays and an applied-job
 * state.
 */
using Utility.Model;

namespace Utility.Model
{
    public class GeoFenceModel : BaseFenceModel
    {
        /// <summary>
        /// The constructor sets the applied-job state to None so a new fence starts with that
        /// value.
        /// </summary>
        public GeoFenceModel() {
            this.jobAppliedType = JobAppliedType.None;
        }
        /// <summary>
        /// Null until assigned; an empty array and a null one are different states.
        /// </summary>
        public GeoFenceRows[] Fence { get; set; }
        public double FenceJobInDeployDelay { get; set; }
        public double FenceJobOutDeployDelay { get; set; }
        public JobAppliedType jobAppliedType { get; set; }
    }
}
