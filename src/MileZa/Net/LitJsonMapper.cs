/*
 * Converts a message table (a Hashtable whose "k" entry holds a method name and whose "v" entry
 * holds an object array) to and from JSON text in which each array element is wrapped as a one-key
 * object naming its type. ToJson writes that text by hand and picks each tag from the element's
 * exact runtime type. ToObj parses the text with LitJson and rebuilds typed values tag by tag, and
 * ParserObj does the same for a single tag and a raw value string. Tags outside the built-in
 * primitive and primitive-array set are full type names: GetType resolves them back to types, and
 * ToObject builds the instance by invoking LitJson's generic ToObject<T>(string) through
 * reflection. Resolved types and closed generic methods are kept in static caches keyed by tag,
 * and the static constructor registers LitJson exporters and importers before any member is used.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace MileZa.Net
{
    /// <summary>
    /// Holds no instance state; all members are static, and the dictionaries below are shared by
    /// every caller.
    /// </summary>
    public class LitJsonMapper
    {
        public static readonly string MARK_ARRAY = "[]";
        /// <summary>
        /// Key of the method-name entry; ToJson writes it first, and ToObj converts its value to a
        /// plain string.
        /// </summary>
        public static readonly string KEY_METHOD = "k";
        /// <summary>
        /// Key of the object-array entry; ToJson reads an object[] from it, and ToObj replaces the
        /// parsed JSON array under it with a rebuilt object[].
        /// </summary>
        public static readonly string KEY_OBJECTS = "v";
        /// <summary>
        /// Tag written for a null element; both readers turn an element with this tag back into
        /// null and ignore its value.
        /// </summary>
        public static readonly string TYPENAME_OBJECT = "object";
        public static readonly string TYPENAME_STRING = "string";
        public static readonly string TYPENAME_BYTE = "byte";
        public static readonly string TYPENAME_INT = "int";
        public static readonly string TYPENAME_LONG = "long";
        public static readonly string TYPENAME_SHORT = "short";
        public static readonly string TYPENAME_FLOAT = "float";
        public static readonly string TYPENAME_DOUBLE = "double";
        public static readonly string TYPENAME_SBYTE = "byte";
        public static readonly string TYPENAME_BYTE_ARRAY = "byte[]";
        public static readonly string TYPENAME_STRING_ARRAY = "string[]";
        public static readonly string TYPENAME_INT_ARRAY = "int[]";
        public static readonly string TYPENAME_LONG_ARRAY = "long[]";
        public static readonly string TYPENAME_SHORT_ARRAY = "short[]";
        public static readonly string TYPENAME_FLOAT_ARRAY = "float[]";
        public static readonly string TYPENAME_DOUBLE_ARRAY = "double[]";
        public static readonly string TYPENAME_SBYTE_ARRAY = "byte[]";

        /// <summary>
        /// ToJson compares these with == against obj.GetType(), so only exact types match; for
        /// example a boxed enum whose underlying type is int does not match TYPE_INT32 and falls
        /// through to the full-type-name branch.
        /// </summary>
        public static readonly Type TYPE_STRING = typeof(string);
        public static readonly Type TYPE_INT8 = typeof(byte);
        public static readonly Type TYPE_INT16 = typeof(short);
        public static readonly Type TYPE_INT32 = typeof(int);
        public static readonly Type TYPE_INT64 = typeof(long);
        public static readonly Type TYPE_FLOAT = typeof(float);
        public static readonly Type TYPE_DOUBLE = typeof(double);
        public static readonly Type TYPE_SBYTE = typeof(sbyte);
        public static readonly Type TYPE_BYTE_ARRAY = typeof(byte[]);
        public static readonly Type TYPE_STRING_ARRAY = typeof(string[]);
        public static readonly Type TYPE_INT16_ARRAY = typeof(short[]);
        public static readonly Type TYPE_INT32_ARRAY = typeof(int[]);
        public static readonly Type TYPE_INT64_ARRAY = typeof(long[]);
        public static readonly Type TYPE_FLOAT_ARRAY = typeof(float[]);
        public static readonly Type TYPE_DOUBLE_ARRAY = typeof(double[]);
        public static readonly Type TYPE_SBYTE_ARRAY = typeof(sbyte[]);
        /// <summary>
        /// Set during static initialization; ToObject closes it over a concrete type with
        /// MakeGenericMethod, and it stays null if no matching overload is found.
        /// </summary>
        private static MethodInfo toObjectMethod = GetToObjectMethod();//LitJson 的 ToObject(string) 泛型方法
        /// <summary>
        /// Keyed by the tag text; an entry is added the first time a tag is used and is never
        /// removed.
        /// </summary>
        private static Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();//ToObject的方法缓存
        /// <summary>
        /// Maps a tag to the Type that GetType resolved for it; filled lazily and never cleared.
        /// </summary>
        private static Dictionary<string, Type> typeCache = new Dictionary<string, Type>();//Type的缓存

        /// <summary>
        /// These registrations go to LitJson's static JsonMapper, so they also apply to every other
        /// JsonMapper call in the process, including ToRawJson.
        /// </summary>
        static LitJsonMapper()
        {
            // A float is widened to double and written through the writer's double overload.
            LitJson.JsonMapper.RegisterExporter<float>((obj, writer) =>
            {
                writer.Write((double)Convert.ToSingle(obj));
            });
            // Doubles go through the same double overload, matching how floats are written.
            LitJson.JsonMapper.RegisterExporter<double>((obj, writer) =>
            {
                writer.Write(Convert.ToDouble(obj));
            });

            // When LitJson reads a JSON real into a float member, the parsed double is narrowed
            // with Convert.ToSingle.
            LitJson.JsonMapper.RegisterImporter<double, float>(Convert.ToSingle);
            // Likewise, a JSON integer read as int is widened when the target member is long, so 5
            // fills a long field as 5L.
            LitJson.JsonMapper.RegisterImporter<int, long>(input =>
            {
                return Convert.ToInt64(input);
            });
        }

        // 获取类型的反射对象，为了优化执行动态查找类型的效率
        private static Type GetType(string typeName)
        {
            Type type;
            // On a cache miss, the name is resolved against this class's own assembly only, so
            // types defined in other assemblies are not found here.
            if (!typeCache.TryGetValue(typeName, out type))
            {
                // Only the message classes of namespace net, and their arrays, are made from a type name.
                type = typeName.StartsWith("net.") ? typeof(LitJsonMapper).Assembly.GetType(typeName) : null;
                // The result is cached even when it is null, so a name that did not resolve is not
                // looked up again and later calls return the same null.
                typeCache.Add(typeName, type);
            }
            return type;
        }

        // 调用ToObject方法，所有的C#类型使用此方法实例化
        public static object ToObject(string typeName, JsonData jsonData)
        {
            MethodInfo method;
            // On the first call with a tag, the tag is resolved to a Type and LitJson's
            // ToObject<T>(string) is closed over it, so later calls with that tag skip both
            // reflection steps.
            if (!methodCache.TryGetValue(typeName, out method))
            {
                method = toObjectMethod.MakeGenericMethod(GetType(typeName));
                methodCache.Add(typeName, method);
            }
            // The JsonData is serialized back to text because the chosen overload takes a string,
            // and LitJson then parses it into T; exceptions raised inside reach the caller wrapped
            // in TargetInvocationException by MethodInfo.Invoke.
            return method.Invoke(null, new object[] { jsonData.ToJson() });
        }

        // 获取 LitJson 的 ToObject 的方法信息
        private static MethodInfo GetToObjectMethod()
        {
            MethodInfo rtn = null;
            // Scans JsonMapper's public methods for a generic method named ToObject whose first
            // parameter is a string; the first match wins, and null is returned when none matches.
            var methods = typeof(JsonMapper).GetMethods();
            foreach (var method in methods)
            {
                if (method.Name == "ToObject" && method.IsGenericMethod)
                {
                    var pars = method.GetParameters();
                    // Generic overloads whose first parameter is some other type are passed over
                    // by this check.
                    var par = pars[0].ParameterType;
                    if (par == typeof(string))
                    {
                        rtn = method;
                        break;
                    }
                }
            }
            return rtn;
        }

        #region 序列化
        /**
         * 1. 序列化为Json字符串 
         * 2. 这里思路:将字符串中的off和array数组通过C#对象的方式进行打包,以保证数据的完整性
         * 3. 这里序列化的字符串数据协议为:
         *   {"k":"XPackage","v":[ { "byte":1 }, { "int":5 }, { "XXX":{"成员":"值"}} ]}
         *  其中一般类型的数据为:[ { "byte":1 }, { "int":5 } ]
         *  其他类型的数据为:[ { "XXX":{"成员":"值"}} ]
         */
        public static string ToJson(Hashtable rawTable)
        {
            // For a table with "k" = "Login" and "v" = { 5, "a", null }, the result is
            // {"k":"Login","v": [{"int":5},{"string":"a"},{"object":null}]}, with a space after
            // "v": on this path but not on the empty path.
            StringBuilder sb_body = new StringBuilder("{");
            // The method name goes first, followed by the comma that the "v" entry relies on in
            // both return paths.
            sb_body.Append("\"").Append(KEY_METHOD).Append("\":\"").Append(rawTable[KEY_METHOD]).Append("\",");
            StringBuilder sb_objs = new StringBuilder("[");
            // A missing "v" key yields null and takes the empty branch; a value that is not an
            // object[] throws InvalidCastException, though string[] passes through array
            // covariance.
            object[] objArray = (object[])rawTable[KEY_OBJECTS];
            // 没有任意对象数据的情况
            if (objArray == null || objArray.Length == 0)
            {
                // A null or empty array produces {"k":"...","v":[]}, which ToObj reads back as an
                // empty object[].
                sb_body.Append("\"").Append(KEY_OBJECTS).Append("\":[]");
                sb_body.Append("}");
                return sb_body.ToString();
            }
            // 有对象数据的情况
            for (int i = 0; i < objArray.Length; i++)
            {
                // A comma goes before every element except the first.
                if (i != 0)
                {
                    sb_objs.Append(",");
                }
                object obj = objArray[i];
                if (obj == null)
                {
                    // A null element keeps its place in the array under the object tag with a JSON
                    // null value.
                    sb_objs.Append("{\"" + TYPENAME_OBJECT + "\":null}");
                    continue;
                }
                // Dispatch is on the exact runtime type, checked in a fixed order; the first equal
                // type chooses the tag.
                Type objType = obj.GetType();
                if (TYPE_STRING == objType)
                {
                    // LitJson writes no bare value at the top level: the string goes as an array's only element, brackets cut off.
                    string strJson = JsonMapper.ToJson(new string[] { (string)obj });
                    // For example, "a\"b" becomes ["a\"b"], and cutting off the first and last
                    // characters leaves the escaped literal "a\"b".
                    sb_objs.Append("{\"" + TYPENAME_STRING + "\":" + strJson.Substring(1, strJson.Length - 2) + "}");
                }
                else if (TYPE_INT8 == objType)
                {
                    // Integer types are appended with their default ToString text, so (byte)200
                    // gives {"byte":200}.
                    sb_objs.Append("{\"" + TYPENAME_BYTE + "\":" + obj + "}");
                }
                else if (TYPE_INT16 == objType)
                {
                    sb_objs.Append("{\"" + TYPENAME_SHORT + "\":" + obj + "}");
                }
                else if (TYPE_INT32 == objType)
                {
                    sb_objs.Append("{\"" + TYPENAME_INT + "\":" + obj + "}");
                }
                else if (TYPE_INT64 == objType)
                {
                    sb_objs.Append("{\"" + TYPENAME_LONG + "\":" + obj + "}");
                }
                else if (TYPE_FLOAT == objType)
                {
                    // Reals use the invariant culture, so the decimal separator is always a dot:
                    // 1.5f gives {"float":1.5} even under a culture that writes 1,5.
                    sb_objs.Append("{\"" + TYPENAME_FLOAT + "\":" + Convert.ToString(obj, CultureInfo.InvariantCulture) + "}");
                }
                else if (TYPE_DOUBLE == objType)
                {
                    sb_objs.Append("{\"" + TYPENAME_DOUBLE + "\":" + Convert.ToString(obj, CultureInfo.InvariantCulture) + "}");
                }
                else if (TYPE_SBYTE == objType)
                {
                    sb_objs.Append("{\"" + TYPENAME_SBYTE + "\":" + obj + "}");
                }
                else if (TYPE_INT32_ARRAY == objType)
                {
                    // Primitive arrays are serialized whole by LitJson, so new int[]{1,2} gives
                    // {"int[]":[1,2]}.
                    sb_objs.Append("{\"" + TYPENAME_INT_ARRAY + "\":" + JsonMapper.ToJson(obj) + "}");
                }
                else if (TYPE_INT64_ARRAY == objType)
                {
                    sb_objs.Append("{\"" + TYPENAME_LONG_ARRAY + "\":" + JsonMapper.ToJson(obj) + "}");
                }
                else if (TYPE_INT16_ARRAY == objType)
                {
                    sb_objs.Append("{\"" + TYPENAME_SHORT_ARRAY + "\":" + JsonMapper.ToJson(obj) + "}");
                }
                else if (TYPE_FLOAT_ARRAY == objType)
                {
                    sb_objs.Append("{\"" + TYPENAME_FLOAT_ARRAY + "\":" + JsonMapper.ToJson(obj) + "}");
                }
                else if (TYPE_DOUBLE_ARRAY == objType)
                {
                    sb_objs.Append("{\"" + TYPENAME_DOUBLE_ARRAY + "\":" + JsonMapper.ToJson(obj) + "}");
                }
                else if (TYPE_STRING_ARRAY == objType)
                {
                    sb_objs.Append("{\"" + TYPENAME_STRING_ARRAY + "\":" + JsonMapper.ToJson(obj) + "}");
                }
                else if (TYPE_BYTE_ARRAY == objType)
                {
                    sb_objs.Append("{\"" + TYPENAME_BYTE_ARRAY + "\":" + JsonMapper.ToJson(obj) + "}");
                }
                else if (TYPE_SBYTE_ARRAY == objType)
                {
                    sb_objs.Append("{\"" + TYPENAME_SBYTE_ARRAY + "\":" + JsonMapper.ToJson(obj) + "}");
                }
                else
                {
                    // Any other type is tagged with its full name from Type.ToString, so a class
                    // Login in namespace net gives {"net.Login":{...}} and an array of it is
                    // tagged "net.Login[]"; GetType can resolve such a tag later only if it starts
                    // with "net." and names a type in this assembly.
                    sb_objs.Append("{\"" + objType.ToString() + "\":" + JsonMapper.ToJson(obj) + "}");
                }
            }
            sb_objs.Append("]");
            // The object list is appended after the method entry, and the outer object is then
            // closed.
            sb_body.Append("\"").Append(KEY_OBJECTS).Append("\": ").Append(sb_objs);
            sb_body.Append("}");
            return sb_body.ToString();
        }
        #endregion

        #region 反序列化

        // 反序列化指定类型，如果空返回null
        public static object ParserObj(string typeName, string val)
        {
            object obj = null;
            // val is raw text here, not JsonData: scalar tags parse it directly, while array tags
            // and type-name tags parse it as JSON first; a tag matching none of the built-in names
            // is treated as a type name, as in ToObj.
            if (TYPENAME_OBJECT == typeName)
            {
                // The object tag ignores val and yields null.
                obj = null;
            }
            else if (TYPENAME_STRING == typeName)
            {
                // The string tag returns val as given, with no JSON unquoting, so val must be the
                // bare text.
                obj = val;
            }
            else if (TYPENAME_BYTE == typeName)
            {
                // Integer tags throw FormatException on non-numeric text and OverflowException
                // when out of range, for example "300" for byte.
                obj = byte.Parse(val);
            }
            else if (TYPENAME_SHORT == typeName)
            {
                obj = short.Parse(val);
            }
            else if (TYPENAME_INT == typeName)
            {
                obj = int.Parse(val);
            }
            else if (TYPENAME_LONG == typeName)
            {
                obj = long.Parse(val);
            }
            else if (TYPENAME_FLOAT == typeName)
            {
                // Reals are parsed with the invariant culture, matching how ToJson writes them, so
                // "1.5" reads as 1.5 in every culture.
                obj = float.Parse(val, CultureInfo.InvariantCulture);
            }
            else if (TYPENAME_DOUBLE == typeName)
            {
                obj = double.Parse(val, CultureInfo.InvariantCulture);
            }
            else if (TYPENAME_BYTE_ARRAY == typeName)
            {
                // val must be JSON array text such as "[1,2]"; the result array is sized from its
                // element count.
                JsonData jd = JsonMapper.ToObject(val);
                byte[] arr = new byte[jd.Count];
                for (int i = 0; i < jd.Count; i++)
                {
                    // A JSON null element is skipped and leaves the default 0 at that index, so
                    // "[1,null,3]" gives {1,0,3}.
                    if (jd[i] == null)
                        continue;
                    arr[i] = byte.Parse((string)jd[i].ToString());
                }
                obj = arr;
            }
            else if (TYPENAME_INT_ARRAY == typeName)
            {
                JsonData jd = JsonMapper.ToObject(val);
                int[] arr = new int[jd.Count];
                for (int i = 0; i < jd.Count; i++)
                {
                    if (jd[i] == null)
                        continue;
                    arr[i] = int.Parse((string)jd[i].ToString());
                }
                obj = arr;
            }
            else if (TYPENAME_SHORT_ARRAY == typeName)
            {
                JsonData jd = JsonMapper.ToObject(val);
                short[] arr = new short[jd.Count];
                for (int i = 0; i < jd.Count; i++)
                {
                    if (jd[i] == null)
                        continue;
                    arr[i] = short.Parse((string)jd[i].ToString());
                }
                obj = arr;
            }
            else if (TYPENAME_LONG_ARRAY == typeName)
            {
                JsonData jd = JsonMapper.ToObject(val);
                long[] arr = new long[jd.Count];
                for (int i = 0; i < jd.Count; i++)
                {
                    if (jd[i] == null)
                        continue;
                    arr[i] = long.Parse((string)jd[i].ToString());
                }
                obj = arr;
            }
            else if (TYPENAME_FLOAT_ARRAY == typeName)
            {
                JsonData jd = JsonMapper.ToObject(val);
                float[] arr = new float[jd.Count];
                for (int i = 0; i < jd.Count; i++)
                {
                    if (jd[i] == null)
                        continue;
                    arr[i] = float.Parse((string)jd[i].ToString(), CultureInfo.InvariantCulture);
                }
                obj = arr;
            }
            else if (TYPENAME_DOUBLE_ARRAY == typeName)
            {
                JsonData jd = JsonMapper.ToObject(val);
                double[] arr = new double[jd.Count];
                for (int i = 0; i < jd.Count; i++)
                {
                    if (jd[i] == null)
                        continue;
                    arr[i] = double.Parse((string)jd[i].ToString(), CultureInfo.InvariantCulture);
                }
                obj = arr;
            }
            else if (TYPENAME_STRING_ARRAY == typeName)
            {
                JsonData jd = JsonMapper.ToObject(val);
                string[] arr = new string[jd.Count];
                for (int i = 0; i < jd.Count; i++)
                {
                    if (jd[i] == null)
                        continue;
                    // For strings, a null element stays null in the result array.
                    arr[i] = jd[i].ToString();
                }
                obj = arr;
            }
            else
            {
                // Any other tag is a type name: val is parsed to JsonData, and an array type whose
                // data re-serializes to the empty string becomes a zero-length array of its
                // element type instead of going through ToObject.
                JsonData jd = JsonMapper.ToObject(val);
                Type type = GetType(typeName);
                if (type.IsArray && jd.ToJson() == string.Empty)
                {
                    Array arr = Array.CreateInstance(type.GetElementType(), 0);
                    obj = arr;
                }
                else
                {
                    // Otherwise the parsed data is serialized back and handed to LitJson's
                    // ToObject<T> for the resolved type.
                    obj = ToObject(typeName, jd);
                }
            }
            return obj;
        }

        /// <summary>
        /// The inverse of ToJson: returns the parsed table with "k" replaced by its string and "v"
        /// replaced by an object[] of rebuilt values, one per tagged element, in order; any other
        /// top-level keys stay in the table as LitJson parsed them.
        /// </summary>
        public static Hashtable ToObj(string jsonTxt)
        {
            // The casts below take the values LitJson put in the table to be JsonData.
            Hashtable hash = JsonMapper.ToObject<Hashtable>(jsonTxt);
            // 得到方法名称
            JsonData methodName = (JsonData)hash[KEY_METHOD];
            // Remove comes before Add because Hashtable.Add throws on an existing key.
            hash.Remove(KEY_METHOD);
            hash.Add(KEY_METHOD, methodName.ToString());
            // 解析数组
            JsonData jsonDataArray = (JsonData)hash[KEY_OBJECTS];
            // 如果不是数组,则为空对象协议
            if (!jsonDataArray.IsArray)
            {
                // A "v" that is present but not a JSON array, such as {}, is treated as carrying
                // no values.
                hash.Remove(KEY_OBJECTS);
                hash.Add(KEY_OBJECTS, new object[0]);
                return hash;
            }
            // 实例化数组对象
            object[] objs = new object[jsonDataArray.Count];
            // Each element is expected to be a one-key object such as {"int":5}, and objs keeps
            // the elements' order.
            for (int i = 0; i < jsonDataArray.Count; i++)
            {
                // 得到数组中具体的值
                JsonData val_value = jsonDataArray[i];
                // 取得该类型
                string val_type = null;
                // Only the first key is read as the type tag; any further keys in the element are
                // ignored.
                foreach (string key in val_value.Keys)
                {
                    val_type = key;
                    break;
                }
                // 取出数值
                JsonData val = val_value[val_type];
                // The branches below mirror ParserObj but work on already parsed JsonData, so
                // array tags index val directly instead of parsing text again.
                if (TYPENAME_OBJECT == val_type)
                {
                    objs[i] = null;
                }
                else if (TYPENAME_STRING == val_type)
                {
                    // ToString on a string JsonData gives the unescaped content, so
                    // {"string":"a\"b"} yields a"b.
                    objs[i] = val.ToString();
                }
                else if (TYPENAME_BYTE == val_type)
                {
                    // Numbers are rebuilt from the JsonData's text form, so {"long":9000000000}
                    // gives 9000000000L.
                    objs[i] = byte.Parse(val.ToString());
                }
                else if (TYPENAME_SHORT == val_type)
                {
                    objs[i] = short.Parse(val.ToString());
                }
                else if (TYPENAME_INT == val_type)
                {
                    objs[i] = int.Parse(val.ToString());
                }
                else if (TYPENAME_LONG == val_type)
                {
                    objs[i] = long.Parse(val.ToString());
                }
                else if (TYPENAME_FLOAT == val_type)
                {
                    // Reals are parsed with the invariant culture, the same culture ToJson writes
                    // them with.
                    objs[i] = float.Parse(val.ToString(), CultureInfo.InvariantCulture);
                }
                else if (TYPENAME_DOUBLE == val_type)
                {
                    objs[i] = double.Parse(val.ToString(), CultureInfo.InvariantCulture);
                }
                else if (TYPENAME_BYTE_ARRAY == val_type)
                {
                    byte[] arr = new byte[val.Count];
                    for (int j = 0; j < val.Count; j++)
                    {
                        // A JSON null element leaves the array's default value at that index, as
                        // in ParserObj.
                        if (val[j] == null)
                            continue;
                        arr[j] = byte.Parse(val[j].ToString());
                    }
                    objs[i] = arr;
                }
                else if (TYPENAME_INT_ARRAY == val_type)
                {
                    int[] arr = new int[val.Count];
                    for (int j = 0; j < val.Count; j++)
                    {
                        if (val[j] == null)
                            continue;
                        arr[j] = int.Parse(val[j].ToString());
                    }
                    objs[i] = arr;
                }
                else if (TYPENAME_SHORT_ARRAY == val_type)
                {
                    short[] arr = new short[val.Count];
                    for (int j = 0; j < val.Count; j++)
                    {
                        if (val[j] == null)
                            continue;
                        arr[j] = short.Parse(val[j].ToString());
                    }
                    objs[i] = arr;
                }
                else if (TYPENAME_LONG_ARRAY == val_type)
                {
                    long[] arr = new long[val.Count];
                    for (int j = 0; j < val.Count; j++)
                    {
                        if (val[j] == null)
                            continue;
                        arr[j] = long.Parse(val[j].ToString());
                    }
                    objs[i] = arr;
                }
                else if (TYPENAME_FLOAT_ARRAY == val_type)
                {
                    float[] arr = new float[val.Count];
                    for (int j = 0; j < val.Count; j++)
                    {
                        if (val[j] == null)
                            continue;
                        arr[j] = float.Parse(val[j].ToString(), CultureInfo.InvariantCulture);
                    }
                    objs[i] = arr;
                }
                else if (TYPENAME_DOUBLE_ARRAY == val_type)
                {
                    double[] arr = new double[val.Count];
                    for (int j = 0; j < val.Count; j++)
                    {
                        if (val[j] == null)
                            continue;
                        arr[j] = double.Parse(val[j].ToString(), CultureInfo.InvariantCulture);
                    }
                    objs[i] = arr;
                }
                else if (TYPENAME_STRING_ARRAY == val_type)
                {
                    string[] arr = new string[val.Count];
                    for (int j = 0; j < val.Count; j++)
                    {
                        if (val[j] == null)
                            continue;
                        arr[j] = val[j].ToString();
                    }
                    objs[i] = arr;
                }
                else
                {
                    // Any other tag is taken as a type name and resolved through the cached
                    // GetType.
                    Type type = GetType(val_type);
                    // An array type whose JsonData re-serializes to the empty string yields a
                    // zero-length array of the element type.
                    if (type.IsArray && val.ToJson() == string.Empty)
                    {
                        Array arr = Array.CreateInstance(type.GetElementType(), 0);
                        objs[i] = arr;
                    }
                    else
                    {
                        // Objects, and arrays of other types, go through ToObject, which
                        // serializes val back to text and lets LitJson build the instance.
                        objs[i] = ToObject(val_type, val);
                    }
                }
            }
            // The JsonData array under "v" is swapped for the rebuilt values, again removing
            // before adding.
            hash.Remove(KEY_OBJECTS);
            hash.Add(KEY_OBJECTS, objs);
            return hash;
        }

        public static string ToRawJson(Hashtable rawTable)
        {
            // Serializes the whole table as plain LitJson output, without the per-element type
            // tags that ToObj reads.
            return JsonMapper.ToJson(rawTable);
        }
        #endregion
    }
}
