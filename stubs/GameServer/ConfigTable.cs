// Stand-in for the game's servers: reads the game's shipped config tables
// (001_AnimationOrTween/Resources/Config/NAME.xml) for prices, rewards and costs.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

public static class ConfigTable
{
    private static Dictionary<string, List<XElement>> s_Tables = new Dictionary<string, List<XElement>>();

    /// <summary>The rows of table NAME, in file order, read once.</summary>
    public static List<XElement> Elements(string name)
    {
        lock (s_Tables)
        {
            if (!s_Tables.ContainsKey(name))
            {
                string dir = Directory.GetCurrentDirectory();
                while (!Directory.Exists(Path.Combine(dir, "001_AnimationOrTween")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                s_Tables[name] = XDocument.Load(Path.Combine(dir, "001_AnimationOrTween", "Resources", "Config", name + ".xml")).Root.Elements().ToList();
            }
            return s_Tables[name];
        }
    }

    /// <summary>The attributes of each row of table NAME, in file order.</summary>
    public static List<Dictionary<string, string>> Rows(string name)
    {
        List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
        foreach (XElement row in Elements(name))
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (XAttribute field in row.Attributes())
            {
                fields[field.Name.LocalName] = field.Value;
            }
            rows.Add(fields);
        }
        return rows;
    }

    /// <summary>The first row of NAME whose fields hold every KEY=VALUE pair given, or null.</summary>
    public static Dictionary<string, string> Find(string name, params string[] keyValues)
    {
        return Rows(name).Find(row =>
        {
            for (int i = 0; i + 1 < keyValues.Length; i += 2)
            {
                string value;
                if (!row.TryGetValue(keyValues[i], out value) || value != keyValues[i + 1])
                {
                    return false;
                }
            }
            return true;
        });
    }
}
