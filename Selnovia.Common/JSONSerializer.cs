/*
 * Serialises any object to JSON with Json.NET. Properties that would loop back to an object
 * already being written are skipped instead of throwing.
 */
using System;
using Newtonsoft.Json;

namespace Selnovia.Common
{
    /// <summary>
    /// 对象序列化为JSON(操作日志)
    /// </summary>
    public static class JSONSerializer
    {
        public static string ToJSON(object obj)
        {
            return JsonConvert.SerializeObject(obj, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
        }
    }
}
