using System;

namespace A
{
    /// <summary>
    /// Thrown when a specific sound format is not supported.
    /// </summary>
    public sealed class InvalidXmlNameException : Exception
    {
        /// <summary>
        /// Initializes the exception.
        /// </summary>
        public InvalidXmlNameException()
        {
        }

        /// <summary>
        /// A message that describes the current exception.
        /// </summary>
        public override string Message
        {
            get
            {
                // The text is always the same, whatever sound format caused the error.
                return IH.A(144586);
            }
        }
    }
}
