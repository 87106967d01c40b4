/*
 * Measures processor time since construction: the field takes a starting reading, and Report
 * formats the difference from a fresh reading.
 */
using System.Text;

using LEDAWrapper;

namespace ASPathWrapper.Timing {
    public class TimeReporter {
        private double cpu0 = CpuTime();

        public string Report() {
            double elapsed = CpuTime() - cpu0;
            return new StringBuilder().AppendFormat("{0} cpu time", elapsed).ToString();
        }

        public static double CpuTime() {
            return LEDAWrapper.Misc.used_time();
        }
    }
}
