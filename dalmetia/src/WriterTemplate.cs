/*
 * Holds one static slot for a shared instance, null until assigned.
 */
using ixnotia;

using dalmetia;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Newtonsoft.Json.Linq;

internal sealed class WriterTemplate
{
    internal static WriterTemplate TestDatabase;

}
