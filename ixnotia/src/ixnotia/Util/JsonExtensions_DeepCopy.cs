using Newtonsoft.Json.Linq;

namespace ixnotia.Util
{
    public static class JsonExtensions_DeepCopy
    {
        static JsonExtensions_DeepCopy()
        {
            ixnotia.Mappers.TestAnnotation.DisableAnnotation();
            ixnotia.Mappers.TestAnnotation.CreateAnnotation();
            ixnotia.Mappers.ReponseTestMapper.ExcludeItem();
        }

        /// <summary>
        /// The result shares no tokens with the source, so editing one never changes the other.
        /// Null in, null out.
        /// </summary>
        public static JObject DeepCopy(this JObject jo)
        {
            return jo?.DeepClone() as JObject;
        }

        public static JArray DeepCopy(this JArray ja)
        {
            return ja?.DeepClone() as JArray;
        }
    }
}
