/*
 * Exception for failed address verification. It offers the usual four constructors, including the
 * protected one that lets the runtime rebuild the exception from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace CyviRix
{
    [Serializable]
    public class AddressVerificationException : Exception
    {
        public AddressVerificationException()
        {
        }

        public AddressVerificationException(string message) : base(message)
        {
        }

        public AddressVerificationException(string message, Exception inner) : base(message, inner)
        {
        }

        protected AddressVerificationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
