/*
 * OpenTDException subclass, marked Serializable, whose one constructor passes its message to the
 * base.
 */
namespace OpenTDv63
{
    using System;

    [Serializable]
    public class BadDataException : OpenTDException
    {
        public BadDataException(string msg) : base(msg)
        {
        }
    }
}
