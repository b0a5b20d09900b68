/*
 * Holds one row's polarity outcome: a pass code plus the match offsets, angle and score handed to
 * the constructor. Only the pass code is exposed, and it is writable, so it is the one value
 * callers judge a row by. The -2 code is the case the reader turns into a skipped component.
 */
namespace DataLayerM.Inspection
{
    /// <summary>
    /// Polarity result of one inspected row. IsPass: 1 pass, 0 fail, -2 out of bound after
    /// rotate, -1 disabled.
    /// </summary>
    public class PolarityResult
    {
        #region Private Members
        private int _isPass;
        private int _polarity;
        private int _offsetX;
        private int _offsetY;
        private int _angle;
        private int _score;
        #endregion

        #region Constructor
        public PolarityResult(int isPass, int polarity, int offsetX, int offsetY, int angle, int score)
        {
            _isPass = isPass;
            _polarity = polarity;
            _offsetX = offsetX;
            _offsetY = offsetY;
            _angle = angle;
            _score = score;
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
        #endregion
    }
}
