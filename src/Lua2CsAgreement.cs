/// <summary>
/// The string forms agreed between Lua and C#. An empty or unparsable field keeps the old value.
/// </summary>
public static class Lua2CsAgreement
{
    public static void String2Type<T>(ref T to, string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return;
        }
        object value = null;
        if (typeof(T) == typeof(string))
        {
            value = s;
        }
        else if (typeof(T) == typeof(bool))
        {
            bool b;
            if (s.Trim() == "1")
                value = true;
            else if (s.Trim() == "0")
                value = false;
            else if (bool.TryParse(s, out b))
                value = b;
        }
        else if (typeof(T) == typeof(int))
        {
            int i;
            if (int.TryParse(s, out i))
                value = i;
        }
        if (value != null)
        {
            to = (T)value;
        }
    }
}
