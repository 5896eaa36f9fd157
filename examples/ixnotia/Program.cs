/*
 * Dispatches on the first argument to one group of ixnotia helpers and prints the output. Every
 * job needs at least one argument after its name. Post and regex also read args[2], and regex
 * reads args[3] too, so leaving one out makes the index throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ixnotia.Http;
using ixnotia.Http.Helper;
using ixnotia.Util;
using Newtonsoft.Json.Linq;

// Calls the ixnotia jobs on command-line input and prints the results.
static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.WriteLine("usage: ixnotia-example json '<json>' | hash <text> [key] | file <path> | http <url> | post <url> <json> | regex <text> <(?P<name>...)> <name>");
            return 1;
        }
        string a = args[1];
        switch (args[0])
        {
            case "json":
                JObject jo = a.ReadStr();
                Console.WriteLine(JsonHelper.Dumps(jo));
                Console.WriteLine("keys: " + new List<string>(((IDictionary<string, JToken>)jo).Keys).JoinByComma());
                break;
            case "hash":
                // Encryption and decryption use the same choice of key (the given one, or none),
                // so the "back" line shows the round trip.
                string enc = args.Length > 2 ? DESEncrypt.Encrypt(a, args[2]) : DESEncrypt.Encrypt(a);
                Console.WriteLine("md5:    " + StoneFuns.GetMd5(a));
                Console.WriteLine("sha1:   " + ShaEncrypt.GetSha1(a));
                Console.WriteLine("sha256: " + ShaEncrypt.GetSha256(a));
                Console.WriteLine("des:    " + enc);
                Console.WriteLine("back:   " + (args.Length > 2 ? DESEncrypt.Decrypt(enc, args[2]) : DESEncrypt.Decrypt(enc)));
                break;
            case "file":
                Console.WriteLine("exists: " + FileSystemEx.FileExist(a));
                Console.WriteLine("name:   " + FileSystemEx.GetOnlyFileName(a) + "  base: " + FileSystemEx.GetOnlyBase(a) + "  ext: " + FileSystemEx.GetOnlyExt(a));
                // The line count and MD5 are computed only when the file exists, so a missing path
                // prints just the name parts.
                if (FileSystemEx.FileExist(a)) Console.WriteLine("lines:  " + File.ReadAllLines(a).Length + "  md5: " + StoneFuns.GetMd5(FileSystemEx.ReadFile(a)));
                break;
            case "http":
            case "post":
                // Both calls pass the same two numbers after the URL; for POST, args[2] is sent as
                // the body with a JSON content type.
                HttpResult r = args[0] == "http" ? RequestEx.Get(a, 3, 10) : RequestEx.Post(a, args[2], 3, 10, "application/json");
                // StatusCode is cast to int so the numeric code, for example 200, prints before
                // its description.
                Console.WriteLine($"{(int)r.StatusCode} {r.StatusDescription}");
                Console.WriteLine(r.Html);
                break;
            case "regex":
                // args[2] is a pattern using the (?P<name>...) group form shown in the usage line,
                // and args[3] names the group whose value is printed.
                Console.WriteLine(RegexEx.Group(a, args[2], args[3]));
                break;
            default:
                Console.WriteLine("unknown job: " + args[0]);
                return 1;
        }
        return 0;
    }
}
