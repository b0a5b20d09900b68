/*
 * Builds and holds the folder and file paths of one job database, all derived from a single root
 * folder. Every path starts as an empty string, and Reset fills all of them at once by appending
 * fixed backslash-separated subfolder names to the root. After that, each property can be read or
 * overwritten independently, and no setter recomputes the others. The static helper works without
 * an instance: it maps a .dat file path to its OCV model path using the same data\OCV\Models
 * layout that Reset uses.
 */
using DataLayerM.Plx;

namespace BusinessLayerM.Application
{
    public class V510Database
    {
        #region Private Members
        /// <summary>
        /// Root of every derived path, but only when Reset runs; assigning RootFolder afterwards
        /// leaves the other paths pointing at the old root.
        /// </summary>
        private string _rootFolder;
        private string _cadFolder;
        private string _dataFolder;
        private string _algorithmImage;

        private string _ocvModelFolder;
        private string _ocrModelFolder;
        private string _gpmModelFolder;

        private string _ociDbFolder;

        private string _databaseMapFilePath;

        #endregion

        #region Constructor
        public V510Database()
        {
            _rootFolder = string.Empty;
            _cadFolder = string.Empty;
            _dataFolder = string.Empty;
            _algorithmImage = string.Empty;

            _ocvModelFolder = string.Empty;
            _ocrModelFolder = string.Empty;
            _gpmModelFolder = string.Empty;

            _ociDbFolder = string.Empty;

            _databaseMapFilePath = string.Empty;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Example: root "C:\job" gives CadFolder "C:\job\cad", OcvModelFolder
        /// "C:\job\data\OCV\Models" and DatabaseMapFilePath "C:\job\data\database_map.txt". A root
        /// ending in a backslash yields doubled separators, and a null root concatenates as empty,
        /// giving "\cad" and similar.
        /// </summary>
        public void Reset(string rootFolderPath)
        {
            _rootFolder = rootFolderPath;
            _cadFolder = _rootFolder + "\\cad";
            _dataFolder = _rootFolder + "\\data";
            _algorithmImage = _rootFolder + "\\img";

            _ocvModelFolder = _rootFolder + "\\data\\OCV\\Models";
            _ocrModelFolder = _rootFolder + "\\data\\ocr\\Models";
            _gpmModelFolder = _rootFolder + "\\data\\GPM\\Models";

            _ociDbFolder = _rootFolder + "\\AOCIdb";

            // Built from _dataFolder rather than the root, so this step must stay after
            // _dataFolder is assigned, or it would use the old value.
            _databaseMapFilePath = _dataFolder + "\\database_map.txt";
        }

        /// <summary>
        /// Takes the parent of the folder holding the file and appends the model subpath plus the
        /// bare file name, e.g. "C:\job\cad\board.dat" becomes "C:\job\cad", then "C:\job", then
        /// "C:\job\data\OCV\Models\board". For a file directly in a drive root, GetParent returns
        /// null and reading FullName throws.
        /// </summary>
        public static string GetOcvModelPathFromDatFilePath(string datFilePath)
        {
            string _rmExt = System.IO.Path.GetFileNameWithoutExtension(datFilePath);
            return System.IO.Directory.GetParent
                (System.IO.Path.GetDirectoryName(datFilePath)).FullName
                + @"\data\OCV\Models" + @"\" + _rmExt;
        }
        #endregion

        #region Public Properties
        public string RootFolder
        {
            get
            {
                return _rootFolder;
            }

            set
            {
                _rootFolder = value;
            }
        }

        public string CadFolder
        {
            get
            {
                return _cadFolder;
            }

            set
            {
                _cadFolder = value;
            }
        }

        public string DataFolder
        {
            get
            {
                return _dataFolder;
            }

            set
            {
                _dataFolder = value;
            }
        }

        public string AlgorithmImage
        {
            get
            {
                return _algorithmImage;
            }

            set
            {
                _algorithmImage = value;
            }
        }

        public string OcvModelFolder
        {
            get
            {
                return _ocvModelFolder;
            }

            set
            {
                _ocvModelFolder = value;
            }
        }

        public string OcrModelFolder
        {
            get
            {
                return _ocrModelFolder;
            }

            set
            {
                _ocrModelFolder = value;
            }
        }

        public string GpmModelFolder
        {
            get
            {
                return _gpmModelFolder;
            }

            set
            {
                _gpmModelFolder = value;
            }
        }

        public string OciDbFolder
        {
            get
            {
                return _ociDbFolder;
            }

            set
            {
                _ociDbFolder = value;
            }
        }

        public string DatabaseMapFilePath
        {
            get
            {
                return _databaseMapFilePath;
            }

            set
            {
                _databaseMapFilePath = value;
            }
        }
        #endregion
    }
}
