/*
 * Checks that V510Database builds its folder paths under the root given to Reset and maps a .dat
 * file to its OCV model path. It also checks that V510Machine is one shared instance whose
 * background thread creates a second wrapper distinct from the first.
 */
using System.IO;
using BusinessLayerM.Application;
using Xunit;

namespace BusinessLayerM.Tests
{
    public class ApplicationTests
    {
        [Fact]
        public void DatabaseDerivesFoldersFromRootAndModelPathFromDatFile()
        {
            V510Database _database = new V510Database();
            _database.Reset(@"C:\m");

            Assert.Equal(@"C:\m\cad", _database.CadFolder);
            Assert.Equal(@"C:\m\data", _database.DataFolder);
            Assert.Equal(@"C:\m\img", _database.AlgorithmImage);
            Assert.Equal(@"C:\m\data\OCV\Models", _database.OcvModelFolder);
            Assert.Equal(@"C:\m\data\ocr\Models", _database.OcrModelFolder);
            Assert.Equal(@"C:\m\data\GPM\Models", _database.GpmModelFolder);
            Assert.Equal(@"C:\m\AOCIdb", _database.OciDbFolder);
            Assert.Equal(@"C:\m\data\database_map.txt", _database.DatabaseMapFilePath);

            // The .dat file sits in a folder x under the root, and the expected model path drops
            // that folder and the extension, so root\x\a.dat maps to root\data\OCV\Models\a.
            string _root = Path.Combine(Path.GetTempPath(), "m");
            Assert.Equal(_root + @"\data\OCV\Models\a",
                V510Database.GetOcvModelPathFromDatFilePath(Path.Combine(_root, "x", "a.dat")));
        }

        [Fact]
        public void MachineIsOneInstanceAndItsThreadMakesASecondWrapper()
        {
            V510Machine _machine = V510Machine.Instance;
            Assert.Same(_machine, V510Machine.Instance);
            Assert.NotNull(_machine.V510ComWrapper);

            // Joining waits for the worker to end, so the multithread wrapper is already set when
            // it is asserted.
            _machine.initThread();
            _machine.BgWorkerThread.Join();

            Assert.NotNull(_machine.V510ComWrapper_MultiThread);
            Assert.NotSame(_machine.V510ComWrapper, _machine.V510ComWrapper_MultiThread);
        }
    }
}
