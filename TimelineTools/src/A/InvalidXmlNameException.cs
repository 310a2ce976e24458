using System;

namespace A
{
    /// <summary>
    /// Thrown by XmlStore when an element or attribute name, or an xpath, holds a space.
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
                // The text is always the same, whatever name caused the error.
                return IH.A(144586);
            }
        }
    }
}
