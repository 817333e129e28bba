// Stand-in for the native language parser (Pelvavio.XMLUtil.LanguageParser): the string table of
// one language, loaded from a language file of <string id="...">text</string> entries. It lives
// in the stand-in engine's object store (stubs/Module1.Engine.cs).
using System.Xml;
using Pelvavio.XMLUtil;

internal unsafe partial class Module1
{
    internal static LanguageParser* LanguageParser_load(string file)
    {
        StandInObject table = new StandInObject();
        XmlDocument document = new XmlDocument();
        document.Load(file);
        foreach (XmlElement entry in document.DocumentElement.GetElementsByTagName("string"))
            table.Values[entry.GetAttribute("id")] = entry.InnerText;
        return (LanguageParser*)NewObject(table);
    }

    /// <summary>
    /// The string for id, or null when the table has none.
    /// </summary>
    internal static sbyte* LanguageParser_getString(LanguageParser* parser, string id)
    {
        string text;
        return Get(parser, id, out text) == 0 ? LendString(Find(parser), id, text) : null;
    }

    /// <summary>
    /// Destroys the table; delete then releases the parser's memory.
    /// </summary>
    internal static void LanguageParser_delete(LanguageParser* parser)
    {
        Erase(parser);
    }
}
