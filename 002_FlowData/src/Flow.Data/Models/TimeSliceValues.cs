/*
 * Groups measure values, time slices and user names into one JSON payload under the keys v, ts and
 * u.
 */
namespace Flow.Data.Models
{
    public class TimeSliceValues
    {
        [Newtonsoft.Json.JsonProperty("v")]
        public MeasureValue[] MeasureValues { get; set; }

        [Newtonsoft.Json.JsonProperty("ts")]
        public TimeSlice[] TimeSlices { get; set; }

        [Newtonsoft.Json.JsonProperty("u")]
        public Username[] Usernames { get; set; }
    }
}
