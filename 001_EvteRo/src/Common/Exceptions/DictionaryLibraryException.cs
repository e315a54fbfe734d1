/*
 * Exception for dictionary library errors that carries only a message; the protected constructor
 * rebuilds it during deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace EvteRo.Common.Exceptions
{
    [Serializable]
    public class DictionaryLibraryException : Exception
    {
        public DictionaryLibraryException(String message)
            : base(message)
        {
        }

        protected DictionaryLibraryException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    }
}
