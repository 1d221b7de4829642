/*
 * Converts config text into numbers, bools, vectors, arrays and int or string pairs, and includes
 * a few formatting helpers. Lists put '|' between items, pairs and joined strings use '#', and
 * vector components use ','. The array parsers split on '|' and hand each piece to the matching
 * single-value parser. Most parsers log and return a zero or empty value for null or empty input,
 * but malformed non-empty text can still throw from Convert.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// xml 数据 转换 辅助类
/// </summary>
public static class XmlHelper
{
    /// <summary>
    /// 字符串转换int,如果字符串为空或格式不对则返回0
    /// </summary>
    public static int Str2Int(string str)
    {
        // Null or empty text gives 0 with an error log; text that is not an optional minus
        // followed by digits gives 0 with a warning, for example "12a" or "1.5".
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2Int@ string is null...");
            return 0;
        }

        if (!Regex.IsMatch(str, @"^-?\d+$"))
        {
            Debuger.LogWarning("format error: int");
            return 0;
        }

        // The regex does not limit length, so a digit string beyond int range such as "3000000000"
        // passes the check and Convert.ToInt32 throws OverflowException.
        return Convert.ToInt32(str);
    }

    /// <summary>
    /// 字符串转换int数组
    /// </summary>
    public static int[] Str2IntArray(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2IntArray@ string is null...");
            return new int[0];
        }

        // "1|2|3" becomes {1, 2, 3}; pieces are not checked, so an empty or non-numeric piece, as
        // in "1||3", makes Convert throw.
        string[] temp_array = str.Split('|');
        if (temp_array.Length < 1)
        {
            Debuger.LogError("Error: " + str + " Str2IntArray@ string format is error");
            return new int[0];
        }

        int[] array = new int[temp_array.Length];
        for (int i = 0; i < temp_array.Length; i++)
        {
            array[i] = Convert.ToInt32(temp_array[i]);
        }

        return array;
    }

    /// <summary>
    /// 字符串转换float
    /// </summary>
    public static float Str2Float(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2Float@ string is null...");
            return 0f;
        }

        // No format check: bad text throws. Parsing uses the invariant culture, so "1.5" reads the
        // same on every device.
        return Convert.ToSingle(str, CultureInfo.InvariantCulture);
    }

    ///<summary>
    /// 字符串转换bool
    /// </summary>
    public static bool Str2Bool(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2Bool@ string is null...");
            return false;
        }

        // Only "0" and "false" in any letter case read as false; every other non-empty text,
        // including "no" or "off", is true.
        if (str == "0" || str.ToLower() == "false")
        {
            return false;
        }

        return true;
    }

    public static long Str2Long(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2Long@ string is null...");
            return 0;
        }

        // Unlike Str2Int there is no format check here, so non-numeric text throws.
        return Convert.ToInt64(str);
    }

    /// <summary>
    /// 字符串转换str数组
    /// </summary>
    public static string[] Str2StrArray(string str)
    {
        // Returns an empty array without the error log that the other parsers write.
        if (string.IsNullOrEmpty(str))
        {
            return new string[0];
        }

        return str.Split('|');
    }

    /// <summary>
    /// 字符串转换Vector2,格式 "100.0f,100.0f"
    /// </summary>
    public static Vector2 Str2Vector2(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2Vector2@ string is null...");
            return Vector2.zero;
        }

        // Exactly two comma-separated parts are required: "1.5,2" gives (1.5, 2), while "1,2,3"
        // logs an error and returns zero.
        string[] temp_array = str.Split(',');
        if (temp_array.Length == 2)
        {
            return new Vector2(Convert.ToSingle(temp_array[0], CultureInfo.InvariantCulture), Convert.ToSingle(temp_array[1], CultureInfo.InvariantCulture));
        }

        Debuger.LogError("Error: " + str + " Str2Vector2@ string format is error");
        return Vector2.zero;
    }

    /// <summary>
    /// Vector2转换字符串
    /// </summary>
    public static string Vector2ToString(Vector2 vec)
    {
        // The output uses the invariant culture, so the text parses back through Str2Vector2 on
        // any device.
        return string.Format(CultureInfo.InvariantCulture, "{0},{1}", vec.x, vec.y);
    }

    /// <summary>
    /// 字符串转换出Vector3
    /// </summary>
    public static Vector3 Str2Vector3(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2Vector3@ string is null...");
            return Vector3.zero;
        }

        // Needs exactly three parts; a list such as "1,2,3|4,5,6" must go through
        // Str2Vector3Array, because splitting it on ',' yields five parts and returns zero.
        string[] temp_array = str.Split(',');
        if (temp_array.Length == 3)
        {
            return new Vector3(Convert.ToSingle(temp_array[0], CultureInfo.InvariantCulture), Convert.ToSingle(temp_array[1], CultureInfo.InvariantCulture), Convert.ToSingle(temp_array[2], CultureInfo.InvariantCulture));
        }

        Debuger.LogError("Error: " + str + " Str2Vector3@ string format is error");
        return Vector3.zero;
    }

    /// <summary>
    /// 字符串转换出Vector4
    /// </summary>
    public static Vector4 Str2Vector4(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2Vector4@ string is null...");
            // Vector3.zero converts implicitly to a Vector4 with w = 0, so all four components
            // come back as zero.
            return Vector3.zero;
        }

        string[] temp_array = str.Split(',');
        if (temp_array.Length == 4)
        {
            return new Vector4(Convert.ToSingle(temp_array[0], CultureInfo.InvariantCulture), Convert.ToSingle(temp_array[1], CultureInfo.InvariantCulture), Convert.ToSingle(temp_array[2], CultureInfo.InvariantCulture), Convert.ToSingle(temp_array[3], CultureInfo.InvariantCulture));
        }

        Debuger.LogError("Error: " + str + " Str2Vector4@ string format is error");
        return Vector3.zero;
    }

    /// <summary>
    /// 字符串转换出Vector3数组，如“1.0f,1.0f,1.0f|2.0f,2.0f,2.0f”
    /// </summary>
    public static Vector3[] Str2Vector3Array(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2Vector3Array@ string is null...");
            return new Vector3[0];
        }

        // Each '|' piece is parsed by Str2Vector3, so a piece with the wrong part count becomes a
        // zero vector at its index instead of failing the whole array.
        string[] temp_array = str.Split('|');
        if (temp_array.Length < 1)
        {
            Debuger.LogError("Error: " + str + " Str2Vector3Array@ string format is error");
            return new Vector3[0];
        }

        Vector3[] vec_array = new Vector3[temp_array.Length];
        for (int i = 0; i < temp_array.Length; i++)
        {
            vec_array[i] = Str2Vector3(temp_array[i]);
        }

        return vec_array;
    }

    /// <summary>
    /// 字符串转换出Vector4数组，如“1.0f,1.0f,1.0f,1.0f|2.0f,2.0f,2.0f,2.0f”
    /// </summary>
    public static Vector4[] Str2Vector4Array(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2Vector4Array@ string is null...");
            return new Vector4[0];
        }

        string[] temp_array = str.Split('|');
        if (temp_array.Length == 0)
        {
            Debuger.LogError("Error: " + str + " Str2Vector4Array@ string format is error");
            return new Vector4[0];
        }

        Vector4[] vec_array = new Vector4[temp_array.Length];
        for (int i = 0; i < temp_array.Length; i++)
        {
            // Follows the same per-piece rule as Str2Vector3Array, with four components per piece.
            vec_array[i] = Str2Vector4(temp_array[i]);
        }

        return vec_array;
    }

    /// <summary>
    /// Vector3转换字符串
    /// </summary>
    public static string Vector3ToString(Vector3 vec)
    {
        // Writes x,y,z separated by commas, the layout that Str2Vector3 splits.
        return string.Format("{0},{1},{2}", vec.x, vec.y, vec.z);
    }

    /// <summary>
    /// 将Vector3的x,y,z值精确到指定的小数位
    /// </summary>
    public static Vector3 Vector3ToRound(Vector3 vec, int decimals)
    {
        // Math.Round works on the double value and rounds midpoints to even; for example 1.23456
        // with 2 decimals gives 1.23, and the result is cast back to float.
        float x = (float)Math.Round(vec.x, decimals);
        float y = (float)Math.Round(vec.y, decimals);
        float z = (float)Math.Round(vec.z, decimals);

        return new Vector3(x, y, z);
    }

    /// <summary>
    /// 将Vector2的像素精度降低到指定的小数位
    /// </summary>
    public static Vector2 Vector2ToRound(Vector2 vec, int decimals)
    {
        // Uses the same rounding as Vector3ToRound, applied to two components.
        float x = (float)Math.Round(vec.x, decimals);
        float y = (float)Math.Round(vec.y, decimals);

        return new Vector2(x, y);
    }

    /// <summary>
    /// 转换时间
    /// </summary>
    /// <param name="second">秒数</param>
    public static string GetTimeStr(int second)
    {
        // For 125 seconds, minute is 2 and current_second is 5, giving "02:05"; minutes are not
        // wrapped into hours, so 3725 gives "62:05".
        int minute = second / 60;
        int current_second = second % 60;

        string timeStr = string.Empty;
        if (minute <= 9)
        {
            timeStr = "0" + minute + ":";
        }
        else
        {
            timeStr = minute + ":";
        }

        if (current_second <= 9)
        {
            timeStr += "0" + current_second;
        }
        else
        {
            timeStr += current_second + string.Empty;
        }

        return timeStr;
    }

    /// <summary>
    /// 字符串数组格式化成字符串
    /// </summary>
    public static string StrArray2Str(string[] strArray)
    {
        // Null or empty input gives an empty string; otherwise items are joined with '#', so
        // {"a","b","c"} gives "a#b#c", the form the ref overload of Str2StrArray splits.
        if (strArray == null || strArray.Length == 0)
        {
            return string.Empty;
        }

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int i = 0; i < strArray.Length - 1; i++)
        {
            sb.Append(strArray[i]);
            sb.Append('#');
        }

        sb.Append(strArray[strArray.Length - 1]);

        return sb.ToString();
    }

    /// <summary>
    /// 只保留浮点数的后4位
    /// </summary>
    public static float ToFloat4(float number)
    {
        // Truncates toward zero instead of rounding: 1.23456 × 10000 = 12345.6, cast to 12345,
        // which returns 1.2345.
        int toInt = (int)(number * 10000f);
        return toInt / 10000f;
    }

    /// <summary>
    /// Empty input leaves the array untouched. A null array is replaced by the split result, while
    /// a non-null array keeps its length: with a 3-slot array, "a#b" fills slots 0 and 1 and leaves
    /// slot 2, and "a#b#c#d" drops "d".
    /// </summary>
    public static void Str2StrArray(string str, ref string[] array)
    {
        if (string.IsNullOrEmpty(str))
        {
            return;
        }

        string[] result = str.Split('#');

        if (array == null)
        {
            array = result;
        }
        else
        {
            for (int i = 0; i < array.Length; i++)
            {
                if (i < result.Length)
                {
                    array[i] = result[i];
                }
            }
        }

    }

    /// <summary>
    /// 字符串转换出KeyValuePair<int,int>数组
    /// </summary>
    public static KeyValuePair<int, int>[] Str2IntToIntArray(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2IntToIntArray@ string is null...");
            return new KeyValuePair<int, int>[0];
        }

        // Pairs are separated by '|', so "1#2|3#4" gives (1, 2) and (3, 4); a malformed pair
        // becomes (0, 0) at its index.
        string[] temp_array = str.Split('|');
        if (temp_array.Length < 1)
        {
            Debuger.LogError("Error: " + str + " Str2IntToIntArray@ string format is error");
            return new KeyValuePair<int, int>[0];
        }

        KeyValuePair<int, int>[] kvp_array = new KeyValuePair<int, int>[temp_array.Length];
        for (int i = 0; i < temp_array.Length; i++)
        {
            kvp_array[i] = Str2IntToInt(temp_array[i]);
        }

        return kvp_array;
    }

    /// <summary>
    /// 字符串转换成KeyValuePair<int,int>
    /// </summary>
    public static KeyValuePair<int, int> Str2IntToInt(string str)
    {
        // On bad input the default pair (0, 0) is returned. "3#5" gives (3, 5), extra parts as in
        // "3#5#7" are ignored, and each side goes through Str2Int, so "3#x" gives (3, 0).
        KeyValuePair<int, int> kvp = new KeyValuePair<int, int>();
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2IntToInt@ string is null...");
            return kvp;
        }

        string[] tempArray = str.Split('#');
        if (tempArray.Length < 2)
        {
            Debuger.LogError("Error: " + str + " Str2IntToInt@ string format is error");
            return kvp;
        }

        kvp = new KeyValuePair<int, int>(Str2Int(tempArray[0]), Str2Int(tempArray[1]));

        return kvp;
    }

    /// <summary>
    /// 字符串转换出KeyValuePair<string,int>数组
    /// </summary>
    public static KeyValuePair<string, int>[] Str2StringToIntArray(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2StringToIntArray@ string is null...");
            return new KeyValuePair<string, int>[0];
        }

        string[] temp_array = str.Split('|');
        if (temp_array.Length < 1)
        {
            Debuger.LogError("Error: " + str + " Str2StringToIntArray@ string format is error");
            return new KeyValuePair<string, int>[0];
        }

        KeyValuePair<string, int>[] kvp_array = new KeyValuePair<string, int>[temp_array.Length];
        for (int i = 0; i < temp_array.Length; i++)
        {
            kvp_array[i] = Str2StringToInt(temp_array[i]);
        }

        return kvp_array;
    }

    /// <summary>
    /// 字符串转换成KeyValuePair<string,int>
    /// </summary>
    public static KeyValuePair<string, int> Str2StringToInt(string str)
    {
        KeyValuePair<string, int> kvp = new KeyValuePair<string, int>();
        if (string.IsNullOrEmpty(str))
        {
            Debuger.LogError("Error: Str2StringToInt@ string is null...");
            return kvp;
        }

        // "gold#10" gives ("gold", 10), with the key kept as raw text; without a '#', the default
        // pair comes back, a null key and 0.
        string[] tempArray = str.Split('#');
        if (tempArray.Length < 2)
        {
            Debuger.LogError("Error: " + str + " Str2StringToInt@ string format is error");
            return kvp;
        }

        kvp = new KeyValuePair<string, int>(tempArray[0], Str2Int(tempArray[1]));

        return kvp;
    }

    /// <summary>
    /// 根据选择指定字符串
    /// </summary>
    public static int GetIntValue(string str, int index)
    {
        // str must not be null, because it is split directly; an index outside the '#' parts gives
        // 0, so ("4#7", 1) gives 7 and ("4#7", 2) gives 0.
        string[] array = str.Split('#');
        if (index < array.Length && index >= 0)
        {
            return XmlHelper.Str2Int(array[index]);
        }

        return 0;
    }
    public static int GetIntValue(string str, int index, char symbol)
    {
        // Works like the '#' overload but splits on the given separator.
        string[] array = str.Split(symbol);
        if (index < array.Length && index >= 0)
        {
            return XmlHelper.Str2Int(array[index]);
        }

        return 0;
    }
    public static string GetStrValue(string str, int index)
    {
        // An out-of-range index returns an empty string rather than null.
        string[] array = str.Split('#');
        if (index < array.Length && index >= 0)
        {
            return array[index];
        }

        return string.Empty;
    }
    public static float GetFloatValue(string str, int index)
    {
        string[] array = str.Split('#');
        if (index < array.Length && index >= 0)
        {
            return XmlHelper.Str2Float(array[index]);
        }

        return 0f;
    }
    public static bool GetBoolValue(string str, int index)
    {
        string[] array = str.Split('#');
        if (index < array.Length && index >= 0)
        {
            return XmlHelper.Str2Bool(array[index]);
        }

        return false;
    }
    public static Vector3 GetVector3Value(string str, int index)
    {
        // Each '#' part holds a comma-separated vector, so ("1,2,3#4,5,6", 1) gives (4, 5, 6).
        string[] array = str.Split('#');
        if (index < array.Length && index >= 0)
        {
            return XmlHelper.Str2Vector3(array[index]);
        }

        return Vector3.zero;
    }
}
