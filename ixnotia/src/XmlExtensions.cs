/*
 * Extension methods on XElement for attribute lookup, typed attribute reads with caller-supplied
 * defaults, attribute printing and path-based node lookup. No body reads its arguments. Each
 * method returns a constant, so the results never depend on the element's content or on the
 * default passed in.
 */
using System;
using System.Xml.Linq;
using System.Runtime.CompilerServices;
using ixnotia.Mappers;

public static class XmlExtensions
{
    /// <summary>
    /// Returns null for any element and attribute name. The defaultValue parameter, an empty string
    /// when omitted, is not used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetAtttEx(this XElement element, string attrName, string defaultValue = "")
    {
        return null;
    }

    // 节点是否存在该属性
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ExistAttrEx(this XElement element, string attrName)
    {
        return true;
    }

    // 打印该节点下的属性
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PrintAttrs(this XElement element)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetStringAttr(this XElement element, string attrName, string defaultValue = "")
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int GetInt32Attr(this XElement element, string attrName, int defaultValue = 0)
    {
        return 0;
    }

    /// <summary>
    /// The literal 0 converts implicitly to Int16 here, so no cast is needed for the short return
    /// type.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Int16 GetInt16Attr(this XElement element, string attrName, short defaultValue = 0)
    {
        return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool GetBoolAttr(this XElement element, string attrName, bool defaultValue = false)
    {
        return true;
    }

    //根据路径获取XML节点
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static XElement GetElementByXPathEx(this XElement element, string xpath)
    {
        return null;
    }
}
