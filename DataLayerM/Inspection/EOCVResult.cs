/*
 * Holds one row's EOCV outcome as plain integer codes fixed by the constructor. IsPass and
 * IsPolarityPass can be read and overwritten later, so a reader can restamp a row after building
 * it. Nothing is validated, so any int is accepted, not only the three documented codes.
 */
namespace DataLayerM.Inspection
{
    /// <summary>
    /// EOCV result of one inspected row. IsPass and IsPolarityPass: 1 pass, 0 fail, -1 disabled.
    /// </summary>
    public class EOCVResult
    {
        #region Private Members
        private int _isPass;
        private int _isPolarityPass;
        private int _occlusionScore;
        private int _polarityScore;
        #endregion

        #region Constructor
        public EOCVResult(int isPass, int isPolarityPass, int occlusionScore, int polarityScore)
        {
            _isPass = isPass;
            _isPolarityPass = isPolarityPass;
            _occlusionScore = occlusionScore;
            _polarityScore = polarityScore;
        }
        #endregion

        #region Public Properties
        public int IsPass
        {
            get
            {
                return _isPass;
            }

            set
            {
                _isPass = value;
            }
        }

        /// <summary>
        /// This belongs to the EOCV result and is separate from PolarityResult.IsPass on the same
        /// row.
        /// </summary>
        public int IsPolarityPass
        {
            get
            {
                return _isPolarityPass;
            }

            set
            {
                _isPolarityPass = value;
            }
        }
        #endregion
    }
}
