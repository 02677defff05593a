// Stands in for the Java class net.evletro.common.error.EvletroError of the Kotlin library
// net.evletro.common: the error a refused call answers with.
using System;

namespace jvm.net.evletro.common.error
{
    public class EvletroError : Exception
    {
        public EvletroError(int code, string message, string tag) : base(message)
        {
            this.code = code;
            this.message = message;
            this.tag = tag;
        }

        public int code { get; }
        public string message { get; }
        public string tag { get; }
    }
}
