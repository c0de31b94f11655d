/*
 * Parser that also reports its loader data format and holds a settable response type.
 */
using System;

namespace Slingshot.Rest
{
    public interface IResponseDataParser : IParser
    {
        URLDataFormat loaderDataFormat { get; }
        Type responseTypeClass { get; set; }
    }

    public enum URLDataFormat
    {
        TEXT,
        BINARY,
        VARIABLES
    }
}
