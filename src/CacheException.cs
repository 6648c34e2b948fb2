using System;
using System.Runtime.Serialization;
using TrackIt.Framework.ErrorHandling;
using TrackIt.Utility.Common.Logging;

namespace TrackIt.Business.Cache
{
    /// <summary>Represents errors that occur during the execution of the service or any of its underlying layers.</summary>
    [Serializable()]
    public class CacheException : BaseException
    {
        /// <summary>
        /// Initializes a new instance of the CacheException class
        /// </summary>
        public CacheException()
        {
            //Default constructor
        }

        /// <summary>
        /// Creates a new instance of the CacheException class.
        /// </summary>
        /// <param name="code">The ErrorCode for this exception</param>
        /// <param name="parameters">The optional parameters for this exception.</param>
        public CacheException(ErrorCode code, params Object[] parameters) : base(code, parameters) { }

        /// <summary>
        /// Creates a new instance of the CacheException class.
        /// </summary>
        /// <param name="wrappedException">The wrapped exception for this exception</param>
        /// <param name="code">The ErrorCode for this exception</param>
        /// <param name="parameters">The optional parameters for this exception.</param>
        public CacheException(Exception wrappedException, ErrorCode code, params object[] parameters) :
			base(wrappedException, code, parameters) { }

		/// <summary>
		/// Creates a new instance of the CacheException class.
		/// </summary>
		/// <param name="wrappedException">The wrapped exception for this exception</param>
		public CacheException(Exception wrappedException) : base(wrappedException) { }

        /// <summary>
        /// Creates a new instance of the CacheException class.
        /// </summary>
        /// <param name="info">The SerializationInfo containing serialization data</param>
        /// <param name="context">The StreamingContext for this exception</param>
        protected CacheException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
