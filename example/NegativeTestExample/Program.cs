/*
 * A console entry point that reads the file named in args[0] and returns 1 when the reader reports
 * failure, 0 otherwise. With no argument, args[0] throws before any reading starts.
 */
using System;
using System.Collections.Generic;
using BusinessLayerM.Inspection;

namespace NegativeTestExample
{
    /// <summary>
    /// Reads a negative-test result file and prints one line per component and the totals.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            List<NegativeTestViewModel> _reports = null;
            int _pass = 0;
            int _fail = 0;
            int _skip = 0;

            // The reader fills the list and the three counters through ref; the tests show that a
            // missing file gives false, an empty list and zero counts.
            if (!InspectionManager.ReadNegativeFile(args[0], ref _reports, ref _pass, ref _fail, ref _skip))
            {
                Console.WriteLine("File not found: " + args[0]);
                return 1;
            }

            foreach (NegativeTestViewModel _report in _reports)
            {
                // Skip is checked first, so a skipped component prints its reason instead of PASS
                // or FAIL.
                string _verdict = _report.IsSkip ? "SKIP (" + _report.SkipReason + ")"
                    : _report.IsPass ? "PASS" : "FAIL";
                // EOCV and Polarity print the raw int codes, such as 1, 0 or -1.
                Console.WriteLine("{0} {1} EOCV={2} Polarity={3} {4}", _report.Refdes, _report.PartNumber,
                    _report.IsEOCVPass, _report.IsPolarityPass, _verdict);
            }

            Console.WriteLine("Pass: {0}, Fail: {1}, Skip: {2}", _pass, _fail, _skip);
            return 0;
        }
    }
}
