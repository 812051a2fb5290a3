/*
 * Exception that carries only a message, handed to the base Exception.
 */
using System;

namespace LorsaTra
{
    public class RMBException : Exception
    {
        public RMBException(string msg) : base(msg)
        {
        }
    }
}
