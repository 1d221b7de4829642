// Stand-in for the game's servers: reads the game's shipped config tables
// (001_AnimationOrTween/Resources/Config/NAME.xml) for prices, rewards and costs.
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

public static class ConfigTable
{
    /// <summary>The attributes of each row of table NAME, in file order.</summary>
    public static List<Dictionary<string, string>> Rows(string name)
    {
        string dir = Directory.GetCurrentDirectory();
        while (!Directory.Exists(Path.Combine(dir, "001_AnimationOrTween")))
        {
            dir = Path.GetDirectoryName(dir);
        }
        List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
        foreach (XElement row in XDocument.Load(Path.Combine(dir, "001_AnimationOrTween", "Resources", "Config", name + ".xml")).Root.Elements())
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
