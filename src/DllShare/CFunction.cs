/*
 * Converts stored setting values: null becomes an empty string, and anything whose text does not
 * parse as a boolean becomes false.
 */
namespace DllShare
{
    public class CFunction
    {
        /// <summary>
        /// boolに変換(レジストリ値は未保存なら既定値のbool、保存済みなら"True"/"False"の文字列)
        /// </summary>
        public static bool ObjectToBool(object Value)
        {
            bool Result;
            // A saved "True" and a default bool true give the same text; TryParse ignores case,
            // and on failure leaves Result false, e.g. for "yes" or "".
            bool.TryParse(ObjectToString(Value), out Result);
            return Result;
        }

        /// <summary>
        /// 文字列に変換(nullは"")
        /// </summary>
        public static string ObjectToString(object Value)
        { return Value == null ? "" : Value.ToString(); }
    }
}
