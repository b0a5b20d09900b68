/*
 * Reads a space-separated negative-test result file and turns it into one NegativeTestViewModel
 * per component group, while counting passes, fails and skips. ReadNegativeFile skips two header
 * lines and parses each later line with ParseNegativeTestResult. It drops rows that fail to parse
 * and rows whose device name is "n0000", then groups consecutive rows that Equals the group's
 * first row. A group that reaches four rows is judged: its fourth row is moved to the front as the
 * reference, and the three others must not pass detection. A group cut short by a different row,
 * or left open at the end of the file, is reported as a pass without being judged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using DataLayerM.Inspection;
using DataLayerM.Plx;
using BusinessLayerM.Plx;

namespace BusinessLayerM.Inspection
{
    public static class InspectionManager
    {
        public static bool ReadNegativeFile(string path, 
            ref List<NegativeTestViewModel> inspectionResults,
            ref int totalPass,
            ref int totalFail,
            ref int totalSkip)
        {
            // Counters restart on each call, but an existing list is appended to, not cleared, so
            // the counts cover only this file even when the list holds earlier entries.
            totalFail = 0;
            totalPass = 0;
            totalSkip = 0;
            if (inspectionResults == null)
            {
                inspectionResults = new List<NegativeTestViewModel>();
            }

            List<InspectionResult> _results = new List<InspectionResult>();
            InspectionResult _first = null;
            
            int groupRowCount = 0;
            int lineNumber = 1;

            // A missing file is the only path that returns false. Once the file exists, the method
            // returns true even if an exception stops it partway through.
            if (File.Exists(path))
            {
                try
                {
                    foreach (string line in File.ReadLines(path))
                    {
                        if (lineNumber > 2)
                        {
                            InspectionResult _parsedResult = ParseNegativeTestResult(line);


                            if (_parsedResult == null || String.Equals(_parsedResult.Device.Name, "n0000",
                                        StringComparison.InvariantCultureIgnoreCase))
                            {
                                continue;
                            }

                            groupRowCount++;
                            if (_first == null)
                            {
                                _first = _parsedResult;
                                _results.Clear();
                                _results.Add(_parsedResult);

                            }
                            else
                            {

                                if (_first.Equals(_parsedResult))
                                {
                                    _results.Add(_parsedResult);
                                    // The two counts normally grow together. Reaching four equal
                                    // rows closes the group, so a fifth equal row starts a new
                                    // group.
                                    if (groupRowCount == 4 && _results.Count == 4)
                                    {
                                        NegativeTestViewModel _report = new NegativeTestViewModel(_parsedResult.Comp);
                                        // Rows arrive as [r1,r2,r3,r4] and are reordered to
                                        // [r4,r1,r2,r3], which puts the row used as the reference
                                        // at index 0.
                                        InspectionResult _original = _results[3];
                                        _results.RemoveAt(3);
                                        _results.Insert(0, _original);

                                        _report.RawInspectionRows.AddRange(_results);
                                        // Starts both checks at 1 (pass), then lowers a check to
                                        // -1 when it is disabled or to 0 when it fails. The -1
                                        // value counts as acceptable in the IsPass formula below.
                                        _report.IsPolarityPass = 1;
                                        _report.IsEOCVPass = 1;
                                        _report.IsSkip = false;
                                        _report.SkipReason = String.Empty;

                                        if (!_results[0].Device.IsEOCVEnabled)
                                        {
                                            _report.IsEOCVPass = -1;
                                        }

                                        if (!_results[0].Device.IsPolarityEnabled)
                                        {
                                            _report.IsPolarityPass = -1;
                                        }

                                        // first result always the original orientation
                                        for (int i = 0; i < 4; i++)
                                        {
                                            // The && operators bind tighter than ||, so this reads
                                            // (EOCV enabled and EOCV polarity 0) or (polarity
                                            // enabled and polarity 0). A reference failure forces
                                            // both checks to 0, even a disabled one, and later
                                            // rows cannot raise them again.
                                            if (i == 0)
                                            {
                                                // check reference; if it fails, skip this group, else check orientation pattern
                                                if (_results[i].Device.IsEOCVEnabled && _results[i].EOCV.IsPolarityPass == 0 ||
                                                        _results[i].Device.IsPolarityEnabled && _results[i].Polarity.IsPass == 0)
                                                {
                                                    _report.IsSkip = true;
                                                    _report.SkipReason = "Component Failed Polarity on Original Orientatio";
                                                    _report.IsPolarityPass = 0;
                                                    _report.IsEOCVPass = 0;
                                                }
                                            }
                                            else
                                            {
                                                // A rotated row that still passes means the check
                                                // did not catch the wrong orientation, so any single
                                                // such row fails the whole check for the group.
                                                if (_results[i].Device.IsEOCVEnabled)
                                                {
                                                    if (_results[i].EOCV.IsPolarityPass == 1)
                                                    {
                                                        _report.IsEOCVPass = 0;
                                                    }
                                                }
                                                // need to ignore comp out of bound after rotate
                                                if (_results[i].Device.IsPolarityEnabled)
                                                {
                                                    if (_results[i].Polarity.IsPass == 1)
                                                    {
                                                        _report.IsPolarityPass = 0;
                                                    }
                                                    else if (_results[i].Polarity.IsPass == -2 && !_report.IsSkip)
                                                    {
                                                        _report.IsSkip = true;
                                                        _report.SkipReason = "Comp. Out Of Bound After Rotate";
                                                    }
                                                    
                                                }
                                            }

                                            // Runs after row i has been judged, so it only changes
                                            // the values stored for display and not the verdict.
                                            // The checks above already ignore disabled flags.
                                            if (!_results[i].Device.IsEOCVEnabled)
                                            {
                                                _results[i].EOCV.IsPass = -1;
                                                _results[i].EOCV.IsPolarityPass = -1;
                                            }

                                            if (!_results[i].Device.IsPolarityEnabled)
                                            {
                                                _results[i].Polarity.IsPass = -1;
                                            }
                                        }

                                        // Each check must be 1 or -1. For example, EOCV -1
                                        // (disabled) with polarity 1 passes, while either check at
                                        // 0 fails.
                                        _report.IsPass = (_report.IsEOCVPass == 1 || _report.IsEOCVPass == -1) &&
                                                         (_report.IsPolarityPass == 1 || _report.IsPolarityPass == -1);
                                        // Skip takes priority over pass and fail, so each group
                                        // adds to exactly one counter.
                                        if (_report.IsSkip)
                                        {
                                            totalSkip = totalSkip + 1;
                                        }
                                        else if (_report.IsPass)
                                        {
                                            totalPass = totalPass + 1;
                                        }
                                        else
                                        {
                                            totalFail = totalFail + 1;
                                        }

                                        inspectionResults.Add(_report);
                                        
                                        // Clearing _first makes the next kept row open a new
                                        // group.
                                        groupRowCount = 0;
                                        _first = null;
                                        _results.Clear();
                                     }

                                }
                                else
                                {
                                    // A row that differs from the group's first row closes the
                                    // open group of one to three rows as a pass, then becomes the
                                    // first row of a new group with a count of 1.
                                    NegativeTestViewModel _report = new NegativeTestViewModel(_first.Comp);
                                    _report.RawInspectionRows.AddRange(_results);
                                    
                                    _report.IsPass = true;  
                                    totalPass = totalPass + 1;
                                    inspectionResults.Add(_report);
                                    _results.Clear();
                                    _results.Add(_parsedResult);
                                    _first = _parsedResult;
                                    groupRowCount = 1;
                                }
                            }
                        }
                        lineNumber++;
                    }

                    // A group still pending at the end of the file is reported like a group that
                    // breaks before four rows.
                    if (_first != null)
                    {
                        // Not reached when an exception leaves the loop, so a group still open at
                        // that point is dropped.
                        NegativeTestViewModel _report = new NegativeTestViewModel(_first.Comp);
                        _report.RawInspectionRows.AddRange(_results);
                        _report.IsPass = true;
                        totalPass = totalPass + 1;
                        inspectionResults.Add(_report);
                    }
                }
                catch (Exception ex)
                {
                    // Relative path, so the log lands in the process's current working directory.
                    // Reports already added stay in the list.
                    File.AppendAllText("jpLog.txt", ex.ToString());
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null for lines with fewer than twelve fields or any failure. Unparseable numeric
        /// fields fall back to 0.
        /// </summary>
        private static InspectionResult ParseNegativeTestResult(string line)
        {
            InspectionResult _res = null;

            char[] chr = { ' ' };
            try
            {
                // Only the space character separates fields, and runs of spaces collapse. Fields 0
                // to 3 build the component (field 3 also names the device type), fields 4 to 11
                // are integers, and fields after index 11 are ignored.
                string[] _splittedString = (line.Split(chr, StringSplitOptions.RemoveEmptyEntries));

                if (_splittedString.Count() >= 12)
                {
                    int orientation = 0;
                    int.TryParse(_splittedString[4], out orientation);

                    int isEocvEnable = 0;
                    int isEocvPass = 0;
                    int isPolarityEnable = 0;
                    int isPolarityPass = 0;
                    int occlusion = 0;
                    int polarity = 0;
                    int oriScore = 0;

                    int.TryParse(_splittedString[5], out isEocvEnable);
                    int.TryParse(_splittedString[6], out isEocvPass);
                    int.TryParse(_splittedString[7], out occlusion);
                    int.TryParse(_splittedString[8], out oriScore);
                    int.TryParse(_splittedString[9], out isPolarityEnable);
                    // Field 10 is passed as a raw integer, not turned into a flag, so values other
                    // than 0 and 1 reach PolarityResult unchanged.
                    int.TryParse(_splittedString[10], out isPolarityPass);
                    int.TryParse(_splittedString[11], out polarity);

                    Component _comp = new Component(_splittedString[0], _splittedString[1],
                                                _splittedString[2], _splittedString[3], orientation);

                    // Fields 5, 6 and 9 are flags and are treated as true only when they equal
                    // exactly 1.
                    DeviceType _dev = new DeviceType(_splittedString[3], isEocvEnable == 1,
                                                        isEocvPass == 1, isPolarityEnable == 1);

                    EOCVResult _eocv = new EOCVResult(occlusion, oriScore, 0, 0);
                    PolarityResult _polarity = new PolarityResult(isPolarityPass, polarity, 0, 0, 0, 0);

                    _res = new InspectionResult(_comp, _dev, _polarity, _eocv);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and null is returned, and ReadNegativeFile then skips
                // the line.
                File.AppendAllText("jpLog.txt", ex.ToString());
            }

            return _res;
        }
    }
}
