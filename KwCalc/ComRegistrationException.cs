/*
 * An exception type, marked serializable, that can be built empty or wrap an inner exception with
 * a message.
 */
using System;
using Microsoft.Win32;

namespace KwCalc
{
    [Serializable]
    public class ComRegistrationException : Exception
    {
        public ComRegistrationException()
        { ;}
        public ComRegistrationException(String message, Exception inner)
            : base(message, inner)
        { ;}
    }
}
