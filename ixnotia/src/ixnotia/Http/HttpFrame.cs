/*
 * Declares three enums in ixnotia.Http whose members take implicit values from zero, so in each
 * one the first member is the default.
 */
using System;
using System.Runtime.Serialization.Json;
using ixnotia.Util;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace ixnotia.Http
{
    public enum PostDataType
    {
        String, Byte, FilePath
    }
    public enum ResultType
    {
        String, Byte, StringByte
    }
    
    public enum AType
    {
        Text, Img
    }
}
