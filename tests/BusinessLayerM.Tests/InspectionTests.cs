/*
 * Tests InspectionManager.ReadNegativeFile by writing space-separated rows to a temporary file and
 * checking the reports and the pass, fail and skip counters it returns. The tests cover grouping
 * by component, the out-of-bound skip, disabled checks and a missing file. A last test checks that
 * NegativeTestViewModel writes through to its Component and raises change notifications.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BusinessLayerM.Inspection;
using DataLayerM.Inspection;
using DataLayerM.Plx;
using Xunit;

namespace BusinessLayerM.Tests
{
    public class InspectionTests
    {
        // Fields: refdes partNumber shape deviceType orientation isEocvEnable isEocvPass occlusion
        // oriScore isPolarityEnable isPolarityPass polarity; the original orientation comes last.
        private static List<NegativeTestViewModel> Read(int[] totals, params string[] rows)
        {
            string _path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Two lines go ahead of the data rows in the place of the file's header lines.
            File.WriteAllLines(_path, new[] { "header", "columns" }.Concat(rows));
            List<NegativeTestViewModel> _reports = new List<NegativeTestViewModel>();
            // Each counter is passed as a reference to one array element, so the reader's pass,
            // fail and skip counts land in the caller's totals array.
            Assert.True(InspectionManager.ReadNegativeFile(_path, ref _reports, ref totals[0], ref totals[1], ref totals[2]));
            File.Delete(_path);
            return _reports;
        }

        [Fact]
        public void ReaderJudgesEachComponentFromItsFourRows()
        {
            int[] _totals = new int[3];
            // C1 passes; U2 differs from C1 only in its 180-degree row passing polarity and fails.
            // D3 differs from C1 only in its 0-degree row's isEocvPass and oriScore being 0, and
            // is skipped. R9 has just two rows and still passes. X1's single row, placed between
            // C1's rows, yields no report.
            List<NegativeTestViewModel> _reports = Read(_totals,
                "C1 P100 SOT23 d100 90 1 0 1 0 1 0 0",
                "C1 P100 SOT23 d100 180 1 0 1 0 1 0 0",
                "X1 P000 NONE n0000 0 1 1 1 1 1 1 0",
                "C1 P100 SOT23 d100 270 1 0 1 0 1 0 0",
                "C1 P100 SOT23 d100 0 1 1 1 1 1 1 0",
                "R9 P900 R0402 d900 90 1 0 1 0 1 0 0",
                "R9 P900 R0402 d900 180 1 0 1 0 1 0 0",
                "U2 P200 SOIC8 d200 90 1 0 1 0 1 0 0",
                "U2 P200 SOIC8 d200 180 1 0 1 0 1 1 0",
                "U2 P200 SOIC8 d200 270 1 0 1 0 1 0 0",
                "U2 P200 SOIC8 d200 0 1 1 1 1 1 1 0",
                "D3 P300 SOD123 d300 90 1 0 1 0 1 0 0",
                "D3 P300 SOD123 d300 180 1 0 1 0 1 0 0",
                "D3 P300 SOD123 d300 270 1 0 1 0 1 0 0",
                "D3 P300 SOD123 d300 0 1 0 1 0 1 1 0");

            // The order is pass, fail, skip: C1 and R9 pass, U2 fails, D3 is skipped.
            Assert.Equal(new[] { 2, 1, 1 }, _totals);
            Assert.Equal(new[] { "C1", "R9", "U2", "D3" }, _reports.Select(r => r.Refdes));
            Assert.Equal(new[] { true, true, false, false }, _reports.Select(r => r.IsPass));
            Assert.Equal(new[] { false, false, false, true }, _reports.Select(r => r.IsSkip));
            Assert.Equal(new[] { 1, -1, 1, 0 }, _reports.Select(r => r.IsEOCVPass));
            // R9 reports -1 for both checks although its rows carry 0 codes.
            Assert.Equal(new[] { 1, -1, 0, 0 }, _reports.Select(r => r.IsPolarityPass));
            // R9 keeps both of its rows. The others come back ordered 0, 90, 180, 270, although
            // the file lists them as 90, 180, 270, 0 and C1's rows are split by X1.
            Assert.Equal(2, _reports[1].RawInspectionRows.Count);
            foreach (int i in new[] { 0, 2, 3 })
            {
                Assert.Equal(new[] { 0, 90, 180, 270 }, _reports[i].RawInspectionRows.Select(r => r.Comp.Orientation));
            }
        }

        [Fact]
        public void ReaderSkipsOutOfBoundRowsAndStampsDisabledChecks()
        {
            int[] _totals = new int[3];
            // Q1's 90-degree row has polarity code -2, and L5 has EOCV disabled on every row while
            // its other values match a passing component.
            List<NegativeTestViewModel> _reports = Read(_totals,
                "Q1 P400 SOT23 d400 90 1 0 1 0 1 -2 0",
                "Q1 P400 SOT23 d400 180 1 0 1 0 1 0 0",
                "Q1 P400 SOT23 d400 270 1 0 1 0 1 0 0",
                "Q1 P400 SOT23 d400 0 1 1 1 1 1 1 0",
                "L5 P500 SOT23 d500 90 0 0 1 1 1 0 0",
                "L5 P500 SOT23 d500 180 0 0 1 1 1 0 0",
                "L5 P500 SOT23 d500 270 0 0 1 1 1 0 0",
                "L5 P500 SOT23 d500 0 0 1 1 1 1 1 0");

            // Q1 counts only as a skip although its other rows pass, and L5 counts as a pass.
            Assert.Equal(new[] { 1, 0, 1 }, _totals);
            Assert.True(_reports[0].IsSkip);
            Assert.Equal("Comp. Out Of Bound After Rotate", _reports[0].SkipReason);
            Assert.True(_reports[1].IsPass);
            Assert.Equal(-1, _reports[1].IsEOCVPass);
            // Both EOCV codes of every L5 row are stamped -1, whatever isEocvPass and
            // isPolarityPass values the file gave.
            Assert.All(_reports[1].RawInspectionRows, r => Assert.Equal(new[] { -1, -1 }, new[] { r.EOCV.IsPass, r.EOCV.IsPolarityPass }));
        }

        [Fact]
        public void ReaderReturnsFalseForAMissingFileAndHandsBackANewList()
        {
            List<NegativeTestViewModel> _reports = null;
            int _pass = 5;
            int _fail = 5;
            int _skip = 5;

            Assert.False(InspectionManager.ReadNegativeFile(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()),
                ref _reports, ref _pass, ref _fail, ref _skip));
            // The list passed in as null comes back empty, and the counters that started at 5 are
            // reset to 0.
            Assert.Empty(_reports);
            Assert.Equal(new[] { 0, 0, 0 }, new[] { _pass, _fail, _skip });
        }

        [Fact]
        public void ViewModelWritesThroughAndNotifiesUnderThePropertyNames()
        {
            Component _component = new Component();
            NegativeTestViewModel _model = new NegativeTestViewModel(_component);
            List<string> _names = new List<string>();
            _model.PropertyChanged += (sender, e) => _names.Add(e.PropertyName);

            _model.Refdes = "C7";
            _model.RawInspectionRows = new List<InspectionResult>();

            // The setter writes into the Component given to the constructor, so that instance sees
            // the new designator.
            Assert.Equal("C7", _component.ReferenceDesignatorRaw);
            // Each setter raises exactly one PropertyChanged under its own property name, in the
            // order of assignment.
            Assert.Equal(new[] { "Refdes", "RawInspectionRows" }, _names);
        }
    }
}
