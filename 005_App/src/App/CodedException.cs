/*
 * Exception that carries a message plus an integer error code, which stays zero unless the
 * two-argument constructor supplies it.
 */
using System;

namespace App
{
    public class CodedException : Exception
    {
        private int _errorCode;

        public CodedException() { }
        public CodedException(string message) : base(message) { }
        public CodedException(string message, int errorCode) : base(message)
        {
            _errorCode = errorCode;
        }

        /// <summary>
        /// There is no setter, so the code cannot change after construction.
        /// </summary>
        public int ErrorCode
        {
            get { return _errorCode; }
        }
    }
}
