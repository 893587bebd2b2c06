/*
 * Outcome of RtEmail.SendAsync: IsSuccess starts false, Step records the last stage reached, and
 * ExceptionType is null whenever no exception is stored.
 */
using System;

namespace EntityServices.EmailClasses
{
    public class RtEmailResult
    {
        public RtEmailResult() 
        {
            IsSuccess = false;
            Step = string.Empty;
            Message = string.Empty;
        }
        public bool IsSuccess { get; set; }
        public string Step { get; set; }
        public string Message { get; set; }
        public Exception Exception { get; set; }
        /// <summary>
        /// This is computed on every read from Exception, so it is never out of step with the
        /// stored exception.
        /// </summary>
        public Type ExceptionType => Exception?.GetType();
    }
}
