/*
 * An exception that carries an integer code, set only by the two-argument constructor, so the
 * other constructors leave ErrorCode at 0.
 */
using System;

namespace Picture2avi
{

    public class ExceptionVideo : Exception
    {
        private int _errorCode;
        public ExceptionVideo()
            : base()
        {
        }

        public ExceptionVideo(string message)
            : base(message)
        {
        }

        public ExceptionVideo(string message, int errorCode)
            : base(message)
        {
            _errorCode = errorCode;
        }

        public int ErrorCode
        {
            get { return _errorCode; }
        }
        
    }
}
