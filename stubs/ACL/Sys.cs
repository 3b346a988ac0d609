// Stands in for the ACL UI framework's ACL.Sys, which can't be had here.
using Newtonsoft.Json;

namespace ACL.Sys;

public static class Tools
{
    /// <summary>
    /// The running program's folder.
    /// </summary>
    public static string ExeDirectory => AppContext.BaseDirectory;
}

public static class JsonHelper
{
    /// <summary>
    /// Reads a JSON array of records; Json.NET fills public fields and reads a number into a
    /// string field.
    /// </summary>
    public static T[] LoadArray<T>(string path) => JsonConvert.DeserializeObject<T[]>(File.ReadAllText(path))!;
}
